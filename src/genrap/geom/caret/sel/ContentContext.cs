/*
 * Turns pairs of caret positions and cell edges inside one content area of a report into selection
 * objects. The public getSel overloads take caret/caret, caret/edge, edge/caret or edge/edge. Each
 * pair is reduced to a begin RSSelPtr and an end RSSelPtr, with the start resolved forward and the
 * end resolved backward, and SelBuilder turns them into a normal, table or grid selection. Two
 * edges in the same table or grid give a rectangular cell range, and table corners are widened to
 * their covering spanned cells. An empty-content caret, or a range covering the whole content,
 * selects the enclosing cell one level up, or the whole report at the top level.
 */
using ocean.common;

using com.ms.vjsharp.lang;
using genrap.geom.common;
using genrap.geom.caret;
using genrap.geom.rdom.intf;
using genrap.geom.rdom.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using ContentNode = genrap.geom.rdom.intf.RDOM.ContentNode;
using ContentElemNode = genrap.geom.rdom.intf.RDOM.ContentElemNode;
using TableNode = genrap.geom.rdom.intf.RDOM.TableNode;
using GridNode = genrap.geom.rdom.intf.RDOM.GridNode;
using ParNode = genrap.geom.rdom.intf.RDOM.ParNode;
using NormalTableRowSelHelper = genrap.reportschema.document.NormalTableRowSelHelper;

namespace genrap.geom.caret.sel {
    public sealed class ContentContext {
	/// <summary>
	/// Caches the content path and a SelBuilder bound to reportContPtr. Every later node lookup
	/// goes through report.getContentNode(reportContPtr), so the context only describes that one
	/// content area.
	/// </summary>
	public ContentContext(Report report, RSReportContPtr reportContPtr) {
	    this.report = report;
	    this.reportContPtr = reportContPtr;
	    this.contentPtr = reportContPtr.getPtr();
	    this.contentKind = reportContPtr.getKind();
	    this.sb = new SelBuilder(reportContPtr);
	}

	/// <summary>
	/// Caret as the start and edge as the end. An empty-content caret ignores the edge and selects
	/// the whole content.
	/// </summary>
	public RSSel getSel(RSCaretPtr ptr, RSContentEdge edge) {
	    RSSel result;
	    if (ptr.isEmptyContent()) {
		result = mkWholeContentSel();
	    } else if (ptr.isInside()) {
		result = getSel(ptr.asInside(), edge);
	    } else {
		throw Err.errM(ptr);
	    }
	    return result;
	}

	/// <summary>
	/// When the content path is empty this is the report body, so the whole report is selected.
	/// Otherwise the last edge names the cell that holds this content. A context for the parent
	/// content, built from the pointer that remove returns, then selects that edge against itself,
	/// which is a single-cell table or grid selection.
	/// </summary>
	private RSSel mkWholeContentSel() {
	    RSSel result;
	    if (contentPtr.size() == 0) {
		result = mkWholeReportSel();
	    } else {
		RSContentEdge edge = contentPtr.get(contentPtr.size() - 1);
		RSContentPtr toSel = contentPtr.remove(contentPtr.size() - 1);
		ContentContext ctx = new ContentContext(report, reportContPtr.setPtr(toSel));
		result = ctx.getSel(edge, edge);
	    }
	    return result;
	}

