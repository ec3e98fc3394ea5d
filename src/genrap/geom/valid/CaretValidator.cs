/*
 * Checks and repairs positions inside a report document against its object model: carets,
 * selections, places, and row, column and grid pointers. Each public static entry point wraps the
 * report data in a fresh Report. It then builds a private validator that holds that report and a
 * ValidErr made from the input flag, and dispatches to one private check. The Check family only
 * tests a pointer and passes each condition to err. The Validate family used by repairCaretPos
 * resets out-of-range indices, mostly to 0, and returns a rebuilt pointer. Both walk the same
 * path: report part (main content, header or footer), then nested content edges into grid or table
 * cells, then element, paragraph element and character position.
 */
namespace genrap.geom.valid {
	
	using System;
	
	/// <summary>
	/// Instances are created only by the static methods of this class, one per call, so no state
	/// carries from one call to the next.
	/// </summary>
	public class CaretValidator {
		
		private const bool VALID = true;
		
		/// <summary>
		/// Object model view of the report data; all top-content lookups and all walks through
		/// content start from it.
		/// </summary>
		private readonly genrap.geom.rdom.@base.Report report;
		
		/// <summary>
		/// Receives most of the conditions tested below; it is built from the caller's input flag.
		/// </summary>
		private readonly valid.ValidErr err;
		
		private CaretValidator(genrap.geom.rdom.@base.Report report, bool input) : 
				base() {
			this.report = report;
			err = new valid.ValidErr(input);
		}
		
		/// <summary>
		/// Checks both ends of the caret position against the document; neither end is changed.
		/// </summary>
		public static void  ensureValid(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos caret, bool input) {
			valid.CaretValidator validator = new genrap.geom.valid.CaretValidator(new genrap.geom.rdom.@base.Report(rd), input);
			validator.Check(caret);
		}

		/// <summary>
		/// Accepts any selection kind that CheckSel dispatches on: caret, grid, normal or table.
		/// </summary>
		public static void  ensureValidSel(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSSel sel, bool input) {
			genrap.geom.valid.CaretValidator validator = new genrap.geom.valid.CaretValidator(new genrap.geom.rdom.@base.Report(rd), input);
			validator.CheckSel(sel);
		}
		
		public static void  ensureValid(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSCaret caret, bool b) {
			genrap.geom.valid.CaretValidator validator = new genrap.geom.valid.CaretValidator(new genrap.geom.rdom.@base.Report(rd), false);
			validator.Check(caret);
		}
		
		/// <summary>
		/// Runs the same check as the CaretPos overload of ensureValid, with err built from false.
		/// </summary>
		public static void  validateCaretPos(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos caret) {
			genrap.geom.valid.CaretValidator validator = new genrap.geom.valid.CaretValidator(new genrap.geom.rdom.@base.Report(rd), false);
			validator.Check(caret);
		}
		
		/// <summary>
		/// The column index may equal the column count; see CheckColumnPtr.
		/// </summary>
		public static void  ensureValidColumnPtr(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.ColumnPtr ptr, bool input) {
			genrap.geom.valid.CaretValidator v = new genrap.geom.valid.CaretValidator(MkReport(rd), input);
			v.CheckColumnPtr(ptr);
		}
		
		/// <summary>
		/// The row index may equal the row count; see CheckRowPtr.
		/// </summary>
		public static void  ensureValidRowPtr(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.RowPtr ptr, bool input) {
			genrap.geom.valid.CaretValidator v = new genrap.geom.valid.CaretValidator(MkReport(rd), input);
			v.CheckRowPtr(ptr);
		}
		
		/// <summary>
		/// Only confirms that the pointer resolves to a grid element inside valid content.
		/// </summary>
		public static void  ensureValidGridPtr(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, bool input) {
			genrap.geom.valid.CaretValidator v = new genrap.geom.valid.CaretValidator(MkReport(rd), input);
			v.CheckGridPtr(gridPtr);
		}
		
		public static void  ensureValidPlace(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSPlace place, bool input) {
			genrap.geom.valid.CaretValidator v = new genrap.geom.valid.CaretValidator(MkReport(rd), input);
			v.CheckPlace(place);
		}
		
		/// <summary>
		/// Unlike a grid place passed to ensureValidPlace, the column here must be an existing
		/// column, not the boundary after the last one.
		/// </summary>
		public static void  ensureValidGridCol(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSGridPlace place, bool input) {
			genrap.geom.valid.CaretValidator v = new genrap.geom.valid.CaretValidator(MkReport(rd), input);
			v.CheckGridCol(place);
		}
		
		/// <summary>
		/// The node found is discarded; only the checks made while resolving it matter.
		/// </summary>
		private void  CheckGridPtr(genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr) {
			GetGridNode(gridPtr);
		}
		
		/// <summary>
		/// Resolves the content the pointer names, checks the element position, then requires a
		/// grid at that position.
		/// </summary>
		private genrap.geom.rdom.intf.RDOM.GridNode GetGridNode(genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr) {
			genrap.geom.rdom.intf.RDOM.ContentElemNode en = GetElemNode(gridPtr);
			err.ensure(en.isGrid(), "expected grid node");
			return en.asGrid();
		}
		
		/// <summary>
		/// Same resolution as GetGridNode, but requires a table element.
		/// </summary>
		private genrap.geom.rdom.intf.RDOM.TableNode GetTableNode(genrap.reportschema.selAndPtrs.RSContentElemPtr tablePtr) {
			genrap.geom.rdom.intf.RDOM.ContentElemNode en = GetElemNode(tablePtr);
			err.ensure(en.isTable(), "expected table node");
			return en.asTable();
		}
		
		/// <summary>
		/// The content is resolved through the full report pointer first, so a bad header, footer
		/// or cell edge is reported before the element position is checked.
		/// </summary>
		private genrap.geom.rdom.intf.RDOM.ContentElemNode GetElemNode(genrap.reportschema.selAndPtrs.RSContentElemPtr ptr) {
			genrap.geom.rdom.intf.RDOM.ContentNode cn = GetContent(ptr.getContent());
			err.ensure(Within(ptr.getPos(), cn.size()), "invalid elem pos");
			return cn.getElem(ptr.getPos());
		}
		
		/// <summary>
		/// Dispatches on the place kind in a fixed order; chart places pass without any test, and a
		/// place of no listed kind raises GeomErr.
		/// </summary>
		private void  CheckPlace(genrap.reportschema.selAndPtrs.RSPlace place) {
			if (place.isCaret()) {
				Check(place.asCaret());
				return ;
			}
			if (place.isGridPlace()) {
				CheckGridPlace(place.asGridPlace());
				return ;
			}
			if (place.isTableCross()) {
				CheckTableCrossPlace(place.asTableCross());
				return ;
			}
			if (place.isTableVLine()) {
				CheckTableVLinePlace(place.asTableVLine());
				return ;
			}
			if (place.isChart()) {
				CheckChartPlace(place.asChart());
				return ;
			}
			throw genrap.geom.common.GeomErr.errM(place);
		}
		
