/*
 * Pastes clipboard content into a table at a vertical line or at a crossing between cells. Each
 * public entry can first remap the clipboard's data bindings against the content that holds the
 * table, and then dispatches. An empty clipboard changes nothing. A single table goes to
 * pasteTable, with the cross flag set by the entry point. Anything else goes to
 * pasteNormalContentInTable. Both paths edit the table through a ContentManip/TableManip pair,
 * write the content back into the report in getResult, and put the caret at the start of cell
 * (row, col) of the edited table.
 */
namespace genrap.manip.impl.complex.paste{
	using ContentManip = genrap.manip.impl.structmanip.ContentManip;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using TableManip = genrap.manip.impl.structmanip.TableManip;
	using NewManipResult = genrap.manip.impl.types.NewManipResult;
	using CaretHelper = genrap.manip.impl.helpers.CaretHelper;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using ResultHelper = genrap.manip.impl.helpers.ResultHelper;
	using TableCellHelper = genrap.manip.impl.helpers.TableCellHelper;
	using ContentClipboardExt = genrap.reportschema.clipboard.ContentClipboardExt;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSTableEdge = genrap.reportschema.selAndPtrs.RSTableEdge;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;

	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using RSTable = genrap.reportschema.document.RSTable;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSTablePlace = genrap.reportschema.selAndPtrs.RSTablePlace;
	using SelectedRemapperArray = genrap.reportschema.SelectedRemapperArray;
	using DataMapper = genrap.manip.impl.data.DataMapper;

	public class TablePaste {
		/// <summary>
		/// Vertical-line entry; a single pasted table is merged with cross set to false.
		/// </summary>
		public static NewManipResult pasteContentInTableVLine(ERSchema schema, ContentClipboardExt clipboard, SelectedRemapperArray remapper, ReportSchema report, RSTablePlace place, bool doRemap) {
			RSContent pasteContent = clipboard.getContent();

			if (doRemap) {
				// Remapping targets the content that holds the table, not a cell inside it.
				pasteContent = DataMapper.mapClipboardContent(schema, pasteContent, remapper, report, place.getTablePtr().getContent(), true);
			}

			// Only a clipboard holding exactly one table takes the table-merge path; a table among
			// several elements is pasted as ordinary content.
			if (pasteContent.getElems().size() == 0) {
				//empty clipboard - do nothing
				return ResultHelper.createEmpty(report);
			} else if (pasteContent.getElems().size() == 1) {
				RSContentElem pasteElem = pasteContent.getElems().get(0);
				if (pasteElem.isGrid() || pasteElem.isPageBr() || pasteElem.isPar() || pasteElem.isChart()) {
					return pasteNormalContentInTable(pasteContent, report, place);
				}
				else if (pasteElem.isTable()) {
					return pasteTableInTableVLine(pasteElem.asTable(), report, place);
				}
				else {
					// Reached when the single element is none of the five known kinds.
					throw ManipErrors.inconsistentSchema();
				}
			} else {
				return pasteNormalContentInTable(pasteContent, report, place);
			}
		}


		private static NewManipResult pasteTableInTableVLine(RSTable pasteTable, ReportSchema report, RSTablePlace place) {
			return TablePaste.pasteTable(pasteTable, report, place, false);
		}


		/// <summary>
		/// Inserts arbitrary content at cell (row, col) through TableManip.tablePaste; the flow
		/// matches pasteTable but has no cross flag.
		/// </summary>
		private static NewManipResult pasteNormalContentInTable(RSContent pasteContent, ReportSchema report, RSTablePlace place) {
			RSReportContPtr tablePtr = place.getTablePtr().getContent();
			RSContent content = ReportManip.getContent(report, tablePtr);
			int tablePos = place.getTablePtr().getPos();
			int rowNum = place.getRow();
			int colNum = place.getCol();

			ContentManip contentManip = new ContentManip(content, tablePtr);
			TableManip tableManip = contentManip.getTableManip(place.getTablePtr().getPos());

			tableManip.tablePaste(rowNum, colNum, pasteContent);
			// The edited table is captured here so that getResult can find the caret's cell in it.
			RSTable rsTable1 = tableManip.getResult();
			contentManip.updateTable(tableManip);

			return getResult(rsTable1, report, contentManip.getResult(), contentManip.getShape(), colNum, rowNum, tablePtr, tablePos);
		}


