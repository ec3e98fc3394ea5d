// Selections of the editor: caret/selection conversions plus the places under the mouse where
// dragged content or a chart element can go.
using genrap.geom;
using genrap.geom.intf;
using genrap.geom.intf.types;
using genrap.logic.common;
using genrap.logic.intf.types;
using genrap.reportschema.selAndPtrs;
namespace genrap.logic.reportinfo
{
	public class Selections : SimpleSelections
	{
		private readonly Geom geom;

		public Selections(Geom geom)
			: base(GeomFactory.createCaretUtils())
		{
			this.geom = geom;
		}

		/// <summary>
		/// The report place under loc on the laid-out page, or null when there is none. Dropping
		/// is refused inside the current selection, i.e. onto the dragged content itself.
		/// </summary>
		public virtual genrap.logic.types.DropPlace tryFindDropPlace(ELState els, Loc loc, GeomDoc geomDoc)
		{
			ReportWithData rd = ELStateHelper.getReportWithData(els);
			RSPlace placeOrNull = geom.tryFindPlace(rd, geomDoc, loc.getX(), loc.getY(), ELStateHelper.isHeaderFooterEdited(els));
			if (placeOrNull == null)
			{
				return null;
			}
			bool insideSel = geom.isInsideSelection(rd, geomDoc, ELStateHelper.getCaretPos(els), loc.getX(), loc.getY());
			return genrap.logic.types.DropPlace.create(placeOrNull, !insideSel);
		}

		/// <summary>
		/// The chart element under loc, or null.
		/// </summary>
		public virtual RSChartElemPlace tryFindChartElemPlace(ELState els, Loc loc, GeomDoc geomDoc)
		{
			return geom.tryFindChartElemPlace(ELStateHelper.getReportWithData(els), geomDoc, loc.getX(), loc.getY(), ELStateHelper.isHeaderFooterEdited(els));
		}
	}
}