		private void  CheckGridPlace(genrap.reportschema.selAndPtrs.RSGridPlace gridPlace) {
			genrap.geom.rdom.intf.RDOM.GridNode gridNode = GetGridNode(gridPlace.getGridPtr());
			// Grid places lie on vertical lines, so a grid with 3 columns accepts column indices 0
			// to 3.
			CheckWithin(gridPlace.getCol(), gridNode.getNumCols() + 1, "invalid grid vline");
		}
		
		private void  CheckChartPlace(genrap.reportschema.selAndPtrs.RSChartPlace place) {
		}
		
		/// <summary>
		/// A vertical-line place may use column numCols, because lines surround the columns, but
		/// its row must be an existing row.
		/// </summary>
		private void  CheckTableVLinePlace(genrap.reportschema.selAndPtrs.RSTablePlace tablePlace) {
			genrap.geom.rdom.intf.RDOM.TableNode tableNode = GetTableNode(tablePlace.getTablePtr());
			CheckWithin(tablePlace.getCol(), tableNode.getNumCols() + 1, "invalid table vline col");
			CheckWithin(tablePlace.getRow(), tableNode.getNumRows(), "invalid table vline row");
		}
		
		/// <summary>
		/// A cross point lies on both a vertical and a horizontal line, so both indices may equal
		/// their counts; a table of 3 columns and 2 rows accepts columns 0..3 and rows 0..2.
		/// </summary>
		private void  CheckTableCrossPlace(genrap.reportschema.selAndPtrs.RSTablePlace tablePlace) {
			genrap.geom.rdom.intf.RDOM.TableNode tableNode = GetTableNode(tablePlace.getTablePtr());
			CheckWithin(tablePlace.getCol(), tableNode.getNumCols() + 1, "invalid table cross col");
			CheckWithin(tablePlace.getRow(), tableNode.getNumRows() + 1, "invalid table cross row");
		}
		
		/// <summary>
		/// Requires an existing column, 0..numCols-1, unlike CheckGridPlace.
		/// </summary>
		private void  CheckGridCol(genrap.reportschema.selAndPtrs.RSGridPlace gridPlace) {
			genrap.geom.rdom.intf.RDOM.GridNode gridNode = GetGridNode(gridPlace.getGridPtr());
			CheckWithin(gridPlace.getCol(), gridNode.getNumCols(), "invalid grid col");
		}
		
		private void  CheckWithin(int ix, int size, System.String msg) {
			err.ensure(Within(ix, size), msg);
		}
		
		private static genrap.geom.rdom.@base.Report MkReport(genrap.geom.intf.types.ReportWithData rd) {
			return new genrap.geom.rdom.@base.Report(rd);
		}
		
		/// <summary>
		/// Each end is checked on its own; the order of the two ends is not tested.
		/// </summary>
		private void  Check(genrap.geom.intf.types.CaretPos caret) {
			Check(caret.getBeg());
			Check(caret.getEnd());
		}
		
		/// <summary>
		/// A collapsed caret, where the beginning equals the end, is repaired once with isSel
		/// false, and the result is used for both ends so they stay equal. Otherwise each end is
		/// repaired separately with isSel true, which changes how GetValidPtr treats page header
		/// and page footer rows.
		/// </summary>
		private genrap.geom.intf.types.CaretPos Validate(genrap.geom.intf.types.CaretPos caret, int pagesCount, bool validatePageRefsOnly) {
			genrap.geom.intf.types.CaretPos val;
			if (caret.getBeg().eq(caret.getEnd())) {
				genrap.reportschema.selAndPtrs.RSCaret caretRes = Validate(caret.getBeg(), pagesCount, validatePageRefsOnly, false);
				val = genrap.geom.intf.types.CaretPos.create(caretRes, caretRes);
			}
			else {
				genrap.reportschema.selAndPtrs.RSCaret begCaret = Validate(caret.getBeg(), pagesCount, validatePageRefsOnly, true);
				genrap.reportschema.selAndPtrs.RSCaret endCaret = Validate(caret.getEnd(), pagesCount, validatePageRefsOnly, true);
				val = genrap.geom.intf.types.CaretPos.create(begCaret, endCaret);
			}
			return val;
		}
		
		/// <summary>
		/// Page references are repaired first because the structural pass looks up top content by
		/// the repaired header or footer kind. With validatePageRefsOnly set, only the page number
		/// can change.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaret Validate(genrap.reportschema.selAndPtrs.RSCaret caret, int pagesCount, bool validatePageRefsOnly, bool isSel) {
			caret = RepairCaretPageRefs(caret, pagesCount);
			if (!validatePageRefsOnly) {
				caret = Validate(caret, isSel);
			}
			return caret;
		}
		