	/// <summary>
	/// For an empty body it returns a caret selection on empty content. A body whose only element
	/// is a grid or table gets a full rectangular cell selection. Any other body gets a normal
	/// selection from the first point of element 0 to the last point of the final element.
	/// </summary>
	private RSSel mkWholeReportSel() {
	    RSSel result;
	    ContentNode root = report.getContentNode(reportContPtr);
	    int size = root.size();
	    if (size == 0) {
		// The caret is placed at an empty content pointer, so it sits at the report root.
		result = SelBuilder.mkCaretSel(RSCaret.create(reportContPtr.setPtr(new RSContentPtr()), RSCaretPtr.createEmptyContent(true)));
	    } else {
		if (size == 1) {
		    ContentElemNode node = root.getElem(0);
		    if (node.isGrid()) {
			GridNode grid = node.asGrid();
			result  = RSSel.mkGrid(RSContentElemPtr.create(reportContPtr, 0), RSGridSelPtr.create(0, getFirstGridRow(grid, false)), RSGridSelPtr.create(grid.getNumCols() - 1, getLastGridRow(grid, false)));
		    } else if (node.isTable()) {
			TableNode table = node.asTable();
			int pos = 0;
			// Passing corners (0,0) and (rows-1, cols-1) through mkTableSelFromCovered snaps them
			// to their covering cells.
			result  = mkTableSelFromCovered(pos, table, 0, 0, table.getNumRows() - 1, table.getNumCols() - 1);
		    } else {
			result  = getSel(mkFirstSelPtr(0), mkLastSelPtr(size - 1));
		    }
		} else {
		    result  = getSel(mkFirstSelPtr(0), mkLastSelPtr(size - 1));
		}
	    }
	    return result;
	}

	/// <summary>
	/// Maps a cell edge to a selection pointer on the grid row or table cell it names. The begin
	/// flag is passed on only to the table pointer.
	/// </summary>
	private RSSelPtr asSelPtr(RSContentEdge edge, bool begin) {
	    return asSelPtr(edge.getPos(), edge.getElemEdge(), begin);
	}

	private RSSelPtr asSelPtr(int pos, RSContentElemEdge elem, bool begin) {
	    RSSelPtr result;
	    if (elem.isGrid()) {
		result  = sb.mkGridPtr(pos, asGridRow(elem.asGrid().getRow()));
	    } else if (elem.isTable()) {
		RSTableEdge edge = elem.asTable();
		// A table edge must point at a table node at that content position; any other node type
		// raises GeomErr.
		ContentElemNode node = report.getContentNode(reportContPtr).getElem(pos);
		if (node.isTable()) {
		    result  = sb.mkTablePtr(node.asTable().getRS(), pos, edge.getRow(), edge.getCol(), begin);
		} else {
		    throw GeomErr.err();
		}
	    } else {
		throw GeomErr.err();
	    }
	    return result;
	}

	/// <summary>
	/// Paragraph carets are first normalized by CaretNormalizator with the start/end flag, so that
	/// the text side checks in asTextSelPtr see a caret of the expected side.
	/// </summary>
	private RSSelPtr asSelPtr(RSCaretInsidePtr ptr, bool selStart) {
	    int pos = ptr.getPos();
	    RSCaretElemPtr elemPtr = ptr.getElemPtr();
	    ContentElemNode node = report.getContentNode(reportContPtr).getElem(pos);
	    if (node.isPar()) {
		ParNode par = node.asPar();
		elemPtr = CaretNormalizator.normalize(par, elemPtr, selStart);
	    }
	    return asSelPtr(pos, elemPtr, selStart);
	}

	/// <summary>
	/// Resolves a caret element pointer against its neighbouring elements, using the content size
	/// for bounds checks.
	/// </summary>
	private RSSelPtr asSelPtr(int pos, RSCaretElemPtr ptr, bool selStart) {
	    RSSelPtr result;
	    // A before/after caret lies between elements. As a start it maps to the first point of the
	    // element that follows it; as an end it maps to the last point of the element that
	    // precedes it. For example, after element 2 as a start gives the first point of element 3,
	    // and before element 2 as an end gives the last point of element 1. At a content boundary
	    // the pointer stays on the boundary element instead.
	    if (selStart) {
		if (ptr.isBeforeElem()) {
		    result = mkFirstSelPtr(pos);
		} else if (ptr.isAfterElem()) {
		    // An after-caret on the last element has no next element, so it maps to that element's
		    // own last point.
		    result = pos + 1 < report.getContentNode(reportContPtr).size() ? mkFirstSelPtr(pos + 1) : mkLastSelPtr(pos);
		} else if (ptr.isPar()) {
		    result  = asSelPtr(pos, ptr.asPar(), selStart);
		} else {
		    throw Err.errM(ptr);
		}
	    } else {
		if (ptr.isBeforeElem()) {
		    // A before-caret on element 0 has no previous element, so it falls back to element 0's
		    // first point.
		    result = pos > 0 ? mkLastSelPtr(pos - 1) : mkFirstSelPtr(pos);
		} else if (ptr.isAfterElem()) {
		    result = mkLastSelPtr(pos);
		} else if (ptr.isPar()) {
		    result  = asSelPtr(pos, ptr.asPar(), selStart);
		} else {
		    throw Err.errM(ptr);
		}
	    }
	    return result;
	}

