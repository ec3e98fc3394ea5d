/*
 * Handles the RTF border control words by mapping each one to a callback that edits a single
 * border inside a StandardComplex. Every edit follows the same path. The state's current border
 * owner (cell, row or paragraph) picks a border set, the state's current defined side picks one
 * border in that set, one field is changed, and the set is written back to the owner. The owner
 * and side must therefore be set in the state before these callbacks run. A side with no border
 * first gets a visible single-thickness default. Row borders are read as empty and dropped on
 * write.
 */
namespace genrap.rtfimporter.impl
{
	using StandardComplex = types.StandardComplex;
	using DefinedBorder = types.DefinedBorder;
	using BorderOwner = types.BorderOwner;
	using RtfColorHelper = utils.RtfColorHelper;
	using RtfBorder = convertschema.rtf.RtfBorder;
	using RtfBorderSet = convertschema.rtf.RtfBorderSet;
	using RtfBorderStyle = convertschema.rtf.RtfBorderStyle;
	using RtfVisibleBorder = convertschema.rtf.RtfVisibleBorder;
	using StandardControlWordCallback = utils.StandardControlWordCallback;
	using StrToStdCtrlWordCallbackMap = utils.StrToStdCtrlWordCallbackMap;
	using Err = ocean.common.Err;

	/// <summary>
	/// Holds static helpers plus one nested callback class per control word; each callback either
	/// ignores or forwards its integer parameter and returns the updated complex.
	/// </summary>
	public class BorderFormatting
	{
		/// <summary>
		/// Registers the style words and the four parameter words. The keys are the control-word
		/// names as they appear after the backslash, so this must run on the map that is used for
		/// dispatch.
		/// </summary>
		public static void  addCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
			addBorderStyleCallbacks(callbacks);
			callbacks.add("brsp", new BorderSpacingCallback());
			callbacks.add("brdrcf", new BorderColorCallback());
			callbacks.add("brdrw", new BorderWidthCallback());
			callbacks.add("brdrnil", new NoBorderCallback());
		}
		
