/*
 * Walks the top-level elements of a content block and removes covered columns and rows from each
 * table, then returns the rebuilt content. Paragraphs, grids, page breaks and charts pass through
 * unchanged, and any other element kind throws.
 */
namespace genrap.manip.impl.complex.paste{
	using ContentManip = genrap.manip.impl.structmanip.ContentManip;
	using TableManip = genrap.manip.impl.structmanip.TableManip;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using RSContentElems = genrap.reportschema.document.RSContentElems;
	using RSContentPtr = genrap.reportschema.selAndPtrs.RSContentPtr;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using ReportElemPtr = genrap.reportschema.selAndPtrs.ReportElemPtr;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;

	public class TableNormalizer {

		//remove covered elements in tables from content
		public static RSContent normalize(RSContent content, ReportElemPtr ptr) {
			// The manipulator is rooted at ptr with an empty content path, so element index i
			// addresses this content directly.
			ContentManip manip = new ContentManip(content, RSReportContPtr.create(ptr, RSContentPtr.EMPTY));
			RSContentElems elems = content.getElems();
			for (int i = 0; i < elems.size(); i++) {
				RSContentElem elem = elems.get(i);
				if (elem.isTable()) {
					TableManip tableManip = manip.getTableManip(i);
					tableManip.removeCoveredCols();
					tableManip.removeCoveredRows();
					// Each edited table is written back into manip, while the loop keeps reading
					// element kinds from the original elems list.
					manip.updateTable(tableManip);
				}
				else if (!elem.isPar() && !elem.isGrid() && !elem.isPageBr() && !elem.isChart()) {
					throw ManipErrors.inconsistentSchema();
				}
			}

			return manip.getResult();
		}
	}
}