	private RSSelPtr mkFirstSelPtr(int pos) {
	    return mkBoundSelPtr(pos, true);
	}

	private RSSelPtr mkLastSelPtr(int pos) {
	    return mkBoundSelPtr(pos, false);
	}

	/// <summary>
	/// Returns the first or last selectable point of the element at pos. For tables this is row 0
	/// or the last row of the RS table. For grids it is the outermost band, and true asks the page
	/// header/footer checks to look outside the first/last row. Element kinds not handled here
	/// throw GeomErr.
	/// </summary>
	private RSSelPtr mkBoundSelPtr(int pos, bool first) {
	    RSSelPtr result;
	    ContentElemNode node = getCElemNode(pos);
	    if (node.isTable()) {
		RSTable table = node.asTable().getRS();
		int rowNr = first ? 0 : table.getRows().size() - 1;
		result = sb.mkTablePtr(pos, rowNr);
	    } else if (node.isGrid()) {
		GridNode grid = node.asGrid();
		RSIterRow row = first ? getFirstGridRow(grid, true) : getLastGridRow(grid, true);
		result = sb.mkGridPtr(pos, row);
	    } else if (node.isPar()) {
		result = mkBoundParSelPtr(pos, first, node);
	    } else if (node.isPageBr()) {
		// Page breaks have a single point, so both bounds produce the same pointer.
		if (first) {
		    result = sb.mkPageBrPtr(pos);
		} else {
		    result = sb.mkPageBrPtr(pos);
		}
	    } else if (node.isChart()) {
		result = sb.mkChartPtr(pos, first);
	    } else {
		throw GeomErr.err(); //other Content nodes has no CaretPoints at yet
	    }
	    return result;
	}

	/// <summary>
	/// The last point of a paragraph is always its end marker. The first point is the end marker
	/// when the paragraph is empty. Otherwise it is character 0 of a leading text element, or the
	/// element itself for the listed non-text kinds. Any other leading kind throws.
	/// </summary>
	private RSSelPtr mkBoundParSelPtr(int pos, bool first, ContentElemNode node) {
	    RSSelPtr result;
	    if (!first) {
		result = sb.mkParEndPtr(pos);
	    } else {
		ParNode par = node.asPar();
		if (par.size() == 0) {
		    result = sb.mkParEndPtr(pos);
		} else {
		    RSParElemKind kind = par.getElem(0).getRS().getKind();
		    if (kind.isText()) {
			result = sb.mkParTextPtr(pos, 0, 0);
		    } else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode()) {
			result = sb.mkParOtherPtr(pos, 0);
		    } else {
			throw Err.errM(kind);
		    }
		}
	    }
	    return result;
	}

	/// <summary>
	/// The paragraph end marker maps straight to a par-end pointer. An inside caret is resolved
	/// down to a paragraph element and then to a text or other pointer.
	/// </summary>
	private RSSelPtr asSelPtr(int pos, RSCaretParPtr par, bool selStart) {
	    RSSelPtr result;
	    if (par.isParEnd()) {
		result  = sb.mkParEndPtr(pos);
	    } else if (par.isInside()) {
		result  = asSelPtr(pos, par.asInside(), selStart);
	    } else {
		throw Err.errM(par);
	    }
	    return result;
	}

	private RSSelPtr asSelPtr(int pos, RSCaretElemPar par, bool selStart) {
	    return asSelPtr(pos, par.getParPos(), par.getParElemPtr(), selStart);
	}

	private RSSelPtr asSelPtr(int pos, int parPos, RSParElemPtr ptr, bool selStart) {
	    RSSelPtr result;
	    if (ptr.isTextPos()) {
		result  = asTextSelPtr(pos, parPos, ptr.asTextPos(), selStart);
	    } else if (ptr.isOther()) {
		result  = asOtherSelPtr(pos, parPos, ptr.asOther(), selStart);
	    } else {
		throw Err.errM(ptr);
	    }
	    return result;
	}

