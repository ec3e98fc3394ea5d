/*
 * Implements the CaretUtils interface by delegating to caret helpers (CaretSelection,
 * CaretCompare, CaretMaker, Bounds, SelectionConverter), with CaretValidator checks before or
 * after the work in most methods. Several methods wrap the ReportWithData in a new rdom Report to
 * reach content nodes by pointer. Grid column selections are built from column bounds, either for
 * a single column or as a range anchored at an existing grid selection that is being extended. The
 * class keeps no instance state between calls.
 */
using cor = com.ms.vjsharp.cor;
using vsl = com.ms.vjsharp.lang;
using geom = genrap.geom;
using intf = genrap.geom.intf;
using renderschema = genrap.renderschema;
using rdom = genrap.geom.rdom;
using selAndPtrs = genrap.reportschema.selAndPtrs;

namespace genrap.geom.impl {
	using ocean.common;
	using genrap.geom.caret;
	using genrap.geom.caret.helper;
	using genrap.geom.valid;

	[cor.JavaInterfaces("1;genrap/geom/intf/CaretUtils;")]
	public class CaretUtilsImpl : genrap.geom.intf.CaretUtils {
		private const bool VALIDATE = true;
		
		public virtual selAndPtrs.RSSel interpretCaretAsSelection (genrap.geom.intf.types.ReportWithData report, genrap.geom.intf.types.CaretPos caret) {
			selAndPtrs.RSSel result_ReportWithData_Caret_RSSel;
			
			// The incoming caret is checked before CaretSelection reads it, and the derived
			// selection is checked afterwards, so both sides of the conversion pass through the
			// validator.
			genrap.geom.valid.CaretValidator.ensureValid(report, caret, true);
			selAndPtrs.RSSel sel = genrap.geom.caret.sel.CaretSelection.getRSSel(report, caret);
			genrap.geom.valid.CaretValidator.ensureValidSel(report, sel, false);
			result_ReportWithData_Caret_RSSel = sel;
			return result_ReportWithData_Caret_RSSel;
		}
		
		public virtual genrap.geom.intf.types.CaretPos interpretCaretAsOrderedCaret (genrap.geom.intf.types.ReportWithData report, genrap.geom.intf.types.CaretPos caret) {
			genrap.geom.intf.types.CaretPos result;
			
			genrap.geom.valid.CaretValidator.ensureValid(report, caret, true);
			// Follows the same pattern as interpretCaretAsSelection, but the ordered result is
			// checked with validateCaretPos instead of ensureValid.
			genrap.geom.intf.types.CaretPos interpretation = genrap.geom.caret.sel.CaretSelection.getOrderedCaretPos(report, caret);
			genrap.geom.valid.CaretValidator.validateCaretPos(report, interpretation);
			result = interpretation;
			return result;
		}
		
		public virtual genrap.geom.intf.types.CaretCmpResult cmpCaret (selAndPtrs.RSCaret ptr1, selAndPtrs.RSCaret ptr2) {
			return genrap.geom.caret.ptr.CaretCompare.cmpCaret(ptr1, ptr2);
		}
		
		public virtual genrap.geom.intf.types.CaretPos getSelectAllCaretPos (genrap.geom.intf.types.ReportWithData rd, selAndPtrs.ReportElemPtr kind) {
			// The selection runs from the begin-of-document caret to the end-of-document caret for
			// the given element kind, and it is checked before being returned.
			genrap.geom.intf.types.CaretPos result = genrap.geom.intf.types.CaretPos.create(genrap.geom.caret.helper.CaretMaker.createAtBeginOfDoc(rd.getReport(), kind), CaretMaker.createEndOfDoc(rd.getReport(), kind));
			genrap.geom.valid.CaretValidator.ensureValid(rd, result, false);
			return result;
		}
		
