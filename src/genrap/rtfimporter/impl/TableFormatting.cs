/*
 * Registers table-related RTF control words in a callback map and implements the callbacks they
 * trigger. Each callback takes the current StandardComplex and the word's integer parameter, and
 * returns an updated StandardComplex. Every callback works on the parser state's current row
 * definition or current cell definition. A getter reads that definition, a setter on it produces a
 * new value, and a helper stores the value back through setState; the complex returned by setState
 * is what the callback hands on. Cell shading is built up piece by piece from separate words for
 * the shade amount and two colours. Cell margins start from the row margins when the cell has none
 * of its own.
 */
using genrap.rtfimporter.utils;
using genrap.rtfimporter.types;
using genrap.convertschema.rtf;

namespace genrap.rtfimporter.impl
{
	public class TableFormatting
	{
		/// <summary>
		/// Entry point for this class: fills the given map with the table words handled here, and
		/// also with whatever BorderFormatting.addCallbacks registers. Each private add* helper
		/// adds one group of words.
		/// </summary>
		public static void addCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
            addCellBackgroudColorCallback(callbacks);
            addBorderPositionCallbacks(callbacks);

            callbacks.add("brdrtbl", new ClearTableBordersCallback());
			BorderFormatting.addCallbacks(callbacks);
			addPaddingCallbacks(callbacks);
			addVAlignCallbacks(callbacks);

            callbacks.add("trrh", new RowHeightCallback());
            callbacks.add("trleft", new RowIndentCallback());
			addHAlignCallbacks(callbacks);
		}

		private static void addHAlignCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
            callbacks.add("trql", new RowAlignLeftCallback());
            callbacks.add("trqc", new RowAlignCenterCallback());
            callbacks.add("trqr", new RowAlignRightCallback());

