/*
 * Computes the result that follows a paste: the report as given, the supplied shape and a caret
 * where the pasted content begins. build chooses the caret by the kind of place. For grid and
 * table places it goes down one level into the target cell and puts the caret at the start of that
 * cell's content. A chart place gives an empty result, and an unknown kind throws.
 */
namespace genrap.manip.impl.complex.paste{
	using NewManipResult = genrap.manip.impl.types.NewManipResult;
	using ManipShape = genrap.manip.impl.types.ManipShape;
	using ResultHelper = genrap.manip.impl.helpers.ResultHelper;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using CaretHelper = genrap.manip.impl.helpers.CaretHelper;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSGridPlace = genrap.reportschema.selAndPtrs.RSGridPlace;
	using RSPlace = genrap.reportschema.selAndPtrs.RSPlace;
	using RSTablePlace = genrap.reportschema.selAndPtrs.RSTablePlace;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;

	public class PasteResult {
		public static NewManipResult build(ReportSchema report, ManipShape shape, RSPlace place) {
			NewManipResult result;

			if (place.isCaret()) {
				result = ResultHelper.createWithCaret(report, shape, place.asCaret());
			} else if (place.isGridPlace()) {
				RSGridPlace gridPlace = place.asGridPlace();

				RSReportContPtr contentPtr = gridPlace.getGridPtr().getContent();

				// Extends the container pointer with an edge into the grid element at its position
				// and then into its cell; the grid edge takes the column before the row.
				contentPtr = ContextHelper.addEdge(contentPtr, RSContentEdge.create(gridPlace.getGridPtr().getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(gridPlace.getCol(), gridPlace.getRow()))));

				RSContent content = ReportManip.getContent(report, contentPtr);
				// The cell's content is read back from the report so the caret suffix can point at
				// its first position.
				result = ResultHelper.createWithCaret(report, shape, RSCaret.create(contentPtr, CaretHelper.createSuffixAtBeginOfContent(content)));
			} else if (place.isTableCross()) {
				RSTablePlace tablePlace = place.asTableCross();
				result =  ResultHelper.createWithCaret(report, shape, buildCaretForTableCell(report, tablePlace.getTablePtr(), tablePlace.getCol(), tablePlace.getRow()));
			} else if (place.isTableVLine()) {
				RSTablePlace tablePlace = place.asTableVLine();
				result = ResultHelper.createWithCaret(report, shape, buildCaretForTableCell(report, tablePlace.getTablePtr(), tablePlace.getCol(), tablePlace.getRow()));
			} else if (place.isChart()) {
				result = ResultHelper.createEmpty(report);
			} else {
				throw ManipErrors.inconsistentSchema();
			}

			return result;
		}


		/// <summary>
		/// Both table place kinds use this method: it goes down into cell (row, col) of the table
		/// at ptr's position and puts the caret at the start of that cell's content.
		/// </summary>
		private static RSCaret buildCaretForTableCell(ReportSchema report, genrap.reportschema.selAndPtrs.RSContentElemPtr ptr, int col, int row) {
			RSReportContPtr contentPtr = ptr.getContent();

			RSContent content = ReportManip.getContent(report, contentPtr);
			genrap.reportschema.document.RSTable table = content.getElems().get(ptr.getPos()).asTable();

			// Indexes past the end are clamped to the last column and row; in a 3-column table a
			// col of 5 becomes 2.
			if (col >= table.getCols().size()) {
				col = table.getCols().size() - 1;
			}
			if (row >= table.getRows().size()) {
				row = table.getRows().size() - 1;
			}

			// Unlike the grid edge, the table edge is created with the row first.
			contentPtr = ContextHelper.addEdge(contentPtr, RSContentEdge.create(ptr.getPos(), RSContentElemEdge.createTable(genrap.reportschema.selAndPtrs.RSTableEdge.create(row, col))));

			// Content is read again through the extended pointer, which now addresses the cell
			// rather than the table's container.
			content = ReportManip.getContent(report, contentPtr);
			return RSCaret.create(contentPtr, CaretHelper.createSuffixAtBeginOfContent(content));
		}
	}
}