	/// <summary>
	/// Non-text paragraph elements are addressed only by their index parPos within the paragraph.
	/// </summary>
	private RSSelPtr asOtherSelPtr(int pos, int parPos, Side side, bool selStart) {
	    RSSelPtr result  = sb.mkParOtherPtr(pos, parPos);
	    return result;
	}

	/// <summary>
	/// Enforces that a start pointer lies on the left side of a character and an end pointer on the
	/// right. selStart ^ true is simply !selStart. The resulting pointer keeps charPos whichever
	/// side it came from.
	/// </summary>
	private RSSelPtr asTextSelPtr(int pos, int parPos, RSParTextPtr ptr, bool selStart) {
	    const bool false_ = false;
	    const bool true_ = !false_;
	    int charPos = ptr.getCharPos();
	    Side side = ptr.getSide();
	    if (side.isLeft()) {
		GeomErr.ensure(selStart);
	    } else if (side.isRight()) {
		GeomErr.ensure(selStart ^ true_);
	    } else {
		throw Err.errM(side);
	    }
	    RSSelPtr result  = sb.mkParTextPtr(pos, parPos, charPos);
	    return result;
	}

	/// <summary>
	/// When the caret and the edge are in different content elements, the result is a normal
	/// selection from the caret's start point to the edge's end point. When both are in the same
	/// grid or table, the caret's before/after position decides whether the range runs from the
	/// element start or to the element end.
	/// </summary>
	private RSSel getSel(RSCaretInsidePtr ptr, RSContentEdge edge) {
	    RSSel result;
	    int ptrPos = ptr.getPos();
	    int edgePos = edge.getPos();
	    if (ptrPos != edgePos) {
		result  = getSel(asSelPtr(ptr, true), asSelPtr(edge, false));
	    } else {
		result  = getSel(ptr.getElemPtr(), edge);
	    }
	    return result;
	}

	/// <summary>
	/// Edge as the start and caret as the end; this mirrors the caret-first overload.
	/// </summary>
	public RSSel getSel(RSContentEdge edge, RSCaretPtr ptr) {
	    RSSel result;
	    if (ptr.isEmptyContent()) {
		result = mkWholeContentSel();
	    } else if (ptr.isInside()) {
		result = getSel(edge, ptr.asInside());
	    } else {
		throw Err.errM(ptr);
	    }
	    return result;
	}

	private RSSel getSel(RSContentEdge edge, RSCaretInsidePtr ptr) {
	    RSSel result;
	    int edgePos = edge.getPos();
	    int ptrPos = ptr.getPos();
	    if (edgePos != ptrPos) {
		// The edge supplies the start here and the caret the end. This is the reverse of the roles
		// in the caret-first overload.
		result  = getSel(asSelPtr(edge, true), asSelPtr(ptr, false));
	    } else {
		result  = getSel(ptr.getElemPtr(), edge);
	    }
	    return result;
	}

	/// <summary>
	/// If either caret is on empty content, the whole content is selected regardless of the other
	/// caret.
	/// </summary>
	public RSSel getSel(RSCaretPtr ptr1, RSCaretPtr ptr2) {
	    RSSel result;
	    if (ptr1.isEmptyContent()) {
		if (ptr2.isEmptyContent()) {
		    result  = mkWholeContentSel();
		} else if (ptr2.isInside()) {
		    result  = mkWholeContentSel();
		} else {
		    throw Err.errM(ptr2);
		}
	    } else if (ptr1.isInside()) {
		if (ptr2.isEmptyContent()) {
		    result = mkWholeContentSel();
		} else if (ptr2.isInside()) {
		    result  = getSel(ptr1.asInside(), ptr2.asInside());
		} else {
		    throw Err.errM(ptr2);
		}
	    } else {
		throw Err.errM(ptr1);
	    }
	    return result;
	}