		/// <summary>
		/// Builds a caret inside cell (row, col) of the table at pos. The container pointer gains a
		/// table edge, row first, and the suffix points at the start of the cell content that the
		/// caller passes in.
		/// </summary>
		private static RSCaret mkCaret(int row, int col, RSTable ta, RSReportContPtr ptr, int pos, RSContent content) {
			ptr = ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col))));
			RSCaretPtr suffix = CaretHelper.createSuffixAtBeginOfContent(content);
			return RSCaret.create(ptr, suffix);
		}


		/// <summary>
		/// Crossing entry; it matches the vertical-line entry except that a single pasted table is
		/// merged with cross set to true.
		/// </summary>
		public static NewManipResult pasteContentInTableCross(ERSchema schema, ContentClipboardExt clipboard, SelectedRemapperArray remapper, ReportSchema report, RSTablePlace place, bool doRemap) {
			RSContent pasteContent = clipboard.getContent();

			if (doRemap) {
				pasteContent = DataMapper.mapClipboardContent(schema, pasteContent, remapper, report, place.getTablePtr().getContent(), true);
			}

			if (pasteContent.getElems().size() == 0) {
				//empty clipboard - do nothing
				return ResultHelper.createEmpty(report);
			} else if (pasteContent.getElems().size() == 1) {
				RSContentElem pasteElem = pasteContent.getElems().get(0);
				if (pasteElem.isGrid() || pasteElem.isPageBr() || pasteElem.isPar() || pasteElem.isChart()) {
					return pasteNormalContentInTable(pasteContent, report, place);
				}
				else if (pasteElem.isTable()) {
					return pasteTableInTableCross(pasteElem.asTable(), report, place);
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			} else {
				//vector of elems
				return pasteNormalContentInTable(pasteContent, report, place);
			}
		}


		private static NewManipResult pasteTableInTableCross(genrap.reportschema.document.RSTable pasteTable, ReportSchema report, RSTablePlace place) {
			return TablePaste.pasteTable(pasteTable, report, place, true);
		}


		/// <summary>
		/// Shared by both entries; the cross flag goes straight to TableManip.tablePaste along with
		/// the paste position.
		/// </summary>
		private static NewManipResult pasteTable(RSTable pasteTable, ReportSchema report, RSTablePlace place, bool cross) {
			RSReportContPtr tablePtr = place.getTablePtr().getContent();
			RSContent content = ReportManip.getContent(report, tablePtr);
			int tablePos = place.getTablePtr().getPos();
			int rowNum = place.getRow();
			int colNum = place.getCol();

			ContentManip contentManip = new ContentManip(content, tablePtr);
			TableManip tableManip = contentManip.getTableManip(place.getTablePtr().getPos());

			tableManip.tablePaste(rowNum, colNum, pasteTable, cross);
			RSTable rsTable1 = tableManip.getResult();
			contentManip.updateTable(tableManip);
			content = contentManip.getResult();

			return getResult(rsTable1, report, content, contentManip.getShape(), colNum, rowNum, tablePtr, tablePos);
		}


		/// <summary>
		/// Writes content back at context to produce the new report, then finds cell (row, col) in
		/// the edited table ta for the caret. The indices are the original paste position, so a
		/// paste at row 2, col 1 leaves the caret at the start of that cell.
		/// </summary>
		private static NewManipResult getResult(RSTable ta, ReportSchema report, RSContent content, genrap.manip.impl.types.ManipShape shape, int col, int row, RSReportContPtr context, int pos) {
			report = ReportManip.changeRSContent(report, context, content);

			// TableCellHelper.asCell turns the table's cell entry into the cell whose content
			// seeds the caret suffix.
			RSCaret caret = mkCaret(row, col, ta, context, pos, TableCellHelper.asCell(ta.getRows().get(row).getCells().get(col)).getCell().getContent());

			return ResultHelper.createWithCaret(report, shape, caret);
		}
	}
}