		public virtual selAndPtrs.RSCaret getDocBeginCaret (genrap.geom.intf.types.ReportWithData rd, selAndPtrs.ReportElemPtr kind) {
			// Unlike getSelectAllCaretPos, this bound is returned without a CaretValidator call.
			return Bounds.getDocBound(new genrap.geom.rdom.@base.Report(rd), kind, true);
		}
		
		public virtual genrap.geom.intf.types.CaretPos extractCaretPosFromRSSel (genrap.geom.intf.types.ReportWithData rd, selAndPtrs.RSSel sel) {
			// The conversion result is returned without a CaretValidator call.
			return SelectionConverter.convert(rd, sel);
		}
		
		public virtual genrap.geom.intf.types.CaretPos repairCaretPos (genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos caret, int pagesCount) {
			// Both repair methods call CaretValidator.repairCaretPos with the same arguments and
			// differ only in the last flag, which is false here and true in
			// repairCaretPosPageRefs.
			return genrap.geom.valid.CaretValidator.repairCaretPos(rd, caret, pagesCount, false);
		}
		
		public virtual genrap.geom.intf.types.CaretPos repairCaretPosPageRefs (genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos caret, int pagesCount) {
			return genrap.geom.valid.CaretValidator.repairCaretPos(rd, caret, pagesCount, true);
		}
		
		public virtual genrap.geom.intf.types.CaretPos trySelectChart (selAndPtrs.RSCaret caret, genrap.geom.intf.types.ReportWithData rd) {
			selAndPtrs.RSCaretPtr suf = caret.getSufix();
			// A caret in empty content has no element to select, so it yields null.
			if (suf.isEmptyContent()) {
				return null;
			}
			else if (suf.isInside()) {
				int pos = suf.asInside().getPos();
				genrap.geom.rdom.intf.RDOM.ContentNode cont = new genrap.geom.rdom.@base.Report(rd).getContentNode(caret.getPrefix());
				genrap.geom.rdom.intf.RDOM.ContentElemNode elem = cont.getElem(pos);
				if (elem.isChart()) {
					// Both carets keep the prefix and the inside position and differ only in the
					// element pointer, so the result spans exactly the chart element at pos.
					selAndPtrs.RSCaretInsidePtr insidePtrBefore = suf.asInside().setElemPtr(selAndPtrs.RSCaretElemPtr.createBeforeElem());
					selAndPtrs.RSCaretInsidePtr insidePtrAfter = suf.asInside().setElemPtr(selAndPtrs.RSCaretElemPtr.createAfterElem());
					return genrap.geom.intf.types.CaretPos.create(caret.setSufix(selAndPtrs.RSCaretPtr.createInside(insidePtrBefore)),caret.setSufix(selAndPtrs.RSCaretPtr.createInside(insidePtrAfter)));
				}
				else if (elem.isGrid() || elem.isPageBr() || elem.isPar() || elem.isTable()) {
					return null;
				}
				else {
					throw ocean.common.Err.err();
				}
			}
			else {
				// A suffix that is neither empty content nor inside throws, with the suffix passed
				// to Err.errM.
				throw ocean.common.Err.errM(suf);
			}
		}
		
		public virtual genrap.geom.intf.types.CaretPos extendGridSelection (genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos oldCaretPos, genrap.geom.intf.types.GeomDoc geomDoc, selAndPtrs.RSContentElemPtr gridPtr, int col) {
			// The result is checked by CaretValidator whichever branch of doExtendGridSelection
			// built it.
			genrap.geom.intf.types.CaretPos result = doExtendGridSelection(rd, oldCaretPos, geomDoc, gridPtr, col);
			genrap.geom.valid.CaretValidator.ensureValid(rd, result, false);
			return result;
		}
		