	/// <summary>
	/// A range from the very first to the very last position escalates to the whole content. A
	/// reversed range, where the resolved end lies before the resolved begin, collapses to a caret
	/// at ptr1 rather than producing an inverted selection.
	/// </summary>
	private RSSel getSel(RSCaretInsidePtr ptr1, RSCaretInsidePtr ptr2) {
	    RSSel result;
	    if (isFirst(ptr1) && isLast(ptr2)) {
		result  = mkWholeContentSel();
	    } else {
		RSSelPtr begin = asSelPtr(ptr1, true);
		RSSelPtr end = asSelPtr(ptr2, false);
		if (SelCompare.isBefore(end, begin)) {
		    // The collapsed caret must be a valid paragraph position, so before/after carets on a
		    // paragraph are rewritten first.
		    ptr1 = makeValidCaretPtr(ptr1);
		    result  = SelBuilder.mkCaretSel(genrap.geom.common.CaretBuilder.mkCaret(reportContPtr, RSCaretPtr.createInside(ptr1)));
		} else {
		    result  = getSel(begin, end);
		}
	    }
	    return result;
	}

	/// <summary>
	/// Only paragraph nodes are changed. A before-caret becomes the first inside position: the par
	/// end if the paragraph is empty, otherwise the left side of char 0 or of the first non-text
	/// element. An after-caret becomes the paragraph end, and a paragraph caret is kept as is.
	/// </summary>
	private RSCaretInsidePtr makeValidCaretPtr(RSCaretInsidePtr ptr) {
	    int pos = ptr.getPos();
	    ContentElemNode node = report.getContentNode(reportContPtr).getElem(pos);
	    if (node.isPar()) {
		RSCaretElemPtr elemPtr  = ptr.getElemPtr();
		if (elemPtr.isBeforeElem()) {
		    ParNode par = node.asPar();
		    if (par.size() == 0) {
			ptr = ptr.setElemPtr(RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd()));
		    } else {
			RSParElemKind kind = par.getElem(0).getRS().getKind();
			RSParElemPtr p = RSParElemPtr.createOther(Side.createLeft());
			if (kind.isText()) {
			    p = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
			} else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode()) {
			} else {
			    throw Err.errM(kind);
			}
			ptr = ptr.setElemPtr(RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(0, p))));
		    }
		} else if (elemPtr.isAfterElem()) {
		    ptr = ptr.setElemPtr(RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd()));
		} else if (elemPtr.isPar()) {
		} else {
		    throw Err.errM(elemPtr);
		}
	    }
	    return ptr;
	}

	/// <summary>
	/// Pointers in different elements, or in a paragraph, page break or chart, give a normal
	/// selection. Two table-row pointers in one table become a cell rectangle through
	/// NormalTableRowSelHelper. Two grid-row pointers span every column from 0 to the last. Mixed
	/// pointer kinds in one element throw.
	/// </summary>
	private RSSel getSel(RSSelPtr begin, RSSelPtr end) {
	    RSSel result;
	    int pos = begin.getPos();
	    if (pos != end.getPos()) {
		result  = sb.mkNormalSel(begin, end);
	    } else {
		RSSelElemPtr bElem = begin.getElemPtr();
		RSSelElemPtr eElem = end.getElemPtr();
		if (bElem.isPar() || bElem.isPageBr() || bElem.isChart()) {
		    result  = sb.mkNormalSel(begin, end);
		} else if (bElem.isTableRow()) {
		    if (eElem.isTableRow()) {
			TableNode tNode = report.getContentNode(reportContPtr).getElem(pos).asTable();
			RSTableSelPtrs ptrs = NormalTableRowSelHelper.convertToTableSel(tNode.getRS(), bElem.asTableRow(), eElem.asTableRow());
			result = sb.mkTableSel(pos, ptrs.getBegin().getRow(), ptrs.getBegin().getCol(), ptrs.getEnd().getRow(), ptrs.getEnd().getCol());
		    } else {
			throw Err.err();
		    }
		} else if (bElem.isGridRow()) {
		    if (eElem.isGridRow()) {
			// Grid row selections always cover full rows, so the column range is fixed to 0
			// through numCols-1.
			int lastCol = report.getContentNode(reportContPtr).getElem(pos).asGrid().getNumCols() - 1;
			result = sb.mkGridSel(pos, 0, bElem.asGridRow(), lastCol, eElem.asGridRow());
		    } else {
			throw Err.err();
		    }
		} else {
		    throw Err.errM(bElem);
		}
	    }
	    return result;
	}

	private RSSel mkTableSelFromCovered(int pos, TableNode node, int row1, int col1, int row2, int col2) {
	    //while mouse moves we should select only cells, nit parts of cell (this can be dele only by export selection)
	    RSTableSelPtr coveredPtr1 = SpanHelper.getCovering(node.getRS(), row1, col1);
	    // Each corner is replaced by the top-left of the span covering it, so a merged cell is
	    // either selected whole or not at all.
	    RSTableSelPtr coveredPtr2 = SpanHelper.getCovering(node.getRS(), row2, col2);
	    RSSel result  = sb.mkTableSel(pos, coveredPtr1.getRow(), coveredPtr1.getCol(), coveredPtr2.getRow(), coveredPtr2.getCol());
	    return result;
	}

	/// <summary>
	/// Only an after-caret on the last content element counts as last. A caret at a paragraph's end
	/// still returns false.
	/// </summary>
	private bool isLast(RSCaretInsidePtr ptr) {
	    bool result;
	    RSCaretElemPtr elem = ptr.getElemPtr();
	    if (elem.isBeforeElem()) {
		result  = false;
	    } else if (elem.isAfterElem()) {
		result = ptr.getPos() == (report.getContentNode(reportContPtr).size() - 1);
	    } else if (elem.isPar()) {
		result  = false;
	    } else {
		throw Err.errM(elem);
	    }
	    return result;
	}

	/// <summary>
	/// The first position is element 0 with a before-caret, or the end marker of an empty first
	/// paragraph. It is also true inside element 0 of the first paragraph at char 0 or on the left
	/// side of a non-text element.
	/// </summary>
	private bool isFirst(RSCaretInsidePtr ptr) {
	    bool result;
	    if (ptr.getPos() == 0) {
		RSCaretElemPtr elem = ptr.getElemPtr();
		if (elem.isBeforeElem()) {
		    result = true;
		} else if (elem.isPar()) {
		    RSCaretParPtr par = elem.asPar();
		    if (par.isParEnd()) {
			// A par-end caret at position 0 implies element 0 is a paragraph, and only an empty
			// one makes its end also its start.
			result = report.getContentNode(reportContPtr).getElem(0).asPar().size() == 0;
		    } else if (par.isInside()) {
			RSCaretElemPar ep = par.asInside();
			if (ep.getParPos() == 0) {
			    RSParElemPtr pos = ep.getParElemPtr();
			    if (pos.isTextPos()) {
				result = pos.asTextPos().getCharPos() == 0;
			    } else if (pos.isOther()) {
				Side side = pos.asOther();
				if (side.isLeft()) {
				    result = true;
				} else if (side.isRight()) {
				    result = false;
				} else {
				    throw Err.errM(side);
				}
			    } else {
				throw GeomErr.err();
			    }
			} else {
			    result = false;
			}
		    } else {
			throw Err.errM(par);
		    }
		} else if (elem.isAfterElem()) {
		    result = false;
		} else {
		    throw GeomErr.errM(elem);
		}
	    } else {
		result = false;
	    }
	    return result;
	}

	/// <summary>
	/// Two edges in the same element give a rectangular cell range. Edges in different elements
	/// give a normal selection from the first edge's start point to the second edge's end point.
	/// </summary>
	public RSSel getSel(RSContentEdge edge1, RSContentEdge edge2) {
	    RSSel result;
	    if (edge1.getPos() == edge2.getPos()) {
		result  = getSel(edge1.getPos(), edge1.getElemEdge(), edge2.getElemEdge());
	    } else {
		result  = getSel(asSelPtr(edge1, true), asSelPtr(edge2, false));
	    }
	    return result;
	}

	/// <summary>
	/// Both edges must be of the same kind, either table/table or grid/grid. A mixed pair throws
	/// GeomErr.
	/// </summary>
	private RSSel getSel(int pos, RSContentElemEdge edge1, RSContentElemEdge edge2) {
	    RSSel result;
	    if (edge1.isTable() && edge2.isTable()) {
		result  = mkTableSel(pos, edge1.asTable(), edge2.asTable());
	    } else if (edge1.isGrid() && edge2.isGrid()) {
		result  = mkGridSel(pos, edge1.asGrid(), edge2.asGrid());
	    } else {
		throw GeomErr.err();
	    }
	    return result;
	}

	/// <summary>
	/// The two edges are passed to the table selection as corners in the order given, with no span
	/// snapping.
	/// </summary>
	private RSSel mkTableSel(int pos, RSTableEdge edge1, RSTableEdge edge2) {
	    RSSel result  = sb.mkTableSel(pos, edge1.getRow(), edge1.getCol(), edge2.getRow(), edge2.getCol());
	    return result;
	}

	/// <summary>
	/// Orders the corners so the rectangle runs from the smaller column and earlier band to the
	/// larger column and later band. For example, edges (3, footer) and (1, header) give (1,
	/// header) to (3, footer).
	/// </summary>
	private RSSel mkGridSel(int pos, RSGridEdge edge1, RSGridEdge edge2) {
	    int minCol = MathHelper.min(edge1.getCol(), edge2.getCol());
	    RSIterRow minRow = minGridRow(edge1.getRow(), edge2.getRow());
	    int maxCol = MathHelper.max(edge1.getCol(), edge2.getCol());
	    RSIterRow maxRow = maxGridRow(edge1.getRow(), edge2.getRow());
	    RSSel result  = sb.mkGridSel(pos, minCol, minRow, maxCol, maxRow);
	    return result;
	}

	private static RSIterRow minGridRow(RSIterEdge edge1, RSIterEdge edge2) {
	    RSIterRow result  = minGridRow(asGridRow(edge1), asGridRow(edge2));
	    return result;
	}

	private static RSIterRow minGridRow(RSIterRow row1, RSIterRow row2) {
	    // Order comes from GridRowHelper.isBefore. On equal rows row2 is returned here, and row1
	    // by maxGridRow, which is the same band either way.
	    return less(row1, row2) ? row1 : row2;
	}

	private static bool less(RSIterRow row1, RSIterRow row2) {
	    bool result  = GridRowHelper.isBefore(row1, row2);
	    return result;
	}

	private static RSIterRow maxGridRow(RSIterEdge edge1, RSIterEdge edge2) {
	    RSIterRow result  = maxGridRow(asGridRow(edge1), asGridRow(edge2));
	    return result;
	}

	private static RSIterRow maxGridRow(RSIterRow row1, RSIterRow row2) {
	    return less(row1, row2) ? row2 : row1;
	}

	/// <summary>
	/// A paragraph caret cannot share an element with a table or grid edge, so that case throws.
	/// </summary>
	private RSSel getSel(RSCaretElemPtr ptr, RSContentEdge edge) {
	    RSSel result;
	    if (ptr.isAfterElem()) {
		result = getToEndSel(edge);
	    } else if (ptr.isBeforeElem()) {
		result = getFromBeginSel(edge);
	    } else if (ptr.isPar()) {
		throw GeomErr.err();
	    } else {
		throw Err.errM(ptr);
	    }
	    return result;
	}

	private RSSel getToEndSel(RSContentEdge edge) {
	    RSSel result  = getBoundSel(edge, false);
	    return result;
	}

	private RSSel getFromBeginSel(RSContentEdge edge) {
	    RSSel result  = getBoundSel(edge, true);
	    return result;
	}

	/// <summary>
	/// Builds the rectangle between an edge and one corner of its table or grid. fromBegin uses the
	/// top-left corner; otherwise it uses the bottom-right corner.
	/// </summary>
	private RSSel getBoundSel(RSContentEdge edge, bool fromBegin) {
	    RSSel result;
	    int contentPos = edge.getPos();
	    RSContentElemEdge elemEdge = edge.getElemEdge();
	    if (elemEdge.isGrid()) {
		result = getGridBoundSel(contentPos, elemEdge.asGrid(), fromBegin);
	    } else if (elemEdge.isTable()) {
		result = getTableBoundSel(contentPos, elemEdge.asTable(), fromBegin);
	    } else {
		throw GeomErr.err();
	    }
	    return result;
	}

	private RSSel getTableBoundSel(int contentPos, RSTableEdge tableEdge, bool fromBegin) {
	    RSSel result;
	    int row = tableEdge.getRow();
	    int col = tableEdge.getCol();
	    TableNode node = getCElemNode(contentPos).asTable();
	    if (fromBegin) {
		// From cell (0,0) through the edge cell. The other branch runs from the edge cell to
		// (lastRow, lastCol); both pass through span covering.
		result  = mkTableSelFromCovered(contentPos, node, 0, 0, row, col);
	    } else {
		int lastRow = node.getNumRows() - 1;
		int lastCol = node.getNumCols() - 1;
		result  = mkTableSelFromCovered(contentPos, node, row, col, lastRow, lastCol);
	    }
	    return result;
	}

	private RSSel getGridBoundSel(int contentPos, RSGridEdge gridEdge, bool fromBegin) {
	    RSSel result;
	    int col = gridEdge.getCol();
	    RSIterRow row = asGridRow(gridEdge.getRow());
	    GridNode node = getCElemNode(contentPos).asGrid();
	    if (fromBegin) {
		// False is passed here, unlike in mkBoundSelPtr, so the page header check uses its other
		// mode.
		RSIterRow firstRow = getFirstGridRow(node, false);
		result  = sb.mkGridSel(contentPos, 0, firstRow, col, row);
	    } else {
		int lastCol = node.getNumCols() - 1;
		RSIterRow lastRow = getLastGridRow(node, false);
		result  = sb.mkGridSel(contentPos, col, row, lastCol, lastRow);
	    }
	    return result;
	}

	/// <summary>
	/// Band precedence is header, then page header, then detail. The flag is forwarded to the page
	/// header check.
	/// </summary>
	private static RSIterRow getFirstGridRow(GridNode node, bool checkBeforFirstRow) {
	    RSIterRow result;
	    if (node.hasHeader()) {
		result = RSIterRow.createHeader();
	    } else if (node.hasPageHeader(checkBeforFirstRow)) {
		result = RSIterRow.createPageHeader();
	    } else {
		result = RSIterRow.createDetail();
	    }
	    return result;
	}

	/// <summary>
	/// Band precedence is footer, then page footer, then detail, mirroring getFirstGridRow.
	/// </summary>
	private static RSIterRow getLastGridRow(GridNode node, bool checkAfterLastRow) {
	    RSIterRow result;
	    if (node.hasFooter()) {
		result = RSIterRow.createFooter();
	    } else if (node.hasPageFooter(checkAfterLastRow)) {
		result = RSIterRow.createPageFooter();
	    } else {
		result = RSIterRow.createDetail();
	    }
	    return result;
	}

	private ContentElemNode getCElemNode(int contentPos) {
	    ContentNode root = report.getContentNode(reportContPtr);
	    return root.getElem(contentPos);
	}

	/// <summary>
	/// Converts an edge's band kind to the matching row kind. An unknown kind throws GeomErr.
	/// </summary>
	private static RSIterRow asGridRow(RSIterEdge edge) {
	    RSIterRow result;
	    if (edge.isDetail()) {
		result = RSIterRow.createDetail();
	    } else if (edge.isFooter()) {
		result = RSIterRow.createFooter();
	    } else if (edge.isHeader()) {
		result = RSIterRow.createHeader();
	    } else if (edge.isPageFooter()) {
		result = RSIterRow.createPageFooter();
	    } else if (edge.isPageHeader()) {
		result = RSIterRow.createPageHeader();
	    } else {
		throw GeomErr.err();
	    }
	    return result;
	}

	private readonly Report report;
	/// <summary>
	/// Path of content edges from the report root down to this content. It is empty for the report
	/// body and is read by mkWholeContentSel to climb one level.
	/// </summary>
	private readonly RSContentPtr contentPtr;
	private readonly ReportElemPtr contentKind;
	private readonly RSReportContPtr reportContPtr;
	/// <summary>
	/// Selection builder bound to reportContPtr; every pointer and selection it creates refers to
	/// this content area.
	/// </summary>
	private readonly SelBuilder sb;
    }
}