			// The vertical-merge words are registered from inside the horizontal-alignment helper,
			// so they are added only when this helper runs as part of addCallbacks.
			addSpanCallbacks(callbacks);
		}

		private static void addSpanCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
            callbacks.add("clvmgf", new RowSpanBeginCallback());
            callbacks.add("clvmrg", new RowSpanContinueCallback());
		}

		private static void addVAlignCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
            callbacks.add("clvertalt", new CellVAlignTopCallback());
            callbacks.add("clvertalc", new CellVAlignCenterCallback());
            callbacks.add("clvertalb", new CellVAlignBottomCallback());
		}

		private static void addBorderPositionCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
            callbacks.add("clbrdrt", new CellBorderTopCallback());
            callbacks.add("clbrdrb", new CellBorderBottomCallback());
            callbacks.add("clbrdrl", new CellBorderLeftCallback());
            callbacks.add("clbrdrr", new CellBorderRightCallback());
		}

		private static void addCellBackgroudColorCallback(StrToStdCtrlWordCallbackMap callbacks)
		{
            // Shading is split across words: one sets the shade amount, one the primary colour and
            // one the secondary colour, while clshdrawnil resets the cell to no shading.
            callbacks.add("clshdng", new CellShadingPartCallback());
            callbacks.add("clcfpat", new CellPatternColorCallback());
            callbacks.add("clcbpat", new CellBackgroundColorCallback());
            callbacks.add("clshdrawnil", new CellNoShadingCallback());
		}

		private static void addPaddingCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
			// Row padding words write straight into the current row's margins. The cell padding
			// words below go through the set*CellMargin helpers, which fall back to the row
			// margins.
			callbacks.add("trpaddl", new RowPaddingLeftCallback());
			callbacks.add("trpaddr", new RowPaddingRightCallback());
			callbacks.add("trpaddt", new RowPaddingTopCallback());
			callbacks.add("trpaddb", new RowPaddingBottomCallback());

            callbacks.add("clpadt", new CellMarginLeftCallback());
            callbacks.add("clpadr", new CellMarginRightCallback());
            callbacks.add("clpadl", new CellMarginTopCallback());
            callbacks.add("clpadb", new CellMarginBottomCallback());
		}

        private static StandardComplex processSecondaryPart(StandardComplex complex, int param)
		{
			// The parameter is scaled down by 10000 before it is stored, so 5000 becomes 0.5 and
			// 10000 becomes 1.0. No range check is done here.
			return setStdShading(complex, getStdShading(complex).setSecondaryPart((double)(param) / 10000));
		}

        private static StandardComplex processPrimaryColor(StandardComplex complex, int param)
		{
			// Looks up colour index param in the content's colour table through RtfColorHelper and
			// stores the result as the primary colour of the current cell's standard shading. The
			// other two parts are kept as they are, or taken from the default shading if the cell
			// had none.
			return setStdShading(complex, getStdShading(complex).setPrimaryCol(RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), param)));
		}

        private static StandardComplex processSecondaryColor(StandardComplex complex, int param)
		{
			// Same as processPrimaryColor, except that the looked-up colour becomes the secondary
			// colour.
			return setStdShading(complex, getStdShading(complex).setSecondaryCol(RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), param)));
		}

		private static StandardComplex setShading(StandardComplex complex, RtfCellBgShading newShading)
		{
			// Replaces the whole background shading of the current cell definition and writes the
			// cell definition back into the state.
			return setCurCellDef(complex, getCurCellDef(complex).setBgShading(newShading));
		}

		private static RtfCellBgStdShading createDefaultStdShading()
		{
			// The default has a part of 0.00 and both colours white. A cell that only receives a
			// colour word therefore still has a defined amount and a defined other colour.
			return RtfCellBgStdShading.create(0.00, RtfColorHelper.WHITE_RSCOLOR,RtfColorHelper.WHITE_RSCOLOR);
		}

		/// <summary>
		/// Returns the shading that the partial shading words should modify. A cell with no shading
		/// gets a fresh default. A cell that already has standard shading is reused, so values set
		/// by earlier words survive later ones.
		/// </summary>
		private static RtfCellBgStdShading getStdShading(StandardComplex complex)
		{
			RtfCellBgShading currentStdShading = getCurCellDef(complex).getBgShading();

			RtfCellBgStdShading stdShading;

			if (currentStdShading.isNoShading())
			{
				stdShading = createDefaultStdShading();
			}
			else if (currentStdShading.isStandardShading())
			{
				stdShading = currentStdShading.asStandardShading();
			}
			else
			{
				// Any shading kind other than none or standard throws the error built from that
				// shading, so every shading word fails on such a cell.
				throw ocean.common.Err.errM(currentStdShading);
			}

			return stdShading;
		}

		private static StandardComplex setStdShading(StandardComplex complex, RtfCellBgStdShading newShading)
		{
			// Wraps the standard shading in the general RtfCellBgShading type before storing it on
			// the cell.
			return setShading(complex, RtfCellBgShading.createStandardShading(newShading));
		}

		private static StandardComplex clearBorders(StandardComplex complex)
		{
			// A single none-border value is built once and passed on each call below; the complex
			// returned by each call is fed into the next one.
			RtfBorder border = RtfBorder.createNone();

			complex = BorderFormatting.setCurBorderDefinition(complex, border);
			complex = BorderFormatting.setCurBorderDefinition(complex, border);
			complex = BorderFormatting.setCurBorderDefinition(complex, border);
			complex = BorderFormatting.setCurBorderDefinition(complex, border);

			return complex;
		}

		private static StandardComplex setCurRowHeight(StandardComplex complex, RtfRowHeight rowHeight)
		{
			// This and the following small setters share one pattern: read the current row or cell
			// definition, apply a single setter, and store the result back. Callers must use the
			// returned complex, because the change only reaches the state through setState.
			return setCurRowDef(complex, getCurRowDef(complex).setHeight(rowHeight));
		}

		private static StandardComplex setCurRowIndent(StandardComplex complex, int param)
		{
			return setCurRowDef(complex, getCurRowDef(complex).setIndent(param));
		}

		private static StandardComplex setCurRowHAlign(StandardComplex complex, genrap.reportschema.document.RSHAlign halign)
		{
			return setCurRowDef(complex, getCurRowDef(complex).setHAlign(halign));
		}

		private static StandardComplex setCurCellVAlign(StandardComplex complex, RtfVertAlign vAlign)
		{
			return setCurCellDef(complex, getCurCellDef(complex).setVAlign(vAlign));
		}

		private static StandardComplex setCurCellSpan(StandardComplex complex, SpanKind span)
		{
			return setCurCellDef(complex, getCurCellDef(complex).setSpanKind(span));
		}

		private static StandardComplex setCurCellSide(StandardComplex complex, DefinedBorder side)
		{
			// Two state updates in sequence: first the current border owner becomes the cell, then
			// the current defined side is set on the complex that this first update returned. No
			// border value is written here.
			complex = complex.setState(complex.getState().setCurBorderOwner(BorderOwner.createCell()));
			return complex.setState(complex.getState().setCurDefinedBorder(side));
		}

		/// <summary>
		/// If the cell has no margins yet, the current row margins are copied with the left side
		/// replaced; otherwise only the cell's own left value changes. Example: row margins left
		/// 100 and right 80, no cell margins, param 30 gives cell margins left 30 and right 80.
		/// </summary>
		private static StandardComplex setLeftCellMargin(StandardComplex complex, int param)
		{
			RtfMargins margins = tryGetCellMargins(complex);

            StandardComplex newComplex;

			if (margins == null)
			{
				newComplex = setCellMargins(complex, getRowMargins(complex).setLeft(param));
			}
			else
			{
                newComplex = setCellMargins(complex, margins.setLeft(param));
			}

            return newComplex;
		}

		/// <summary>
		/// Same fallback as setLeftCellMargin, applied to the right side.
		/// </summary>
		private static StandardComplex setRightCellMargin(StandardComplex complex, int param)
		{
			RtfMargins margins = tryGetCellMargins(complex);

            StandardComplex newComplex;

            if (margins == null)
			{
                newComplex = setCellMargins(complex, getRowMargins(complex).setRight(param));
			}
			else
			{
                newComplex = setCellMargins(complex, margins.setRight(param));
			}

            return newComplex;
		}

		/// <summary>
		/// Same fallback as setLeftCellMargin, applied to the top side.
		/// </summary>
		private static StandardComplex setTopCellMargin(StandardComplex complex, int param)
		{
			RtfMargins margins = tryGetCellMargins(complex);

            StandardComplex newComplex;

            if (margins == null)
			{
                newComplex = setCellMargins(complex, getRowMargins(complex).setTop(param));
			}
			else
			{
                newComplex = setCellMargins(complex, margins.setTop(param));
			}

            return newComplex;
		}

		/// <summary>
		/// Same fallback as setLeftCellMargin, applied to the bottom side.
		/// </summary>
		private static StandardComplex setBottomCellMargin(StandardComplex complex, int param)
		{
			RtfMargins margins = tryGetCellMargins(complex);

            StandardComplex newComplex;

            if (margins == null)
			{
                newComplex = setCellMargins(complex, getRowMargins(complex).setBottom(param));
			}
			else
			{
                newComplex = setCellMargins(complex, margins.setBottom(param));
			}

            return newComplex;
		}

		private static RtfMargins getRowMargins(StandardComplex complex)
		{
			// The result is used without a null check, both by the cell-margin fallback and by the
			// row padding callbacks.
			return complex.getState().getCurRowDef().getMargins();
		}

		private static StandardComplex setRowMargins(StandardComplex complex, RtfMargins newVal)
		{
			return complex.setState(complex.getState().setCurRowDef(complex.getState().getCurRowDef().setMargins(newVal)));
		}

		private static RtfMargins tryGetCellMargins(StandardComplex complex)
		{
			// Unlike the row, the cell reads its margins through tryGetMargins, and the
			// set*CellMargin helpers treat a null result as the cell having no margins of its own.
			return complex.getState().getCurCellDef().tryGetMargins();
		}

		private static StandardComplex setCellMargins(StandardComplex complex, RtfMargins newMargin)
		{
			// Goes through getState twice: once to read the current cell definition and once to
			// build the new state that holds the updated definition.
			return complex.setState(complex.getState().setCurCellDef(complex.getState().getCurCellDef().setMargins(newMargin)));
		}

		private static RtfCellDef getCurCellDef(StandardComplex complex)
		{
			return complex.getState().getCurCellDef();
		}

		private static StandardComplex setCurCellDef(StandardComplex complex, RtfCellDef cellDef)
		{
			return complex.setState(complex.getState().setCurCellDef(cellDef));
		}

		private static RtfRowDef getCurRowDef(StandardComplex complex)
		{
			return complex.getState().getCurRowDef();
		}

		private static StandardComplex setCurRowDef(StandardComplex complex, RtfRowDef rowDef)
		{
			return complex.setState(complex.getState().setCurRowDef(rowDef));
		}

		/// <summary>
		/// The callback classes below all work the same way. Each one sends the complex to one
		/// private helper and returns what that helper returns. Several of them ignore param,
		/// including this one.
		/// </summary>
		public class ClearTableBordersCallback : StandardControlWordCallback 
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				return clearBorders(complex);
			}
		}

		public class RowHeightCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // The parameter goes to RtfRowHeight.create unchanged; no scaling or sign check is
                // done here.
                return setCurRowHeight(complex, RtfRowHeight.create(param));
			}
		}


        public class RowIndentCallback : StandardControlWordCallback
        {
            public StandardComplex process(StandardComplex complex, int param)
            {
                // The indent is stored as the raw parameter value.
                return setCurRowIndent(complex, param);
            }
        }

		public class RowAlignLeftCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // The alignment comes from the control word alone; param is not used.
                StandardComplex newComplex = setCurRowHAlign(complex, genrap.reportschema.document.RSHAlign.createLeft());
				return newComplex;
			}
		}

		public class RowAlignCenterCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                StandardComplex newComplex = setCurRowHAlign(complex, genrap.reportschema.document.RSHAlign.createCenter());
				return newComplex;
			}
		}

		public class RowAlignRightCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                StandardComplex newComplex = setCurRowHAlign(complex, genrap.reportschema.document.RSHAlign.createRight());
				return newComplex;
			}
		}

		public class RowSpanBeginCallback : StandardControlWordCallback
        {
            public StandardComplex process(StandardComplex complex, int param)
			{
                // Marks the current cell definition as the first cell of a vertical span; param is
                // not used.
                StandardComplex newComplex = setCurCellSpan(complex, SpanKind.createRowSpanBegin());
				return newComplex;
			}
		}

		public class RowSpanContinueCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
            {
                // Marks the current cell definition as a continuation of the span above; param is
                // not used.
                StandardComplex newComplex = setCurCellSpan(complex, SpanKind.createRowSpanContinue());
				return newComplex;
			}
		}

		public class CellVAlignTopCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// The vertical alignment replaces any earlier value on the current cell
				// definition; param is not used.
				return setCurCellVAlign(complex, RtfVertAlign.createTop());
			}
		}

		public class CellVAlignCenterCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				return setCurCellVAlign(complex, RtfVertAlign.createCentre());
			}
		}

		public class CellVAlignBottomCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				return setCurCellVAlign(complex, RtfVertAlign.createBottom());
			}
		}

		public class CellBorderTopCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // Only selects the cell's top side as the current border side; param is not used.
                StandardComplex newComplex = setCurCellSide(complex, DefinedBorder.createTop());
				return newComplex;
			}
		}

		public class CellBorderBottomCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // Only selects the cell's bottom side as the current border side; param is not
                // used.
                StandardComplex newComplex = setCurCellSide(complex, DefinedBorder.createBottom());
				return newComplex;
			}
		}

		public class CellBorderLeftCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // Only selects the cell's left side as the current border side; param is not used.
                StandardComplex newComplex = setCurCellSide(complex, DefinedBorder.createLeft());
				return newComplex;
			}
		}

		public class CellBorderRightCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // Only selects the cell's right side as the current border side; param is not
                // used.
                StandardComplex newComplex = setCurCellSide(complex, DefinedBorder.createRight());
				return newComplex;
			}
		}

		public class CellShadingPartCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // For example, param 2500 stores a part of 0.25 and keeps both colours of the
                // existing or default shading.
                StandardComplex newComplex = processSecondaryPart(complex, param);
				return newComplex;
			}
		}

		public class CellPatternColorCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // param is read as an index into the colour table, not as a colour value.
                StandardComplex newComplex = processPrimaryColor(complex, param);
				return newComplex;
			}
		}

		public class CellBackgroundColorCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
                // param is read as an index into the colour table, and the result replaces only
                // the secondary colour.
                StandardComplex newComplex = processSecondaryColor(complex, param);
				return newComplex;
			}
		}

		public class CellNoShadingCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// After this, the next shading word on the same cell starts again from the white
				// default, because getStdShading treats no shading as empty.
				return setShading(complex, RtfCellBgShading.createNoShading());
			}
		}

		public class RowPaddingLeftCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Row padding has no fallback: it reads the row margins directly, changes one side
				// and stores them back.
				return setRowMargins(complex, complex.getState().getCurRowDef().getMargins().setLeft(param));
			}
		}

		public class RowPaddingRightCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Changes only the right side of the current row margins.
				return setRowMargins(complex, complex.getState().getCurRowDef().getMargins().setRight(param));
			}
		}

		public class RowPaddingTopCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Changes only the top side of the current row margins.
				return setRowMargins(complex, complex.getState().getCurRowDef().getMargins().setTop(param));
			}

		}

		public class RowPaddingBottomCallback : StandardControlWordCallback 
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Changes only the bottom side of the current row margins.
				return setRowMargins(complex, complex.getState().getCurRowDef().getMargins().setBottom(param));
			}
		}

		public class CellMarginLeftCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// The row-margin fallback happens inside setLeftCellMargin, so the first cell
				// padding word on a cell also takes the other three sides from the row.
				return setLeftCellMargin(complex, param);
			}
		}


		public class CellMarginRightCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Sends the right-side value through the same fallback as the other cell margin
				// callbacks.
				return setRightCellMargin(complex, param);
			}
		}

		public class CellMarginTopCallback : StandardControlWordCallback
		{
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Sends the top-side value through the same fallback as the other cell margin
				// callbacks.
				StandardComplex newComplex = setTopCellMargin(complex, param);
                return newComplex;
			}
		}

		public class CellMarginBottomCallback : StandardControlWordCallback 
		{ 
			public StandardComplex process(StandardComplex complex, int param)
			{
				// Sends the bottom-side value through the same fallback as the other cell margin
				// callbacks.
				return setBottomCellMargin(complex, param);
			}
		}

	}
}
