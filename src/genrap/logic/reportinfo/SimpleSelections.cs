// Conversions between the editor's caret position and the report selection, done by the
// geometry's caret utilities.
using genrap.geom.intf;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;
namespace genrap.logic.reportinfo
{
	public class SimpleSelections
	{
		private readonly CaretUtils caretUtils;

		public SimpleSelections(CaretUtils caretUtils)
		{
			this.caretUtils = caretUtils;
		}

		/// <summary>
		/// The part of the report the caret position selects (a bare caret when nothing is
		/// selected).
		/// </summary>
		public virtual RSSel getSel(ReportWithData rd, CaretPos caret)
		{
			return caretUtils.interpretCaretAsSelection(rd, caret);
		}

		public virtual CaretPos getCaretPos(ReportWithData rd, RSSel sel)
		{
			return caretUtils.extractCaretPosFromRSSel(rd, sel);
		}
	}
}