		private genrap.geom.intf.types.CaretPos doExtendGridSelection (genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos oldCaretPos, genrap.geom.intf.types.GeomDoc geomDoc, selAndPtrs.RSContentElemPtr gridPtr, int col) {
			genrap.geom.intf.types.CaretPos result_ReportWithData_Caret_GeomDoc_RSContentElemPtr_int_Caret;
			
			// interpretCaretAsSelection also checks the old caret, so an invalid old caret is
			// caught before the grid is looked up.
			selAndPtrs.RSSel sel = interpretCaretAsSelection(rd, oldCaretPos);
			genrap.geom.rdom.@base.Report report = new genrap.geom.rdom.@base.Report(rd);
			genrap.geom.rdom.intf.RDOM.ContentNode rContent = report.getContentNode(gridPtr.getContent());
			genrap.geom.rdom.intf.RDOM.GridNode grid = rContent.getElem(gridPtr.getPos()).asGrid();
			if (sel.isGrid()) {
				// Only a grid selection on the same grid, compared with eq, is extended; the rest
				// become a fresh single-column selection.
				if (sel.asGrid().getGridPtr().eq(gridPtr)) {
					int beginCol = sel.asGrid().getBegin().getCol();
					// Take an old selection of columns 2 to 4: col 6 gives 2 to 6, col 3 gives 2
					// to 3, and col 1 takes the else branch and gives 1 to 4.
					if (beginCol <= col) {
						selAndPtrs.RSCaret beginCaret = Bounds.getGridColBound(report, true, grid, beginCol);
						selAndPtrs.RSCaret endCaret = Bounds.getGridColBound(report, false, grid, col);
						result_ReportWithData_Caret_GeomDoc_RSContentElemPtr_int_Caret = genrap.geom.intf.types.CaretPos.create(beginCaret, endCaret);
					}
					else {
						int endCol = sel.asGrid().getEnd().getCol();
						selAndPtrs.RSCaret beginCaret = Bounds.getGridColBound(report, true, grid, col);
						selAndPtrs.RSCaret endCaret = Bounds.getGridColBound(report, false, grid, endCol);
						result_ReportWithData_Caret_GeomDoc_RSContentElemPtr_int_Caret = genrap.geom.intf.types.CaretPos.create(beginCaret, endCaret);
					}
				}
				else {
					result_ReportWithData_Caret_GeomDoc_RSContentElemPtr_int_Caret = getSelectGridColCaretPos(rd, geomDoc, gridPtr, col);
				}
			}
			else if (sel.isCaret() || sel.isNormal() || sel.isTable()) {
				result_ReportWithData_Caret_GeomDoc_RSContentElemPtr_int_Caret = getSelectGridColCaretPos(rd, geomDoc, gridPtr, col);
			}
			else {
				// Selection kinds other than grid, caret, normal and table throw through
				// GeomErr.errM.
				throw genrap.geom.common.GeomErr.errM(sel);
			}
			return result_ReportWithData_Caret_GeomDoc_RSContentElemPtr_int_Caret;
		}
		
		public virtual genrap.geom.intf.types.CaretPos getSelectGridColCaretPos (genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, selAndPtrs.RSContentElemPtr gridPtr, int col) {
			genrap.geom.rdom.@base.Report report = new genrap.geom.rdom.@base.Report(rd);
			genrap.geom.rdom.intf.RDOM.ContentNode rContent = report.getContentNode(gridPtr.getContent());
			genrap.geom.rdom.intf.RDOM.GridNode grid = rContent.getElem(gridPtr.getPos()).asGrid();
			// The begin and end bounds come from the same column, so the result covers exactly
			// that column; doExtendGridSelection also reaches this method for non-extended
			// selections.
			selAndPtrs.RSCaret beginCaret = Bounds.getGridColBound(report, true, grid, col);
			selAndPtrs.RSCaret endCaret = Bounds.getGridColBound(report, false, grid, col);
			genrap.geom.intf.types.CaretPos result = genrap.geom.intf.types.CaretPos.create(beginCaret, endCaret);
			genrap.geom.valid.CaretValidator.ensureValid(rd, result, false);
			return result;
		}
		
		public CaretUtilsImpl() {
		}
		
		////
		// Standard methods
		////
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
