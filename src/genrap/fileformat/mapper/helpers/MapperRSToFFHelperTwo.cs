/*
 * Converts report-schema document objects into their file-format counterparts, with one overload
 * of map per source type. It recurses from table columns, rows and cells, text styling,
 * expressions and parameter prompts down to their leaf values. Collections are rebuilt by starting
 * from the target type's EMPTY value and folding in each mapped element with add or put, in source
 * order. Variant types are handled by testing each is… predicate in turn and calling the matching
 * create… factory; an input that matches none of them ends in throwing what Err.errM returns. Leaf
 * values are passed to MapperBaseToFF, MapperRSQueryToFF, MapperErschemaToFF and MapperOdlToFF,
 * while cell contents and expressions go to MapperRSToFFHelperOne; the only fields here are a
 * readonly static and a const, so calls need no particular order.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.fileformat.types.document;

namespace genrap.fileformat.mapper.helpers
{
	public class MapperRSToFFHelperTwo
	{
		private static readonly genrap.reportschema.@base.Length ZERO = genrap.reportschema.@base.LengthHelper.createZero();

		/// <summary>
		/// One shared source cell, top-aligned, with empty modifiers, links and elements and a
		/// transparent solid background, used as the content of every covered grid position;
		/// MapperRSToFFHelperOne converts it again on each use.
		/// </summary>
		private static readonly genrap.reportschema.document.RSCell COVERED_CELL = genrap.reportschema.document.RSCell.create(genrap.reportschema.document.RSVAlign.createTop(), null, genrap.reportschema.document.RSContent.create(genrap.reportschema.document.RSContentModifierArray.EMPTY, genrap.reportschema.document.RSContentLinks.EMPTY, genrap.reportschema.document.RSContentElems.EMPTY), genrap.reportschema.document.BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent()));
		//zalozenie: ze wzgledu tryb kompatybilnosci nie mozemo ustawiac na false, jezeli to beda deprecated properties. Inaczej moglibysmy. Nie ma to znaczenia funkcjonalnego, wiec zostawiam to jeden (wczesniej wartosc byla robiona z "" i nie trzeba bylo robic z tego ajtema, stad ta do Cella i do covered cella, oprocz zostawienia historii i komunikatu wizualnego)
		private const int    DEPRECATED_ROWSPAN_COLSPAN = 1;

		/// <summary>
		/// Maps each source column in index order, keeping the value returned by each add in r, so
		/// the code relies on add returning the extended collection; an empty source yields
		/// RSTableCols.EMPTY itself.
		/// </summary>
		public static genrap.fileformat.types.document.RSTableCols map(genrap.reportschema.document.RSTableCols a)
		{
			genrap.fileformat.types.document.RSTableCols r  = genrap.fileformat.types.document.RSTableCols.EMPTY;

			for (int i = 0; i < a.size(); i++)
			{
				r = r.add(map(a.get(i)));
			}

			return r;
		}

		/// <summary>
		/// Same fold as for columns; each row recurses into its cells and its optional height
		/// through the private overloads below.
		/// </summary>
		public static genrap.fileformat.types.document.RSTableRows map(genrap.reportschema.document.RSTableRows a)
		{
			genrap.fileformat.types.document.RSTableRows r  = genrap.fileformat.types.document.RSTableRows.EMPTY;

			for (int i = 0; i < a.size(); i++)
			{
				r = r.add(map(a.get(i)));
			}

			return r;
		}

		/// <summary>
		/// Reached only from row mapping; the source holds cell options rather than cells, so each
		/// element goes through map2, which decides between a real cell and a covered position.
		/// </summary>
		private static genrap.fileformat.types.document.RSTableCells map(genrap.reportschema.document.RSTableCells a)
		{
			genrap.fileformat.types.document.RSTableCells r  = genrap.fileformat.types.document.RSTableCells.EMPTY;

			for (int i = 0; i < a.size(); i++)
			{
				r = r.add(map2(a.get(i)));
			}

			return r;
		}

		/// <summary>
		/// Turns one grid position into a target cell, so a row keeps the same number of entries
		/// after conversion whether a position holds content or is covered by a neighbour's span.
		/// </summary>
		private static genrap.fileformat.types.document.RSTableCell map2(genrap.reportschema.document.RSTableCellOption co)
		{
			if (co.isTableCell())
			{
				genrap.reportschema.document.RSTableCell t = co.asTableCell();
				// Colspan is passed first and rowspan second, with the constant 1 in both
				// following slots; for example, a cell spanning 2 columns and 3 rows becomes
				// create(2, 3, 1, 1, mapped cell).
				return genrap.fileformat.types.document.RSTableCell.create(t.getColspan(), t.getRowspan(), DEPRECATED_ROWSPAN_COLSPAN, DEPRECATED_ROWSPAN_COLSPAN, MapperRSToFFHelperOne.map(t.getCell()));
			}
			else if (co.isCovered())
			{
				// Covered positions get spans of 0 and 0, and the shared COVERED_CELL is their
				// content; for example, a row holding a 2-column cell and then a covered position
				// maps to spans (2, 1) and (0, 0).
				return genrap.fileformat.types.document.RSTableCell.create(0, 0, DEPRECATED_ROWSPAN_COLSPAN, DEPRECATED_ROWSPAN_COLSPAN, MapperRSToFFHelperOne.map(COVERED_CELL));
			}

			// Reached when the option is neither a table cell nor covered.
			throw Err.errM(co);
		}

		private static genrap.fileformat.types.document.RSTableCol map(genrap.reportschema.document.RSTableCol r)
		{
			// The width is optional, so the base mapper's tryMap is used instead of map.
			return genrap.fileformat.types.document.RSTableCol.create(MapperBaseToFF.tryMap(r.tryGetWidth()));
		}
		private static genrap.fileformat.types.document.RSTableRow map(genrap.reportschema.document.RSTableRow r)
		{
			// Cells go through the RSTableCells overload, and the optional height goes through the
			// local tryMap, which lets a missing height stay null.
			return genrap.fileformat.types.document.RSTableRow.create(map(r.getCells()), tryMap(r.tryGetHeight()));
		}
		/// <summary>
		/// A missing height stays null rather than becoming a height object; a present one is
		/// rebuilt around its converted length.
		/// </summary>
		private static genrap.fileformat.types.document.RSRowHeight tryMap(genrap.reportschema.document.RSRowHeight rOrNull)
		{
			if (rOrNull == null) return null;

			return genrap.fileformat.types.document.RSRowHeight.create(MapperBaseToFF.map(rOrNull.getHeight()));
		}

		/// <summary>
		/// Checks the four alignments in order and throws for anything else.
		/// </summary>
		public static genrap.fileformat.types.document.RSTextAlign map(genrap.reportschema.document.RSTextAlign r)
		{
			if (r.isLeft())
			{
				return genrap.fileformat.types.document.RSTextAlign.createLeft();
			}
			else if (r.isCenter())
			{
				return genrap.fileformat.types.document.RSTextAlign.createCenter();
			}
			else if (r.isRight())
			{
				return genrap.fileformat.types.document.RSTextAlign.createRight();
			}
			else if (r.isJustify())
			{
				return genrap.fileformat.types.document.RSTextAlign.createJustify();
			}

			throw Err.errM(r);
		}

		public static genrap.fileformat.types.document.RSDirection map(genrap.reportschema.document.RSDirection r)
		{
			if (r.isLeftToRight())
			{
				return genrap.fileformat.types.document.RSDirection.createLeftToRight();
			}
			else if (r.isRightToLeft())
			{
				return genrap.fileformat.types.document.RSDirection.createRightToLeft();
			}

			throw Err.errM(r);
		}

		/// <summary>
		/// The multiple factor is passed through unchanged, while the accurate and at-least values
		/// are lengths and go through the base mapper.
		/// </summary>
		public static genrap.fileformat.types.document.RSLineSpacing map(genrap.reportschema.document.RSLineSpacing r)
		{
			if (r.isMultiple())
			{
				return genrap.fileformat.types.document.RSLineSpacing.createMultiple(r.asMultiple());

			}
			else if (r.isAccurate())
			{
				return genrap.fileformat.types.document.RSLineSpacing.createAccurate(MapperBaseToFF.map(r.asAccurate()));
			}
			else if (r.isAtLeast())
			{
				return genrap.fileformat.types.document.RSLineSpacing.createAtLeast(MapperBaseToFF.map(r.asAtLeast()));
			}

			throw Err.errM(r);
		}

		/// <summary>
		/// Only the first-line and hanging indents carry a length to convert; none carries nothing.
		/// </summary>
		public static genrap.fileformat.types.document.RSTextIndent map(genrap.reportschema.document.RSTextIndent r)
		{
			if (r.isNone())
			{
				return genrap.fileformat.types.document.RSTextIndent.createNone();
			}
			else if (r.isFirstLine())
			{
				return genrap.fileformat.types.document.RSTextIndent.createFirstLine(MapperBaseToFF.map(r.asFirstLine()));

			}
			else if (r.isHanging())
			{
				return genrap.fileformat.types.document.RSTextIndent.createHanging(MapperBaseToFF.map(r.asHanging()));
			}

			throw Err.errM(r);
		}

		public static genrap.fileformat.types.document.RSVAlign map(genrap.reportschema.document.RSVAlign r)
		{
			if (r.isTop())
			{
				return genrap.fileformat.types.document.RSVAlign.createTop();
			}
			else if (r.isBottom())
			{
				return genrap.fileformat.types.document.RSVAlign.createBottom();
			}
			else if (r.isMiddle())
			{
				return genrap.fileformat.types.document.RSVAlign.createMiddle();
			}

			throw Err.errM(r);
		}

		public static genrap.fileformat.types.document.RSFont map(genrap.reportschema.document.RSFont r)
		{
			// The font name and the bold and italic flags are passed directly; size, density,
			// colours, strike, sub/superscript, underline and shade are converted. The third
			// argument is never read from the source, and the cast gives the null literal a type.
			return genrap.fileformat.types.document.RSFont.create(r.getFontName(), MapperBaseToFF.map(r.getFontSize()), (genrap.fileformat.types.@base.Length) null, MapperBaseToFF.map(r.getDensity()), MapperBaseToFF.map(r.getColor()), MapperBaseToFF.map(r.getBgColor()), r.getBold(), r.getItalic(), MapperBaseToFF.map(r.getStrike()), MapperBaseToFF.map(r.getSubSup()), MapperBaseToFF.map(r.getUnderline()), MapperBaseToFF.map(r.getShade()));
			//null => sizeAdd
		}

		public static genrap.fileformat.types.document.RSParBorder map(genrap.reportschema.document.RSParBorder r)
		{
			// All four sides are converted independently in left, right, top, bottom order.
			return genrap.fileformat.types.document.RSParBorder.create(MapperBaseToFF.map(r.getLeft()), MapperBaseToFF.map(r.getRight()), MapperBaseToFF.map(r.getTop()), MapperBaseToFF.map(r.getBottom()));
		}

		public static genrap.fileformat.types.document.Formatting map(genrap.reportschema.document.Formatting f)
		{
			// Both parts of the target formatting come from the same getFormat value, through two
			// separate conversions.
			return genrap.fileformat.types.document.Formatting.create(MapperRSToFFExprFormatHelper.convertExprFormat(f.getFormat()), MapperRSToFFExprFormatHelper.convertBreakSymbol(f.getFormat()));
		}

		public static genrap.fileformat.types.document.FormatExpr map(genrap.reportschema.document.FormatExpr f)
		{
			// The expression is converted by MapperRSToFFHelperOne and the formatting by the
			// overload above.
			return genrap.fileformat.types.document.FormatExpr.create(MapperRSToFFHelperOne.map(f.getExpr()), map(f.getFormatting()));
		}

		private static genrap.fileformat.types.document.Wordy map(genrap.reportschema.document.Wordy w)
		{
			// The format text is passed unchanged, while the language goes through the WordyLang
			// overload.
			return genrap.fileformat.types.document.Wordy.create(map(w.getValue()), map(w.getMajorText()), map(w.getMinorText()), w.getFormatText(), map(w.getTextLang()));
		}

		/// <summary>
		/// Of the eight kinds tested, only folio sum and wordy carry a payload that needs further
		/// mapping; the rest map to bare factories.
		/// </summary>
		private static genrap.fileformat.types.document.NewLocalExpr map(genrap.reportschema.document.NewLocalExpr n)
		{
			genrap.fileformat.types.document.NewLocalExprKind kind;

			if(n.isFolioSum()){
				kind = genrap.fileformat.types.document.NewLocalExprKind.createFolioSum(map(n.asFolioSum()));
			} else if(n.isPageNr()){
				kind = genrap.fileformat.types.document.NewLocalExprKind.createPageNr();
			} else if(n.isPagesCount()){
				kind = genrap.fileformat.types.document.NewLocalExprKind.createPagesCount();
			} else if(n.isRowNr()){
				kind = genrap.fileformat.types.document.NewLocalExprKind.createRowNr();
			} else if(n.isRowsCount()){
				kind = genrap.fileformat.types.document.NewLocalExprKind.createRowsCount();
			} else if(n.isWordy()){
				kind = genrap.fileformat.types.document.NewLocalExprKind.createWordy(map(n.asWordy()));
			} else  if(n.isEvenRow()) {
				kind = genrap.fileformat.types.document.NewLocalExprKind.createEvenRow();
			} else if(n.isOddRow()) {
				kind = genrap.fileformat.types.document.NewLocalExprKind.createOddRow();
			} else {
				throw Err.errM(n);
			}

			return genrap.fileformat.types.document.NewLocalExpr.create("", kind);
		}

		/// <summary>
		/// Global expressions carry a query for MapperRSQueryToFF, local ones go through the
		/// NewLocalExpr overload, and errors keep their payload.
		/// </summary>
		public static genrap.fileformat.types.document.ExprKind map(genrap.reportschema.document.ExprKind e)
		{
			if (e.isGlobal())
			{
				return genrap.fileformat.types.document.ExprKind.createGlobal(MapperRSQueryToFF.map(e.asGlobal()));

			}
			else if (e.isLocal())
			{
				return genrap.fileformat.types.document.ExprKind.createLocal(map(e.asLocal()));

			}
			else if (e.isError())
			{
				// The error payload is passed on without conversion.
				return genrap.fileformat.types.document.ExprKind.createError(e.asError());
			}

			throw Err.errM(e);
		}

		public static genrap.fileformat.types.document.ExprWithId map(genrap.reportschema.document.Expr e)
		{
			// The id is passed directly; only the expression part is converted.
			return genrap.fileformat.types.document.ExprWithId.create(e.getId(), map(e.getExpr()));
		}

		private static genrap.fileformat.types.document.NewFolioSum map(genrap.reportschema.document.NewFolioSum n)
		{
			// The summed expression is a query and goes to MapperRSQueryToFF, while the page kind
			// goes through the FolioSumKind overload.
			return genrap.fileformat.types.document.NewFolioSum.create(MapperRSQueryToFF.map(n.getExpr()),map(n.getKind()));
		}

		public static genrap.fileformat.types.document.VarRef map(genrap.reportschema.document.VarRef v)
		{
			return genrap.fileformat.types.document.VarRef.create(v.getIdent(), MapperRSQueryToFF.map(v.getQuery()));
		}

		public static genrap.fileformat.types.document.IterRef map(genrap.reportschema.document.IterRef i)
		{
			return genrap.fileformat.types.document.IterRef.create(i.getIdent(), MapperRSQueryToFF.map(i.getQuery()));
		}

		/// <summary>
		/// Three page kinds are accepted; any other throws.
		/// </summary>
		private static genrap.fileformat.types.document.FolioSumKind map(genrap.reportschema.document.FolioSumKind f)
		{
			if (f.isCurPage())
			{
				return genrap.fileformat.types.document.FolioSumKind.createCurPage();
			}
			else if (f.isBeforePage())
			{
				return genrap.fileformat.types.document.FolioSumKind.createBeforePage();

			}
			else if (f.isBeforeNextPage())
			{
				return genrap.fileformat.types.document.FolioSumKind.createBeforeNextPage();
			}

			throw Err.errM(f);
		}

		/// <summary>
		/// Four languages are accepted; any other throws.
		/// </summary>
		private static genrap.fileformat.types.document.WordyLang map(genrap.reportschema.document.WordyLang lang)
		{
			if (lang.isPl())
			{
				return genrap.fileformat.types.document.WordyLang.createPl();

			}
			else if (lang.isEn())
			{
				return genrap.fileformat.types.document.WordyLang.createEn();

			}
			else if (lang.isFr())
			{
				return genrap.fileformat.types.document.WordyLang.createFr();

			}
			else if (lang.isDe())
			{
				return genrap.fileformat.types.document.WordyLang.createDe();
			}

			throw Err.errM(lang);
		}






		/// <summary>
		/// A null input gives null, an empty array gives ParameterPrompts.EMPTY, and null entries
		/// are skipped; for example, an array of a prompt, null and another prompt results in two
		/// calls to put.
		/// </summary>
		public static genrap.fileformat.types.document.ParameterPrompts tryMap(genrap.reportschema.document.ParameterPrompts promptsOrNull) {
			genrap.reportschema.document.ParameterPrompts p = promptsOrNull;
			if(p == null) return null;

			genrap.fileformat.types.document.ParameterPrompts r  = genrap.fileformat.types.document.ParameterPrompts.EMPTY;

        	java.util.Iterator loopVarIterator = java.util.Arrays.asList(p.getAll()).iterator();
        	while(loopVarIterator.hasNext()){
        	  genrap.reportschema.document.ParamPrompt param = (genrap.reportschema.document.ParamPrompt)loopVarIterator.next() ;
	          if(param != null) {
	             r = r.put(map(param));
    	      }
        	}

			return r;
		}

		private static genrap.fileformat.types.document.ParamPrompt map(genrap.reportschema.document.ParamPrompt prompt)
		{
			// The name and the required flag are passed directly, and the description and label
			// may be absent and are passed as they are; the condition, read-only setting and type
			// each go through their own overload.
			return genrap.fileformat.types.document.ParamPrompt.create(prompt.getName(), prompt.getRequired(), prompt.tryGetDescription(), prompt.tryGetLabel(), map(prompt.getDisplayCondition()), map(prompt.getReadOnly()), map(prompt.getParamType()));
		}



		/// <summary>
		/// Each of the three prompt kinds converts its type with a different mapper: entity types
		/// through MapperErschemaToFF, value types through MapperOdlToFF.
		/// </summary>
		private static genrap.fileformat.types.document.ParamPromptType map(genrap.reportschema.document.ParamPromptType paramType)
		{
			if (paramType.isEntity())
			{
				genrap.reportschema.document.EntityParamPrompt e = paramType.asEntity();
				// The display filter and display expression are optional, so they go through
				// MapperRSQueryToFF.tryMap.
				return genrap.fileformat.types.document.ParamPromptType.mkEntity(MapperErschemaToFF.map(e.getType()), MapperRSQueryToFF.tryMap(e.tryGetDisplayValueFilter()), MapperRSQueryToFF.tryMap(e.tryGetDisplayExpr()));

			}
			else if (paramType.isSingleValue())
			{
				genrap.reportschema.document.SingleValueParamPrompt s = paramType.asSingleValue();
				// The pick list is optional, and the local tryMap keeps an absent list null.
				return genrap.fileformat.types.document.ParamPromptType.mkSingleValue(MapperOdlToFF.map(s.getType()), tryMap(s.tryGetFromList()), map(s.getDefaultValue()));

			}
			else if (paramType.isValueList())
			{
				genrap.reportschema.document.ListValueParamPrompt l = paramType.asValueList();
				// A list prompt has two defaults, one for the list as a whole and one for each
				// newly added field, and they are mapped separately.
				return genrap.fileformat.types.document.ParamPromptType.mkValueList(MapperOdlToFF.map(l.getType()), map(l.getInputKind()), map(l.getDefaultValue()), map(l.getDefaultValueForNewField()));
			}

			throw Err.errM(paramType);
		}

		private static genrap.fileformat.types.document.NewListValueDefault map(genrap.reportschema.document.NewListValueDefault defaultValueForNewField)
		{
			// Each test returns at once, so the first matching variant wins: expression, then
			// value, then not set.
			if (defaultValueForNewField.isExpr())
			{
				return genrap.fileformat.types.document.NewListValueDefault.createExpr(MapperRSQueryToFF.map(defaultValueForNewField.asExpr()));
			}
			if (defaultValueForNewField.isVal())
			{
				return genrap.fileformat.types.document.NewListValueDefault.createVal(defaultValueForNewField.asVal());
			}
			if (defaultValueForNewField.isNotSet())
			{
				return genrap.fileformat.types.document.NewListValueDefault.createNotSet();
			}

			throw Err.errM(defaultValueForNewField);
		}

		private static genrap.fileformat.types.document.ListValueParamDefault map(genrap.reportschema.document.ListValueParamDefault defaultValue)
		{
			// A list value is converted further, while none and not set carry nothing.
			if (defaultValue.isVal())
			{
				return genrap.fileformat.types.document.ListValueParamDefault.createVal(map(defaultValue.asVal()));
			}
			if (defaultValue.isNone())
			{
				return genrap.fileformat.types.document.ListValueParamDefault.createNone();
			}
			if (defaultValue.isNotSet())
			{
				return genrap.fileformat.types.document.ListValueParamDefault.createNotSet();
			}

			throw Err.errM(defaultValue);
		}

		private static genrap.fileformat.types.document.ValueFromList tryMap(genrap.reportschema.document.ValueFromList listOrNull)
		{
			genrap.reportschema.document.ValueFromList l = listOrNull;
			// Returns null for a missing list, so a single-value prompt can lack a pick list.
			if(l == null) return null;

			return map(l);
		}

		/// <summary>
		/// A static list is copied item by item, and a dynamic list is described by two queries.
		/// </summary>
		private static genrap.fileformat.types.document.ValueFromList map(genrap.reportschema.document.ValueFromList list)
		{
			if (list.isStatic())
			{
				return genrap.fileformat.types.document.ValueFromList.createStatic(map(list.asStatic()));
			}
			if (list.isDynamic())
			{
				return genrap.fileformat.types.document.ValueFromList.createDynamic(map(list.asDynamic()));
			}

			throw Err.errM(list);
		}

		private static genrap.fileformat.types.document.DynamicValueList map(genrap.reportschema.document.DynamicValueList list)
		{
			// Both the source expression and the column are queries converted by
			// MapperRSQueryToFF.
			return genrap.fileformat.types.document.DynamicValueList.create(MapperRSQueryToFF.map(list.getForExpr()), MapperRSQueryToFF.map(list.getColumn()));
		}

		private static genrap.fileformat.types.document.StaticValueList map(genrap.reportschema.document.StaticValueList list)
		{
			genrap.fileformat.types.document.StaticValueList r  = genrap.fileformat.types.document.StaticValueList.EMPTY;

			// Items are added as they are, without conversion, in index order.
			for (int i = 0; i < list.size(); i++) {
				r = r.add(list.get(i));
			}

			return r;
		}

		private static genrap.fileformat.types.document.ListValueParamInKind map(genrap.reportschema.document.ListValueParamInKind inputKind)
		{
			// Editable is the only input kind accepted here; every other kind throws.
			if (inputKind.isEditable())
			{
				return genrap.fileformat.types.document.ListValueParamInKind.createEditable();
			}

			throw Err.errM(inputKind);
		}

		private static genrap.fileformat.types.document.SingleValueParamDefault map(genrap.reportschema.document.SingleValueParamDefault defaultValue)
		{
			// Four variants are tested in order: an expression is converted, a value is passed as
			// is, and none and not set carry nothing.
			if (defaultValue.isExpr()) {
				return genrap.fileformat.types.document.SingleValueParamDefault.createExpr(MapperRSQueryToFF.map(defaultValue.asExpr()));

			} else if (defaultValue.isVal()) {
				return genrap.fileformat.types.document.SingleValueParamDefault.createVal(defaultValue.asVal());

			} else if (defaultValue.isNone()) {
				return genrap.fileformat.types.document.SingleValueParamDefault.createNone();

			} else if (defaultValue.isNotSet()) {
				return genrap.fileformat.types.document.SingleValueParamDefault.createNotSet();
			}

			throw Err.errM(defaultValue);
		}

		private static genrap.fileformat.types.document.ParamPromptCondition map(genrap.reportschema.document.ParamPromptCondition displayCondition)
		{
			// The method names, including Allways, are used as the source and target types spell
			// them; a when-true condition carries a query.
			if (displayCondition.isNever())
			{
				return genrap.fileformat.types.document.ParamPromptCondition.createNever();
			}
			if (displayCondition.isAllways())
			{
				return genrap.fileformat.types.document.ParamPromptCondition.createAllways();
			}
			if (displayCondition.isWhenTrue())
			{
				return genrap.fileformat.types.document.ParamPromptCondition.createWhenTrue(MapperRSQueryToFF.map(displayCondition.asWhenTrue()));
			}

			throw Err.errM(displayCondition);
		}
	}
}