		/// <summary>
		/// Style words carry no parameter; each one maps to a callback that sets one
		/// RtfBorderStyle.
		/// </summary>
		private static void  addBorderStyleCallbacks(StrToStdCtrlWordCallbackMap callbacks)
		{
			callbacks.add("brdrs", new SingleThicknessCallback());
			callbacks.add("brdrth", new DoubleThicknessCallback());
			callbacks.add("brdrdot", new DottedCallback());
			callbacks.add("brdrdash", new DashedCallback());
			callbacks.add("brdrdashsm", new SmallDashedCallback());
			callbacks.add("brdrdashd", new DotDashedCallback());
			callbacks.add("brdrdashdd", new DotDotDashedCallback());
		}
		
		
		/// <summary>
		/// Replaces only the style of the current border. For example, on a side with no border,
		/// \brdrdot yields a visible dotted border with width 0, spacing 0 and the color of table
		/// entry 0. On an existing visible border only the style changes, and width, spacing and
		/// color are kept. A border that is neither none nor visible throws.
		/// </summary>
		private static StandardComplex setBorderStyle(StandardComplex complex, RtfBorderStyle style)
		{
			RtfBorder curBorder = getCurBorderDefinition(complex);
			if (curBorder.isNone())
			{
				// set default
				curBorder =
					RtfBorder.createBorder(
						RtfVisibleBorder.create(
                            style, 
                            0, 
                            0, 
							RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), 0)
						));
			}
			else if (curBorder.isBorder())
			{
				// set style
				curBorder = 
					RtfBorder.createBorder(
						curBorder.asBorder().setStyle(style)
					);
			}
			else 
			{
				throw Err.errM(curBorder);
			}
			return setCurBorderDefinition(complex, curBorder);
		}

		/// <summary>
		/// Resolves param through the document's color table before branching. For example,
		/// \brdrcf2 on an empty side gives a single-thickness border with width 0 and spacing 0,
		/// colored by entry 2 of the table.
		/// </summary>
		private static StandardComplex setBorderColor(StandardComplex complex, int param)
		{
			RtfBorder curBorder = getCurBorderDefinition(complex);
			genrap.reportschema.@base.Color color = RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), param);
			
			if (curBorder.isNone())
			{
				// set default
				curBorder =
					RtfBorder.createBorder(
						RtfVisibleBorder.create(
							RtfBorderStyle.createSingleThickness(), 
							0, 
							0, 
							color
						));
			}
			else if (curBorder.isBorder())
			{
				// set param
				curBorder = 
					RtfBorder.createBorder(
						curBorder.asBorder().setColor(color)
					);
			}
			else 
			{
				throw Err.errM(curBorder);
			}
			return setCurBorderDefinition(complex, curBorder);
		}

		
		/// <summary>
		/// Stores param as-is, with no scaling or range check. For example, \brdrw15 on an empty
		/// side gives a single-thickness border with width 15, spacing 0 and the color of table
		/// entry 0.
		/// </summary>
		private static StandardComplex setBorderWidth(StandardComplex complex, int param)
		{
			RtfBorder curBorder = getCurBorderDefinition(complex);
			
			if (curBorder.isNone())
			{
				// set default
				curBorder =
					RtfBorder.createBorder(
						RtfVisibleBorder.create(
							RtfBorderStyle.createSingleThickness(), 
							param, 
							0, 
							RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), 0)
						));
			}
			else if (curBorder.isBorder())
			{
				// set param
				curBorder = 
					RtfBorder.createBorder(
						curBorder.asBorder().setWidth(param)
					);
			}
			else 
			{
				throw Err.errM(curBorder);
			}
			return setCurBorderDefinition(complex, curBorder);
		}
		
		
		/// <summary>
		/// Follows the same pattern as width, but param becomes the spacing, and width stays 0 when
		/// a default border is created.
		/// </summary>
		private static StandardComplex setBorderSpacing(StandardComplex complex, int param)
		{
			RtfBorder curBorder = getCurBorderDefinition(complex);
			
			if (curBorder.isNone())
			{
				// set default
				curBorder =
					RtfBorder.createBorder(
						RtfVisibleBorder.create(
							RtfBorderStyle.createSingleThickness(), 
							0, 
							param, 
							RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), 0)
						));
			}
			else if (curBorder.isBorder())
			{
				// set param
				curBorder = 
					RtfBorder.createBorder(
						curBorder.asBorder().setSpacing(param)
					);
			}
			else 
			{
				throw Err.errM(curBorder);
			}
			return setCurBorderDefinition(complex, curBorder);
		}
		
		/// <summary>
		/// Picks top, bottom, left, right or between from the owner's set according to the state's
		/// current defined side; any other side value throws.
		/// </summary>
		private static RtfBorder getCurBorderDefinition(StandardComplex complex)
		{
			RtfBorderSet curBorderSet = getCurBorderSet(complex);

			DefinedBorder curSide = complex.getState().getCurDefinedBorder();
			RtfBorder ret;
			if (curSide.isTop())
			{
				ret = curBorderSet.getTop();
			}
			else if (curSide.isBottom())
			{
				ret = curBorderSet.getBottom();
			}
			else if (curSide.isLeft())
			{
				ret = curBorderSet.getLeft();
			}
			else if (curSide.isRight())
			{
				ret = curBorderSet.getRight();
			}
			else if (curSide.isBetween())
			{
				ret = curBorderSet.getBetween();
			}
			else
			{
				throw Err.errM(curSide);
			}
			return ret;
		}
		
		/// <summary>
		/// Mirrors the read path. It updates the chosen side through the set's setter, keeps the
		/// returned set and passes it to setCurBorderSet. It is public so callers such as the none
		/// callback can store a whole RtfBorder.
		/// </summary>
		public static StandardComplex setCurBorderDefinition(StandardComplex complex, RtfBorder borderDef)
		{
			RtfBorderSet borderSet = getCurBorderSet(complex);
			DefinedBorder curSide = complex.getState().getCurDefinedBorder();
			
			if (curSide.isTop())
			{
				borderSet = borderSet.setTop(borderDef);
			}
			else if (curSide.isBottom())
			{
				borderSet = borderSet.setBottom(borderDef);
			}
			else if (curSide.isLeft())
			{
				borderSet = borderSet.setLeft(borderDef);
			}
			else if (curSide.isRight())
			{
				borderSet = borderSet.setRight(borderDef);
			}
			else if (curSide.isBetween())
			{
				borderSet = borderSet.setBetween(borderDef);
			}
			else
			{
				throw Err.errM(curSide);
			}
			
			return setCurBorderSet(complex, borderSet);
		}
		
		
		/// <summary>
		/// For a row owner this returns a fresh set of five none borders, so nothing is read from
		/// the state and every row edit starts from empty.
		/// </summary>
		private static RtfBorderSet getCurBorderSet(StandardComplex complex)
		{
			BorderOwner owner = complex.getState().getCurBorderOwner();
			RtfBorderSet curBorderSet;
			
			if (owner.isCell())
			{
				curBorderSet = complex.getState().getCurCellDef().getBorders();
			}
			else if (owner.isRow())
			{
				curBorderSet = RtfBorderSet.create(RtfBorder.createNone(), RtfBorder.createNone(), RtfBorder.createNone(), RtfBorder.createNone(), RtfBorder.createNone());
			}
			else if (owner.isPar())
			{
				curBorderSet = complex.getState().getCurParStyles().getBorders();
			}
			else
			{
				throw Err.errM(owner);
			}
			return curBorderSet;
		}
		
		/// <summary>
		/// Writes the set back into the cell definition or the paragraph styles of the state. For a
		/// row owner the complex is returned unchanged, which together with getCurBorderSet means
		/// row border words have no lasting effect.
		/// </summary>
		public static StandardComplex setCurBorderSet(StandardComplex complex, RtfBorderSet borders)
		{
			BorderOwner owner = complex.getState().getCurBorderOwner();
			StandardComplex cpx;
			if (owner.isCell())
			{
				cpx = complex.setState(complex.getState().setCurCellDef(complex.getState().getCurCellDef().setBorders(borders)));
			}
			else if (owner.isRow())
			{
				cpx = complex;
				// do nothing -- borders are ignored
			}
			else if (owner.isPar())
			{
				cpx = 
					complex.setState(
						complex.getState().setCurParStyles(
							complex.getState().getCurParStyles().setBorders(borders)));
			}
			else
			{
				throw Err.errM(owner);
			}
			return cpx;
		}
		
		/// <summary>
		/// Sets which owner later border words apply to; it must be called before the border
		/// callbacks, since both the get path and the set path branch on it.
		/// </summary>
		public static StandardComplex setCurBorderOwner(StandardComplex complex, BorderOwner owner)
		{
			return complex.setState(complex.getState().setCurBorderOwner(owner));
		}
		
		/// <summary>
		/// The numeric-parameter callbacks forward param unchanged to the matching setter.
		/// </summary>
		public class BorderSpacingCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderSpacing(complex, param);
			}
		}
		
		public class BorderColorCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderColor(complex, param);
			}
		}
		
		public class BorderWidthCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderWidth(complex, param);
			}
		}
		
		/// <summary>
		/// Replaces the current side with a none border whatever it held before, and ignores param.
		/// A later style, width, spacing or color word on this side then starts again from the
		/// defaults.
		/// </summary>
		public class NoBorderCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setCurBorderDefinition(complex, RtfBorder.createNone());
			}
		}
		
		/// <summary>
		/// The style callbacks ignore param and differ only in which RtfBorderStyle factory they
		/// call.
		/// </summary>
		public class SingleThicknessCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createSingleThickness());
			}
		}
		
		public class DoubleThicknessCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createDoubleThickness());
			}
		}
		
		public class DottedCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createDotted());
			}
		}
		
		public class DashedCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createDashed());
			}
		}
		
		public class SmallDashedCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createSmallDashed());
			}
		}
		
		public class DotDashedCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createDotDashed());
			}
		}
		
		public class DotDotDashedCallback : StandardControlWordCallback
		{
			public virtual StandardComplex process(StandardComplex complex, int param)
			{
				return BorderFormatting.setBorderStyle(complex, RtfBorderStyle.createDotDotDashed());
			}
		}
		
	}
}
