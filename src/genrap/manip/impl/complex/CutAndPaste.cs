/*
 * Moves a selection to a place by cutting it into a clipboard and then pasting that clipboard. The
 * paste uses the place returned by the cut, and the two shapes are joined into the final result.
 */
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.manip.impl.types;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.complex.cutandpaste;
using genrap.manip.intf.types;
using genrap.reportschema.clipboard;
using genrap.manip.impl.structmanip;


namespace genrap.manip.impl.complex {
/**
 *  It does NOT support modyfing of dragedNbrs.
 *  It does NOT support exprs.
 */

public class CutAndPaste
{
	/// <summary>
	/// The report is returned unchanged when the place lies inside the selection or is a chart.
	/// Only caret, grid-place, table-cross and table vertical-line places are handled, and any
	/// other place throws.
	/// </summary>
	public static NewManipResult cutAndPaste(ERSchema schema, RSSel sel, SelectedRemapperArray remapper, ReportSchema report, RSPlace place, NewElemStyle style)
	{
		if (InsideChecker.isInside(report, place, sel))
			return ResultHelper.createEmpty(report);
		if (place.isChart())
			return ResultHelper.createEmpty(report);
		if (place.isCaret() || place.isGridPlace() || place.isTableCross() || place.isTableVLine()) {
			/* Sorry, it is not "cut_and_paste" function, when you change a chunk... */
			CutResult cr = Cut.copyAndCutSelWithPlace(schema, report, sel, place);
			ManipShape shape = cr.getShape();
			// A null place after the cut means there is nowhere to paste, and the report from
			// before the cut is returned.
			place = cr.tryGetPlace();
			if (place == null)
				return ResultHelper.createEmpty(report);
			report = cr.getReport();
			RSClipboard clipboard = cr.tryGetClipboard();
			if (clipboard == null)
				throw ManipErrors.wrongData();
			NewManipResult nmr = Paste.paste(schema, clipboard, remapper, report, place, style);
			// The cut's shape is concatenated ahead of the paste's shape, so the result describes
			// both steps.
			shape = shape.concat(nmr.getShape());
			nmr = nmr.setShape(shape);
			return nmr;
		}
		else
			throw ManipErrors.inconsistentSchema();
	}
}

}
