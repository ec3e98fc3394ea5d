/*
 * Maps a selection to the pointer of the content it lies in, and to the array of contents it
 * covers.
 */
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;
using genrap.reportschema.document;


namespace genrap.manip.impl.complex {
/**
 *  It allows to get Ptr for a current sel.
 */

public class ContentSel
{
	/// <summary>
	/// Caret selections give their prefix, normal selections give their context, and grid and table
	/// selections give the content of their pointer. Any other kind throws.
	/// </summary>
	public static RSReportContPtr getContentPtr(RSSel sel)
	{
		RSReportContPtr content_ptr;
		if (sel.isCaret())
			content_ptr = sel.asCaret().getPrefix();
		else if (sel.isNormal())
			content_ptr = sel.asNormal().getContext();
		else if (sel.isGrid())
			content_ptr = sel.asGrid().getGridPtr().getContent();
		else if (sel.isTable())
			content_ptr = sel.asTable().getTablePtr().getContent();
		else
			throw ManipErrors.inconsistentSchema();
		return content_ptr;
	}

	public static RSContentStrArray getContentArray(ReportSchema report, RSSel sel)
	{
		return ReportManip.getContentArray(report, sel);
	}
}

}