		/// <summary>
		/// The schema's header settings decide whether a page number is moved off the first or the
		/// last page.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaret RepairCaretPageRefs(genrap.reportschema.selAndPtrs.RSCaret caret, int pagesCount) {
			genrap.reportschema.document.RSReportHeaders rsHeaders = report.getRoot().getRS().getHeaders();
			genrap.reportschema.selAndPtrs.ReportElemPtr kind = caret.getPrefix().getKind();
			genrap.reportschema.selAndPtrs.ReportElemPtr newKind = RepairCaretPageRefs(kind, rsHeaders, pagesCount);
			return SetNewCaretKind(caret, newKind);
		}
		
		private static genrap.reportschema.selAndPtrs.RSCaret SetNewCaretKind(genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.selAndPtrs.ReportElemPtr kind) {
			return caret.setPrefix(caret.getPrefix().setKind(kind));
		}
		
		/// <summary>
		/// Main content has no page reference and is returned unchanged. Headers and footers are
		/// rebuilt around a repaired HeadersPtr, and any other kind throws.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.ReportElemPtr RepairCaretPageRefs(genrap.reportschema.selAndPtrs.ReportElemPtr kind, genrap.reportschema.document.RSReportHeaders rs, int pagesCount) {
			if (kind.isMainContent()) {
				return kind;
			}
			genrap.reportschema.selAndPtrs.ReportElemPtr ret;
			if (kind.isFooter()) {
				genrap.reportschema.selAndPtrs.HeadersPtr headerPtr = RepairCaretPageRefs(kind.asFooter(), pagesCount, rs);
				ret = genrap.reportschema.selAndPtrs.ReportElemPtr.createFooter(headerPtr);
			}
			else {
				if (kind.isHeader()) {
					genrap.reportschema.selAndPtrs.HeadersPtr headerPtr = RepairCaretPageRefs(kind.asHeader(), pagesCount, rs);
					ret = genrap.reportschema.selAndPtrs.ReportElemPtr.createHeader(headerPtr);
				}
				else {
					throw ocean.common.Err.errM(kind);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Only normal headers carry a page number; first-page and last-page kinds are returned
		/// unchanged, and any other kind throws.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.HeadersPtr RepairCaretPageRefs(genrap.reportschema.selAndPtrs.HeadersPtr kind, int pagesCount, genrap.reportschema.document.RSReportHeaders rs) {
			if (kind.isNormal()) {
				int pageNo = kind.asNormal();
				int newPageNo = RepairPageRefs(pageNo, pagesCount, rs);
				return genrap.reportschema.selAndPtrs.HeadersPtr.createNormal(newPageNo);
			}
			if (kind.isFirstPage() || kind.isLastPage()) {
				return kind;
			}
			throw ocean.common.Err.errM(kind);
		}
		
		/// <summary>
		/// A dedicated first-page or last-page header or footer exists when tryGetFirst or
		/// tryGetLast returns a non-null value.
		/// </summary>
		private static int RepairPageRefs(int pageNo, int pagesCount, genrap.reportschema.document.RSReportHeaders rs) {
			bool hasFirstPageHF = rs.tryGetFirst() != null;
			bool hasLastPageHF = rs.tryGetLast() != null;
			int newPageNo = RepairPageRefs(pageNo, pagesCount, hasFirstPageHF, hasLastPageHF);
			return newPageNo;
		}
		
		/// <summary>
		/// Clamps a normal page number to the last page, then moves it off a page that has its own
		/// header or footer. Example: with 5 pages, page 7 and a last-page header, 7 becomes 4,
		/// which is the last page, so it moves to 1. With a first-page header, page 0 of 3 pages
		/// moves to 1. A negative page number is not raised.
		/// </summary>
		private static int RepairPageRefs(int pageNo, int pagesCount, bool hasFirstPageHF, bool hasLastPageHF) {
			// With pagesCount 0 this is -1, so any non-negative page number becomes -1.
			int lastPageNo = pagesCount - 1;
			if (pageNo > lastPageNo) {
				pageNo = lastPageNo;
			}
			// The last-page rule is tested only when this first-page rule does not apply. So page
			// 0 of a single page stays 0 even when both kinds exist.
			if (hasFirstPageHF && pageNo == 0) {
				if (pagesCount > 1) {
					pageNo = 1;
				}
			}
			else {
				// With 2 pages the only other page is 0; with more pages page 1 is used. With a
				// single page lastPageNo is 0 and the number stays 0.
				if (hasLastPageHF && pageNo == lastPageNo) {
					if (pagesCount == 2) {
						pageNo = 0;
					}
					else {
						if (pagesCount > 2) {
							pageNo = 1;
						}
					}
				}
			}
			return pageNo;
		}
		
		/// <summary>
		/// Resolves the report part and the content edges of the prefix, then checks the suffix
		/// inside the content reached.
		/// </summary>
		private void  Check(genrap.reportschema.selAndPtrs.RSCaret caret) {
			genrap.geom.rdom.intf.RDOM.ContentNode cn = GetContent(caret.getPrefix());
			Check(cn, caret.getSufix());
		}
		
		/// <summary>
		/// Builds the leftmost caret in a piece of content. Empty content gets an empty-content
		/// pointer; otherwise the caret goes to position 0 with the left pointer of the first
		/// element.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaretPtr GetLeftCaretPtr(genrap.reportschema.document.RSContent begCont) {
			if (begCont.getElems().size() == 0) {
				return genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true);
			}
			return genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(0, MakeLeftCaretElem(begCont.getElems().get(0))));
		}
		
		/// <summary>
		/// Only paragraphs take a caret inside them; grids, page breaks, tables and charts put the
		/// caret after the element, and any other element kind raises GeomErr.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaretElemPtr MakeLeftCaretElem(genrap.reportschema.document.RSContentElem elem) {
			if (elem.isGrid()) {
				return genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
			}
			if (elem.isPageBr()) {
				return genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
			}
			if (elem.isPar()) {
				return genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(MakeLeftPar(elem.asPar()));
			}
			if (elem.isTable()) {
				return genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
			}
			if (elem.isChart()) {
				return genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
			}
			throw genrap.geom.common.GeomErr.err();
		}
		
		/// <summary>
		/// An empty paragraph gets the paragraph-end pointer. Otherwise the caret goes before the
		/// first paragraph element: at character 0 for text, or on the left side for the other
		/// listed kinds. Any other kind raises GeomErr.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaretParPtr MakeLeftPar(genrap.reportschema.document.RSPar par) {
			if (par.getElems().size() == 0) {
				return genrap.reportschema.selAndPtrs.RSCaretParPtr.createParEnd();
			}
			genrap.reportschema.document.RSParElem parElem = par.getElems().get(0);
			genrap.reportschema.selAndPtrs.RSParElemPtr ptr = null;
			genrap.reportschema.document.RSParElemKind kind = parElem.getKind();
			if (kind.isBr()
					|| kind.isExpr()
					|| kind.isHTab()
					|| kind.isImage()
					|| kind.isNbsp()
					|| kind.isAnchor()
					|| kind.isBarcode()) {
				ptr = genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createLeft());
			}
			else {
				if (kind.isText()) {
					ptr = genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(genrap.reportschema.selAndPtrs.RSParTextPtr.create(0, genrap.reportschema.selAndPtrs.Side.createLeft()));
				}
				else {
					throw genrap.geom.common.GeomErr.err();
				}
			}
			return genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(0, ptr));
		}
		
		/// <summary>
		/// Tells whether a repair kept the caret in the same cell row. Two grid edges match when
		/// GridRowHelper maps their rows to the same integer, so a column reset alone counts as
		/// unchanged. Two table edges always match, and a grid edge never matches a table edge.
		/// </summary>
		private bool CmpElemEdges(genrap.reportschema.selAndPtrs.RSContentElemEdge edge1, genrap.reportschema.selAndPtrs.RSContentElemEdge edge2) {
			if (edge1.isGrid() || edge2.isGrid()) {
				if (edge1.isGrid() && edge2.isGrid()) {
					return genrap.geom.common.GridRowHelper.asInt(edge1.asGrid().getRow()) == genrap.geom.common.GridRowHelper.asInt(edge2.asGrid().getRow());
				}
				return false;
			}
			if (edge1.isTable() || edge2.isTable()) {
				if (edge1.isTable() && edge2.isTable()) {
					return true;
				}
				return false;
			}
			throw genrap.geom.common.GeomErr.err();
		}
		
		/// <summary>
		/// Walks the content edges of the prefix from the top content of its report part and
		/// repairs each step. An out-of-range element position becomes 0, and the cell edge goes
		/// through GetValidPtr. If the repaired edge lands in another grid row, the caret moves to
		/// the leftmost place in the reached cell and the old suffix is dropped. Otherwise the
		/// repaired prefix is kept and the suffix is repaired inside the final content.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaret Validate(genrap.reportschema.selAndPtrs.RSCaret caret, bool isSel) {
			genrap.reportschema.selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
			genrap.reportschema.selAndPtrs.ReportElemPtr kind = prefix.getKind();
			genrap.reportschema.selAndPtrs.RSContentPtr pattern = prefix.getPtr();
			// When the report part has no top content, the edges are left unchanged; GetContent
			// below then requires top content to exist.
			genrap.geom.rdom.intf.RDOM.ContentNode top = report.tryGetTopContent(kind);
			if (top != null) {
				for (int i = 0; i < pattern.size(); i++) {
					genrap.reportschema.selAndPtrs.RSContentEdge edge = pattern.get(i);
					int pos = edge.getPos();
					if (!Within(pos, top.size())) {
						pos = 0;
						edge = edge.setPos(pos);
					}
					genrap.geom.rdom.intf.RDOM.ContentElemNode node = top.getElem(pos);
					genrap.reportschema.selAndPtrs.RSContentElemEdge origElemEdge = edge.getElemEdge();
					genrap.reportschema.selAndPtrs.RSContentElemEdge validElemEdge = GetValidPtr(node, origElemEdge, isSel);
					edge = edge.setElemEdge(validElemEdge);
					pattern = pattern.put(i, edge);
					// Descends into the cell so that the next edge is checked against that cell's
					// content.
					top = GetContent(top, edge);
					if (!CmpElemEdges(origElemEdge, validElemEdge)) {
						genrap.reportschema.selAndPtrs.RSContentPtr newContentPtrs = genrap.reportschema.selAndPtrs.RSContentPtr.EMPTY;
						// Copies repaired edges 0 through i only; deeper edges no longer apply
						// once the row has changed.
						for (int j = 0; j <= i; j++) {
							newContentPtrs = newContentPtrs.add(pattern.get(j));
						}
						genrap.reportschema.selAndPtrs.RSCaretPtr ptr = GetLeftCaretPtr(top.getRS());
						genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix = prefix.setPtr(newContentPtrs);
						return genrap.reportschema.selAndPtrs.RSCaret.create(newPrefix, ptr);
					}
				}
			}
			genrap.reportschema.selAndPtrs.RSReportContPtr newRepPtr = prefix.setPtr(pattern);
			caret = caret.setPrefix(newRepPtr);
			genrap.geom.rdom.intf.RDOM.ContentNode newTop = GetContent(newRepPtr);
			genrap.reportschema.selAndPtrs.RSCaretPtr sufix = Validate(newTop, caret.getSufix());
			caret = caret.setSufix(sufix);
			return caret;
		}
		
		/// <summary>
		/// An empty-content caret is allowed only in content with no elements; an inside caret goes
		/// on to the element check, and other kinds throw.
		/// </summary>
		private void  Check(genrap.geom.rdom.intf.RDOM.ContentNode content, genrap.reportschema.selAndPtrs.RSCaretPtr ptr) {
			if (ptr.isEmptyContent()) {
				err.ensure(content.size() == 0, "invalid non empty content");
			}
			else {
				if (ptr.isInside()) {
					Check(content, ptr.asInside().getPos(), ptr.asInside().getElemPtr());
				}
				else {
					throw ocean.common.Err.errM(ptr);
				}
			}
		}
		
		/// <summary>
		/// Repair counterpart of the check above; the empty-content case is still only tested, not
		/// changed.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaretPtr Validate(genrap.geom.rdom.intf.RDOM.ContentNode content, genrap.reportschema.selAndPtrs.RSCaretPtr ptr) {
			if (ptr.isEmptyContent()) {
				err.ensure(content.size() == 0, "invalid non empty content");
				return ptr;
			}
			if (ptr.isInside()) {
				genrap.reportschema.selAndPtrs.RSCaretInsidePtr elemPtr = ptr.asInside();
				elemPtr = Validate(content, elemPtr);
				return genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(elemPtr);
			}
			throw ocean.common.Err.errM(ptr);
		}
		
		/// <summary>
		/// Before and after carets need only a position in range; a paragraph caret also needs a
		/// paragraph node at that position and is checked inside it.
		/// </summary>
		private void  Check(genrap.geom.rdom.intf.RDOM.ContentNode content, int pos, genrap.reportschema.selAndPtrs.RSCaretElemPtr ptr) {
			if (ptr.isBeforeElem()) {
				err.ensure(Within(pos, content.size()), "invalid before elem pos");
				return ;
			}
			if (ptr.isAfterElem()) {
				err.ensure(Within(pos, content.size()), "invalid content elem pos");
				return ;
			}
			if (ptr.isPar()) {
				err.ensure(Within(pos, content.size()), "invalid content elem pos");
				genrap.geom.rdom.intf.RDOM.ContentElemNode node = content.getElem(pos);
				err.ensure(node.isPar(), "expected par node");
				Check(node.asPar(), ptr.asPar());
				return ;
			}
			throw ocean.common.Err.errM(ptr);
		}
		
		/// <summary>
		/// An out-of-range position becomes 0 before the element pointer is examined, so an
		/// out-of-range paragraph caret is repaired against the first element. Before and after
		/// carets need nothing more.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaretInsidePtr Validate(genrap.geom.rdom.intf.RDOM.ContentNode content, genrap.reportschema.selAndPtrs.RSCaretInsidePtr ins) {
			int pos = ins.getPos();
			if (!Within(pos, content.size())) {
				pos = 0;
				ins = ins.setPos(0);
			}
			genrap.reportschema.selAndPtrs.RSCaretElemPtr ptr = ins.getElemPtr();
			if (ptr.isBeforeElem()) {
				return ins;
			}
			if (ptr.isAfterElem()) {
				return ins;
			}
			if (ptr.isPar()) {
				genrap.geom.rdom.intf.RDOM.ContentElemNode node = content.getElem(pos);
				err.ensure(node.isPar(), "expected par node");
				genrap.reportschema.selAndPtrs.RSCaretParPtr newPtr = Validate(node.asPar(), ptr.asPar());
				ins = ins.setElemPtr(genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(newPtr));
				return ins;
			}
			throw ocean.common.Err.errM(ptr);
		}
		
		/// <summary>
		/// The paragraph end needs no index; an inside pointer is checked at its element position,
		/// and other kinds throw.
		/// </summary>
		private void  Check(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.reportschema.selAndPtrs.RSCaretParPtr ptr) {
			if (ptr.isParEnd()) {
				return ;
			}
			if (ptr.isInside()) {
				genrap.reportschema.selAndPtrs.RSCaretElemPar elemPtr = ptr.asInside();
				Check(node, elemPtr.getParPos(), elemPtr.getParElemPtr());
			}
			else {
				throw ocean.common.Err.errM(ptr);
			}
		}
		
		/// <summary>
		/// Repair counterpart of the paragraph check; the paragraph end is returned unchanged.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaretParPtr Validate(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.reportschema.selAndPtrs.RSCaretParPtr ptr) {
			if (ptr.isParEnd()) {
				return ptr;
			}
			if (ptr.isInside()) {
				genrap.reportschema.selAndPtrs.RSCaretElemPar elemPtr = ptr.asInside();
				elemPtr = Validate(node, elemPtr);
				ptr = genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(elemPtr);
			}
			else {
				throw ocean.common.Err.errM(ptr);
			}
			return ptr;
		}
		
		/// <summary>
		/// The element position must fall within the paragraph before the element itself is
		/// checked.
		/// </summary>
		private void  Check(genrap.geom.rdom.intf.RDOM.ParNode node, int parPos, genrap.reportschema.selAndPtrs.RSParElemPtr ptr) {
			err.ensure(Within(parPos, node.size()), "invalid parPos");
			Check(node.getElem(parPos), ptr);
		}
		
		/// <summary>
		/// An out-of-range element position becomes 0, and the pointer inside that element is then
		/// repaired.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSCaretElemPar Validate(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.reportschema.selAndPtrs.RSCaretElemPar elemPtr) {
			int parPos = elemPtr.getParPos();
			genrap.reportschema.selAndPtrs.RSParElemPtr parElemPtr = elemPtr.getParElemPtr();
			if (!Within(parPos, node.size())) {
				parPos = 0;
				elemPtr = elemPtr.setParPos(0);
			}
			parElemPtr = Validate(node.getElem(parPos), parElemPtr);
			elemPtr = elemPtr.setParElemPtr(parElemPtr);
			return elemPtr;
		}
		
		/// <summary>
		/// A character position needs a text node, measured by its text, or an expression node,
		/// measured by its variable text. The position must be below that length, so an empty text
		/// accepts none. An other-element pointer is refused on text and nbsp nodes and accepted on
		/// the remaining listed kinds; unknown kinds throw.
		/// </summary>
		private void  Check(genrap.geom.rdom.intf.RDOM.ParElemNode node, genrap.reportschema.selAndPtrs.RSParElemPtr ptr) {
			genrap.reportschema.document.RSParElemKind kind = node.getRS().getKind();
			if (ptr.isTextPos()) {
				int charpos = ptr.asTextPos().getCharPos();
				if (kind.isText()) {
					err.ensure(Within(charpos, GetTextLength(node)), "invalid charPos");
					return ;
				}
				if (kind.isExpr()) {
					err.ensure(Within(charpos, GetVarTextLength(node)), "invalid charPos in var node");
					return ;
				}
				if (kind.isBr()
						|| kind.isHTab()
						|| kind.isNbsp()
						|| kind.isImage()
						|| kind.isAnchor()
						|| kind.isBarcode()) {
					err.err("expected text or var node");
					return ;
				}
				throw ocean.common.Err.errM(kind);
			}
			if (ptr.isOther()) {
				if (kind.isText()
						|| kind.isNbsp()) {
					err.err("expected br, pagebr, hTab or var node");
				}
				else {
					if (kind.isBr()
							|| kind.isExpr()
							|| kind.isImage()
							|| kind.isHTab()
							|| kind.isAnchor()
							|| kind.isBarcode()) {
					}
					else {
						throw ocean.common.Err.errM(kind);
					}
				}
				return ;
			}
			throw genrap.geom.common.GeomErr.errM(ptr);
		}
		
		/// <summary>
		/// Resets a character position outside 0..length-1 to 0, using length 0 for nodes that are
		/// neither text nor expression; for example, charPos 9 in a 5-character text becomes 0. A
		/// wrong node kind is still passed to err, and other-element pointers are only checked.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSParElemPtr Validate(genrap.geom.rdom.intf.RDOM.ParElemNode node, genrap.reportschema.selAndPtrs.RSParElemPtr ptr) {
			genrap.reportschema.document.RSParElemKind kind = node.getRS().getKind();
			if (ptr.isTextPos()) {
				int textOrVarLen = 0;
				int charpos = ptr.asTextPos().getCharPos();
				if (kind.isText()) {
					textOrVarLen = GetTextLength(node);
				}
				else {
					if (kind.isExpr()) {
						textOrVarLen = GetVarTextLength(node);
					}
					else {
						if (kind.isBr()
								|| kind.isHTab()
								|| kind.isNbsp()
								|| kind.isImage()
								|| kind.isAnchor()
								|| kind.isBarcode()) {
							err.err("expected text or var node");
						}
						else {
							throw ocean.common.Err.errM(kind);
						}
					}
				}
				if (!Within(charpos, textOrVarLen)) {
					ptr = genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(ptr.asTextPos().setCharPos(0));
				}
			}
			else {
				if (ptr.isOther()) {
					if (kind.isText()
							|| kind.isNbsp()) {
						err.err("expected br, pagebr, hTab or var node");
					}
					else {
						if (kind.isBr()
								|| kind.isExpr()
								|| kind.isImage()
								|| kind.isHTab()
								|| kind.isAnchor()
								|| kind.isBarcode()) {
						}
						else {
							throw ocean.common.Err.errM(kind);
						}
					}
				}
				else {
					throw ocean.common.Err.errM(ptr);
				}
			}
			return ptr;
		}
		
		/// <summary>
		/// Follows the report part, then each content edge in turn; Err.ensure requires the report
		/// part to have top content.
		/// </summary>
		private genrap.geom.rdom.intf.RDOM.ContentNode GetContent(genrap.reportschema.selAndPtrs.RSReportContPtr repPtr) {
			genrap.geom.rdom.intf.RDOM.ContentNode top = report.tryGetTopContent(repPtr.getKind());
			ocean.common.Err.ensure(top != null);
			genrap.reportschema.selAndPtrs.RSContentPtr ptr = repPtr.getPtr();
			for (int i = 0; i < ptr.size(); i++) {
				top = GetContent(top, ptr.get(i));
			}
			return top;
		}
		
		private genrap.geom.rdom.intf.RDOM.ContentNode GetContent(genrap.geom.rdom.intf.RDOM.ContentNode cn, genrap.reportschema.selAndPtrs.RSContentEdge edge) {
			int pos = edge.getPos();
			// The element position must fall within the current content before the edge descends
			// into that element.
			err.ensure(Within(pos, cn.size()), "invalid edge pos");
			return GetContent(cn.getElem(pos), edge.getElemEdge());
		}
		
		/// <summary>
		/// A grid edge picks a cell by column and iteration row; a table edge picks one by column
		/// and row, and that cell must exist. Grid rows are passed on here without a bound check.
		/// </summary>
		private genrap.geom.rdom.intf.RDOM.ContentNode GetContent(genrap.geom.rdom.intf.RDOM.ContentElemNode node, genrap.reportschema.selAndPtrs.RSContentElemEdge edge) {
			genrap.geom.rdom.intf.RDOM.ContentNode res;
			if (edge.isGrid()) {
				err.ensure(node.isGrid(), "expected grid node");
				int col = edge.asGrid().getCol();
				genrap.reportschema.selAndPtrs.RSIterEdge row = edge.asGrid().getRow();
				genrap.geom.rdom.intf.RDOM.GridNode gridNode = node.asGrid();
				int numCols = gridNode.getNumCols();
				err.ensure(Within(col, numCols), "invalid grid col");
				res = gridNode.getCell(col, row);
			}
			else {
				if (edge.isTable()) {
					err.ensure(node.isTable(), "expected table node");
					int col = edge.asTable().getCol();
					int row = edge.asTable().getRow();
					genrap.geom.rdom.intf.RDOM.TableNode tableNode = node.asTable();
					err.ensure(Within(col, tableNode.getNumCols()), "invalid table col");
					err.ensure(Within(row, tableNode.getNumRows()), "invalid table row");
					genrap.geom.rdom.intf.RDOM.ContentNode cn = tableNode.tryGetCell(col, row);
					genrap.geom.common.GeomErr.ensure(cn != null);
					res = cn;
				}
				else {
					throw genrap.geom.common.GeomErr.err();
				}
			}
			return res;
		}
		
		/// <summary>
		/// Repairs one cell edge against the grid or table it enters. Grid columns outside the grid
		/// become 0, and detail rows out of range become detail 0. Header and footer rows are
		/// always rebuilt, to header 0 or footer numRows-1 when the grid has one, else to detail 0.
		/// Page header and page footer indices may run from 0 to numRows. Table columns and rows
		/// out of range become 0.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSContentElemEdge GetValidPtr(genrap.geom.rdom.intf.RDOM.ContentElemNode node, genrap.reportschema.selAndPtrs.RSContentElemEdge edge, bool isSel) {
			if (edge.isGrid()) {
				err.ensure(node.isGrid(), "expected grid node");
				genrap.geom.rdom.intf.RDOM.GridNode gridNode = node.asGrid();
				int col = edge.asGrid().getCol();
				int numCols = gridNode.getNumCols();
				if (!Within(col, numCols)) {
					col = 0;
					edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setCol(col));
					if (!edge.isGrid()) {
						throw genrap.geom.common.GeomErr.err();
					}
				}
				genrap.reportschema.selAndPtrs.RSIterEdge row = edge.asGrid().getRow();
				int numRows = gridNode.getNumRows();
				if (row.isDetail()) {
					int i = row.asDetail();
					if (!Within(i, numRows)) {
						row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
						edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
					}
				}
				else {
					if (row.isFooter()) {
						if (gridNode.hasFooter()) {
							row = genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(numRows - 1);
						}
						else {
							row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
						}
						edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
					}
					else {
						if (row.isPageFooter()) {
							int i = row.asPageFooter();
							// An index outside 0..numRows moves to page footer numRows-1 when
							// hasPageFooter(true) holds, else to detail 0; with numRows 4, index 6
							// becomes page footer 3.
							if (!Within(i, numRows + 1)) {
								if (gridNode.hasPageFooter(true)) {
									row = genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(numRows - 1);
								}
								else {
									row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
								}
								edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
							}
							else {
								// For a single caret, page footer index numRows-1 moves when
								// hasPageFooter(true) is false. It goes to the footer if the grid
								// has one, else to the last detail row; with numRows 4 and index
								// 3, a grid with no footer gives detail 3.
								if (!isSel && i == numRows - 1) {
									if (!gridNode.hasPageFooter(true)) {
										if (gridNode.hasFooter()) {
											row = genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(numRows - 1);
										}
										else {
											row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(numRows - 1);
										}
										edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
									}
								}
							}
						}
						else {
							if (row.isHeader()) {
								if (gridNode.hasHeader()) {
									row = genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0);
								}
								else {
									row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
								}
								edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
							}
							else {
								if (row.isPageHeader()) {
									int i = row.asPageHeader();
									// An index outside 0..numRows moves to page header 0 when
									// hasPageHeader(true) holds, else to detail 0.
									if (!Within(i, numRows + 1)) {
										if (gridNode.hasPageHeader(true)) {
											row = genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(0);
										}
										else {
											row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
										}
										edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
									}
									else {
										// Mirrors the page footer rule: for a single caret at page
										// header 0 when hasPageHeader(true) is false, the row
										// moves to header 0 or detail 0.
										if (!isSel && i == 0) {
											if (!gridNode.hasPageHeader(true)) {
												if (gridNode.hasHeader()) {
													row = genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0);
												}
												else {
													row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
												}
												edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge.asGrid().setRow(row));
											}
										}
									}
								}
								else {
									throw ocean.common.Err.errM(edge);
								}
							}
						}
					}
				}
			}
			else {
				if (edge.isTable()) {
					err.ensure(node.isTable(), "expected table node");
					int col = edge.asTable().getCol();
					int row = edge.asTable().getRow();
					genrap.geom.rdom.intf.RDOM.TableNode tableNode = node.asTable();
					err.ensure(Within(col, tableNode.getNumCols()), "invalid table col");
					if (!Within(col, tableNode.getNumCols())) {
						col = 0;
						edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createTable(edge.asTable().setCol(col));
						if (!edge.isTable()) {
							throw genrap.geom.common.GeomErr.err();
						}
					}
					if (!Within(row, tableNode.getNumRows())) {
						row = 0;
						edge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createTable(edge.asTable().setRow(row));
					}
				}
				else {
					throw ocean.common.Err.errM(edge);
				}
			}
			return edge;
		}
		
		/// <summary>
		/// True for 0 &lt;= ix &lt; size, so a size of 0 or less accepts no index. Callers pass a
		/// count plus one to also accept the boundary index after the last item.
		/// </summary>
		private bool Within(int ix, int size) {
			return !(ix < 0 || ix >= size);
		}
		
		/// <summary>
		/// The element at the content position must be a grid or a table. The column may equal the
		/// column count, so 3 columns accept 0..3.
		/// </summary>
		private void  CheckColumnPtr(genrap.geom.intf.types.ColumnPtr ptr) {
			genrap.geom.rdom.intf.RDOM.ContentNode cont = GetContent(ptr.getContentPtr());
			genrap.geom.rdom.intf.RDOM.ContentElemNode en = cont.getElem(ptr.getContentPos());
			err.ensure(en.isGrid() || en.isTable(), "expected grid or table node");
			if (en.isGrid()) {
				err.ensure(Within(ptr.getColumn(), en.asGrid().getNumCols() + 1), "invalid column in grid");
				return ;
			}
			if (en.isTable()) {
				err.ensure(Within(ptr.getColumn(), en.asTable().getNumCols() + 1), "invalid column in table");
			}
		}
		
		/// <summary>
		/// The element at the content position must be a grid or a table. The row may equal the row
		/// count, so 2 rows accept 0..2.
		/// </summary>
		private void  CheckRowPtr(genrap.geom.intf.types.RowPtr ptr) {
			genrap.geom.rdom.intf.RDOM.ContentNode cont = GetContent(ptr.getContentPtr());
			genrap.geom.rdom.intf.RDOM.ContentElemNode en = cont.getElem(ptr.getContentPos());
			err.ensure(en.isGrid() || en.isTable(), "expected grid or table node");
			if (en.isGrid()) {
				err.ensure(Within(ptr.getRow(), en.asGrid().getNumRows() + 1), "invalid row in grid");
				return ;
			}
			if (en.isTable()) {
				err.ensure(Within(ptr.getRow(), en.asTable().getNumRows() + 1), "invalid row in table");
			}
		}
		
		/// <summary>
		/// Dispatches on the selection kind; any other kind throws.
		/// </summary>
		private void  CheckSel(genrap.reportschema.selAndPtrs.RSSel sel) {
			if (sel.isCaret()) {
				Check(sel.asCaret());
				return ;
			}
			if (sel.isGrid()) {
				CheckGridSel(sel.asGrid());
				return ;
			}
			if (sel.isNormal()) {
				CheckNormalSel(sel.asNormal());
				return ;
			}
			if (sel.isTable()) {
				CheckTableSel(sel.asTable());
				return ;
			}
			throw ocean.common.Err.err();
		}
		
		/// <summary>
		/// Both ends must lie within the context content and in order; ends at the same position
		/// must then name the same element kind.
		/// </summary>
		private void  CheckNormalSel(genrap.reportschema.selAndPtrs.RSNormalSel sel) {
			genrap.geom.rdom.intf.RDOM.ContentNode cn = GetContent(sel.getContext());
			genrap.reportschema.document.RSSelPtr begin = sel.getBegin();
			genrap.reportschema.document.RSSelPtr end = sel.getEnd();
			CheckNormalSel(cn, begin);
			CheckNormalSel(cn, end);
			CheckNormalOrder(begin, end);
			CheckNormalProper(begin, end);
		}
		
		private void  CheckNormalProper(genrap.reportschema.document.RSSelPtr begin, genrap.reportschema.document.RSSelPtr end) {
			if (begin.getPos() == end.getPos()) {
				CheckNormalProperForEqualPos(begin.getElemPtr(), end.getElemPtr());
			}
		}
		
		/// <summary>
		/// At one position both pointers must name the same element kind. For rows, it refuses only
		/// grid rows, whose message points to a grid selection.
		/// </summary>
		private void  CheckNormalProperForEqualPos(genrap.reportschema.document.RSSelElemPtr beginPtr, genrap.reportschema.document.RSSelElemPtr endPtr) {
			if (beginPtr.isChart()) {
				err.ensure(endPtr.isChart(), "ptr on equal pos should point equal elem");
				return ;
			}
			if (beginPtr.isPar()) {
				err.ensure(endPtr.isPar(), "ptr on equal pos should point equal elem");
				return ;
			}
			if (beginPtr.isPageBr()) {
				err.ensure(endPtr.isPageBr(), "ptr on equal pos should point equal elem");
				return ;
			}
			if (beginPtr.isGridRow()
					|| beginPtr.isTableRow()) {
				err.ensure(!beginPtr.isGridRow(), "grid sel expected");
				return ;
			}
			throw ocean.common.Err.errM(beginPtr);
		}
		
		/// <summary>
		/// Positions must not decrease; at equal positions the element pointers are compared.
		/// </summary>
		private void  CheckNormalOrder(genrap.reportschema.document.RSSelPtr ptr1, genrap.reportschema.document.RSSelPtr ptr2) {
			err.ensure(ptr1.getPos() <= ptr2.getPos(), "pos1 > pos2 in normal sel");
			if (ptr1.getPos() == ptr2.getPos()) {
				CheckNormalOrder(ptr1.getElemPtr(), ptr2.getElemPtr());
			}
		}
		
		/// <summary>
		/// Orders only pairs of the same kind: grid rows, paragraph pointers and table rows. Mixed
		/// kinds, page breaks and charts pass.
		/// </summary>
		private void  CheckNormalOrder(genrap.reportschema.document.RSSelElemPtr ptr1, genrap.reportschema.document.RSSelElemPtr ptr2) {
			if (ptr1.isGridRow()) {
				if (ptr2.isGridRow()) {
					CheckNormalOrder(ptr1.asGridRow(), ptr2.asGridRow());
				}
				return ;
			}
			if (ptr1.isPar()) {
				if (ptr2.isPar()) {
					CheckNormalOrder(ptr1.asPar(), ptr2.asPar());
				}
				return ;
			}
			if (ptr1.isTableRow()) {
				if (ptr2.isTableRow()) {
					CheckNormalOrder(ptr1.asTableRow(), ptr2.asTableRow());
				}
				return ;
			}
			if (ptr1.isPageBr()
					|| ptr1.isChart()) {
				return ;
			}
			throw ocean.common.Err.errM(ptr1);
		}
		
		/// <summary>
		/// Compares element positions within the paragraph, with the paragraph end ranked last. At
		/// equal positions, only two text pointers are compared further, by character; a text
		/// pointer paired with another kind throws.
		/// </summary>
		private void  CheckNormalOrder(genrap.reportschema.document.RSSelParPtr ptr1, genrap.reportschema.document.RSSelParPtr ptr2) {
			int parPos1 = GetParPos(ptr1);
			int parPos2 = GetParPos(ptr2);
			err.ensure(parPos1 <= parPos2, "parPos1 > parPos2 in normal sel");
			if (parPos1 == parPos2) {
				if (ptr1.isParEnd()) {
					return ;
				}
				if (ptr1.isOtherElem()) {
					return ;
				}
				if (ptr1.isTextElem()) {
					if (ptr2.isTextElem()) {
						CheckNormalOrder(ptr1.asTextElem(), ptr2.asTextElem());
					}
					else {
						throw ocean.common.Err.err();
					}
					return ;
				}
				throw ocean.common.Err.errM(ptr1);
			}
		}
		
		private void  CheckNormalOrder(genrap.reportschema.document.RSSelTextPtr ptr1, genrap.reportschema.document.RSSelTextPtr ptr2) {
			err.ensure(ptr1.getCharPos() <= ptr2.getCharPos(), "charPos1 > charPos2 in normal sel");
		}
		
		/// <summary>
		/// The paragraph end maps to Int32.MaxValue so that it sorts after every element position.
		/// </summary>
		private int GetParPos(genrap.reportschema.document.RSSelParPtr ptr) {
			if (ptr.isOtherElem()) {
				return ptr.asOtherElem();
			}
			if (ptr.isTextElem()) {
				return ptr.asTextElem().getParElemPos();
			}
			if (ptr.isParEnd()) {
				return System.Int32.MaxValue;
			}
			throw genrap.geom.common.GeomErr.err();
		}
		
		private void  CheckNormalOrder(int row1, int row2) {
			err.ensure(row1 <= row2, "row1 > row2 in normal sel");
		}
		
		private void  CheckNormalOrder(genrap.reportschema.document.RSIterRow row1, genrap.reportschema.document.RSIterRow row2) {
			err.ensure(genrap.geom.common.GridRowHelper.isBeforeOrEqual(row1, row2), "row1 > row2 in normal sel");
		}
		
		/// <summary>
		/// The position must fall within the context content; the element found there is then
		/// matched against the pointer.
		/// </summary>
		private void  CheckNormalSel(genrap.geom.rdom.intf.RDOM.ContentNode node, genrap.reportschema.document.RSSelPtr ptr) {
			err.ensure(Within(ptr.getPos(), node.size()), "pos out of range in normal sel");
			CheckNormalSel(node.getElem(ptr.getPos()), ptr.getElemPtr());
		}
		
		/// <summary>
		/// The element kind named by the pointer must match the node at that position.
		/// </summary>
		private void  CheckNormalSel(genrap.geom.rdom.intf.RDOM.ContentElemNode node, genrap.reportschema.document.RSSelElemPtr ptr) {
			if (ptr.isGridRow()) {
				err.ensure(node.isGrid(), "grid node expected");
				CheckNormalSel(node.asGrid(), ptr.asGridRow());
				return ;
			}
			if (ptr.isPar()) {
				err.ensure(node.isPar(), "par node expected");
				CheckNormalSel(node.asPar(), ptr.asPar());
				return ;
			}
			if (ptr.isTableRow()) {
				err.ensure(node.isTable(), "table node expected");
				CheckNormalSel(node.asTable(), ptr.asTableRow());
				return ;
			}
			if (ptr.isPageBr()) {
				err.ensure(node.isPageBr(), "pageBr node expected");
				return ;
			}
			if (ptr.isChart()) {
				err.ensure(node.isChart(), "chart node expected");
				return ;
			}
			throw ocean.common.Err.errM(ptr);
		}
		
		/// <summary>
		/// Detail rows always pass; every other row kind needs the grid to have that header or
		/// footer.
		/// </summary>
		private void  CheckNormalSel(genrap.geom.rdom.intf.RDOM.GridNode node, genrap.reportschema.document.RSIterRow row) {
			if (row.isDetail()) {
				return ;
			}
			if (row.isHeader()) {
				err.ensure(node.hasHeader(), "no header in grid in normal sel");
				return ;
			}
			if (row.isFooter()) {
				err.ensure(node.hasFooter(), "no footer in grid in normal sel");
				return ;
			}
			if (row.isPageHeader()) {
				err.ensure(node.hasPageHeader(false), "no page header in grid in normal sel");
				return ;
			}
			if (row.isPageFooter()) {
				err.ensure(node.hasPageFooter(false), "no page footer in grid in normal sel");
				return ;
			}
			throw genrap.geom.common.GeomErr.errM(row);
		}
		
		/// <summary>
		/// An other-element pointer must name a non-text element, and a text pointer a text element
		/// within range; the paragraph end needs no test.
		/// </summary>
		private void  CheckNormalSel(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.reportschema.document.RSSelParPtr ptr) {
			if (ptr.isOtherElem()) {
				err.ensure(Within(ptr.asOtherElem(), node.size()), "other elem out of range in normal sel");
				CheckNormalSelOtherElem(node.getElem(ptr.asOtherElem()));
				return ;
			}
			if (ptr.isTextElem()) {
				genrap.reportschema.document.RSSelTextPtr textElem = ptr.asTextElem();
				err.ensure(Within(textElem.getParElemPos(), node.size()), "text elem out of range in normal sel");
				CheckNormalSel(node.getElem(textElem.getParElemPos()), ptr.asTextElem());
				return ;
			}
			if (ptr.isParEnd()) {
				return ;
			}
			throw genrap.geom.common.GeomErr.err();
		}
		
		private void  CheckNormalSelOtherElem(genrap.geom.rdom.intf.RDOM.ParElemNode node) {
			err.ensure(!IsTextElem(node.getRS().getKind()), "expected not text par elem node");
		}
		
		/// <summary>
		/// The character position must be below the text length, which is 0 for a missing text.
		/// </summary>
		private void  CheckNormalSel(genrap.geom.rdom.intf.RDOM.ParElemNode node, genrap.reportschema.document.RSSelTextPtr ptr) {
			err.ensure(IsTextElem(node.getRS().getKind()), "expected text par elem node");
			err.ensure(Within(ptr.getCharPos(), GetTextLength(node)), "charPos out of range in normal sel");
		}
		
		private void  CheckNormalSel(genrap.geom.rdom.intf.RDOM.TableNode node, int row) {
			int numRows = node.getNumRows();
			err.ensure(Within(row, numRows), "table row out of range in normal sel");
		}
		
		/// <summary>
		/// Columns must be ordered and in range, and rows ordered by GridRowHelper. Only the first
		/// row kind found on either end is then checked against the grid, tested in the order
		/// header, page header, detail, page footer, footer; a detail end stops the tests.
		/// </summary>
		private void  CheckGridSel(genrap.reportschema.selAndPtrs.RSGridSel sel) {
			genrap.geom.rdom.intf.RDOM.GridNode gridNode = GetGridNode(sel.getGridPtr());
			int col1 = sel.getBegin().getCol();
			genrap.reportschema.document.RSIterRow row1 = sel.getBegin().getRow();
			int col2 = sel.getEnd().getCol();
			genrap.reportschema.document.RSIterRow row2 = sel.getEnd().getRow();
			err.ensure(col1 <= col2, "col1 > col2 in grid sel");
			err.ensure(genrap.geom.common.GridRowHelper.isBeforeOrEqual(row1, row2), "row1 > row2 in grid sel");
			int numCols = gridNode.getNumCols();
			err.ensure(Within(col1, numCols), "col1 out of range in grid sel");
			err.ensure(Within(col2, numCols), "col2 out of range in grid sel");
			if (row1.isHeader()
					|| row2.isHeader()) {
				err.ensure(gridNode.hasHeader(), "no header in grid");
				return ;
			}
			if (row1.isPageHeader()
					|| row2.isPageHeader()) {
				err.ensure(gridNode.hasPageHeader(false), "no page header in grid");
				return ;
			}
			if (row1.isDetail()
					|| row2.isDetail()) {
				return ;
			}
			if (row1.isPageFooter()
					|| row2.isPageFooter()) {
				err.ensure(gridNode.hasPageFooter(false), "no page footer in grid");
				return ;
			}
			if (row1.isFooter()
					|| row2.isFooter()) {
				err.ensure(gridNode.hasFooter(), "no footer in grid");
				return ;
			}
			throw ocean.common.Err.errM(row1);
		}
		
		/// <summary>
		/// Each corner index must be in range; the order of the two corners is not tested.
		/// </summary>
		private void  CheckTableSel(genrap.reportschema.selAndPtrs.RSTableSel sel) {
			genrap.geom.rdom.intf.RDOM.TableNode tableNode = GetTableNode(sel.getTablePtr());
			int col1 = sel.getBegin().getCol();
			int row1 = sel.getBegin().getRow();
			int col2 = sel.getEnd().getCol();
			int row2 = sel.getEnd().getRow();
			int numCols = tableNode.getNumCols();
			err.ensure(Within(col1, numCols), "col1 out of range in table sel");
			err.ensure(Within(col2, numCols), "col2 out of range in table sel");
			int numRows = tableNode.getNumRows();
			err.ensure(Within(row1, numRows), "row1 out of range in table sel");
			err.ensure(Within(row2, numRows), "row2 out of range in table sel");
		}
		
		/// <summary>
		/// Public repair entry point; builds err from false and returns the caret rebuilt by
		/// Validate.
		/// </summary>
		public static genrap.geom.intf.types.CaretPos repairCaretPos(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos caret, int pagesCount, bool validatePageRefsOnly) {
			genrap.geom.valid.CaretValidator validator = new genrap.geom.valid.CaretValidator(new genrap.geom.rdom.@base.Report(rd), false);
			return validator.Validate(caret, pagesCount, validatePageRefsOnly);
		}
		
		/// <summary>
		/// Only plain text counts as a text element; expression and the other listed inline kinds
		/// do not, and unknown kinds throw.
		/// </summary>
		private static bool IsTextElem(genrap.reportschema.document.RSParElemKind kind) {
			if (kind.isText()) {
				return true;
			}
			if (kind.isExpr()
					|| kind.isBr()
					|| kind.isHTab()
					|| kind.isNbsp()
					|| kind.isImage()
					|| kind.isAnchor()
					|| kind.isBarcode()) {
				return false;
			}
			throw ocean.common.Err.errM(kind);
		}
		
		/// <summary>
		/// A null text counts as length 0.
		/// </summary>
		private int GetTextLength(genrap.geom.rdom.intf.RDOM.ParElemNode node) {
			System.String text = node.tryGetText();
			if (text == null) {
				return 0;
			}
			return text.Length;
		}
		
		/// <summary>
		/// A null variable text counts as length 0; expression nodes are measured with this value.
		/// </summary>
		private int GetVarTextLength(genrap.geom.rdom.intf.RDOM.ParElemNode node) {
			System.String text = node.tryGetVarText();
			if (text == null) {
				return 0;
			}
			return text.Length;
		}
	}
}
