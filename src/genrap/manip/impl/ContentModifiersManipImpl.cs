/*
 * Adds, removes, moves, changes and jumps to content modifiers, which are conditional style
 * modifiers attached to content chosen by a selection. Each of these edits first validates the
 * report, breaks and selection. It then calls ContentModifiers or ReportManip, converts the
 * outcome through ResultConverter with the breaks and carets, and validates the result. Two
 * read-only helpers work from a ContentSelPtr: they resolve a modifier's stored selection into a
 * report selection, and find the expression environment for a modifier, falling back to the
 * environment at the outer selection.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.complex;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.ufn.intf.types;
using java.lang;

namespace genrap.manip.impl
{
	public class ContentModifiersManipImpl : ContentModifiersManip
	{
		/// <summary>
		/// The two add overloads differ only in whether the expression arrives as text or as an
		/// already built Expr; both forward gridCells unchanged.
		/// </summary>
		public virtual ManipResult add(ReportSchema report, string title, string expr, RSStyleModifier smod, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, Boolean gridCells)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(genrap.manip.impl.complex.ContentModifiers.add(schema, report, title, expr, smod, sel, ufn, gridCells), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult add(ReportSchema report, string title, Expr expr, RSStyleModifier smod, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, Boolean gridCells)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(genrap.manip.impl.complex.ContentModifiers.add(schema, report, title, expr, smod, sel, ufn, gridCells), breaks, carets);
			return Validator.validate(result);
		}

		/// <summary>
		/// ix and ixx are passed straight to ContentModifiers.remove, and the same pair is used by
		/// change and goTo.
		/// </summary>
		public virtual ManipResult remove(ReportSchema report, RSSel sel, int ix, int ixx, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(genrap.manip.impl.complex.ContentModifiers.remove(report, sel, ix, ixx), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult move(ReportSchema report, RSSel sel, int from, int to, int ixx, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(genrap.manip.impl.complex.ContentModifiers.move(report, sel, from, to, ixx), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult change(ReportSchema report, CondSelModifierInfo mod, RSSel sel, int ix, int ixx, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(genrap.manip.impl.complex.ContentModifiers.change(schema, report, sel, ix, ixx, mod, ufn), breaks, carets);
			return Validator.validate(result);
		}

		/// <summary>
		/// Resolution runs through three indexes: the selection gives the content strings, the
		/// content index picks one of them, and the selection index picks a modifier within that
		/// content.
		/// </summary>
		public virtual RSSel getModifierSelection(ReportSchema report, ContentSelPtr csPtr)
		{
			RSSel outerSel = csPtr.getSel();
			Validator.validate(report, outerSel);
			RSContentStrArray cs = ContentSel.getContentArray(report, outerSel);
			RSContentStr outerCs = cs.get(csPtr.getContentIndex());
			RSContent content = outerCs.getContent();
			RSReportContPtr outerPtr = outerCs.getPtr();
			RSContentModifier cm = content.getContentModifiers().get(csPtr.getSelIndex());
			// The modifier stores its selection as a conditional selection, so it is converted
			// using the outer container pointer to yield an ordinary RSSel.
			return SelHelper.convertCondSelToSel(outerPtr, cm.getSelection());
		}

		public virtual ManipResult goTo(ReportSchema report, RSSel sel, int ix, int ixx, RSLinePtrs breaks, RSDualCaretArray carets)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(ReportManip.goTo(report, sel, ix, ixx), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ExtendedEnv getCurrentExtendedEnv(ERSchema schema, ReportSchema report, ContentSelPtr selPtr)
		{
			RSSel outerSel = selPtr.getSel();
			Validator.validate(report, outerSel);
			ExtendedEnv extEnv = genrap.manip.impl.complex.ContentModifiers.tryGetCurrentExtendedEnv(schema, report, selPtr);
			// A null result means no modifier-specific environment was found, so the environment
			// at the outer selection is used instead.
			if (extEnv == null)
			{
				extEnv = BaseRefManip.getCurrentExprEnv(schema, report, outerSel, false, true);
			}
			return extEnv;
		}
	}
}
