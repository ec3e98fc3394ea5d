/*
 * Applies one LogicCmd to an ELState and returns the new state. The apply method picks the branch
 * for the command kind in an if/else chain. Each branch builds a changed state through setter
 * calls whose return values are reassigned. Many branches then call the shared Updating helper to
 * recompute drawing, report and caret, operation or geometry. Private helpers decide whether a
 * context menu closes, highlight a caret position as the user's visible selection, and copy visual
 * flags into the options. A command of an unknown kind throws.
 */
using BdStyle = genrap.logic.intf.types.BdStyle;
using ContextMenuInternalState = genrap.logic.intf.types.ContextMenuInternalState;
using ELOptions = genrap.logic.intf.types.ELOptions;
using ELState = genrap.logic.intf.types.ELState;
using ReportState = genrap.logic.intf.types.ReportState;
using LogicCmd = genrap.logic.types.LogicCmd;
using CaretPos = genrap.geom.intf.types.CaretPos;
using CaretPosArray = genrap.geom.intf.types.CaretPosArray;
using VisibleSelectionsDict = genrap.geom.intf.types.VisibleSelectionsDict;
using VisibleSelections = genrap.geom.intf.types.VisibleSelections;
using AutoScroll = genrap.logic.intf.types.AutoScroll;
using AutoScrollRunning = genrap.logic.intf.types.AutoScrollRunning;
using Pnt = genrap.logic.intf.types.Pnt;
using SelectedLink = genrap.logic.intf.types.SelectedLink;
using ELStateHelper = genrap.logic.common.ELStateHelper;
using RSChartElemPtr = genrap.reportschema.selAndPtrs.RSChartElemPtr;
using VisualFlags = genrap.config.VisualFlags;
using Err = ocean.common.Err;

namespace genrap.logic.impl
{
    /// <summary>
    /// Holds no state of its own beyond the Updating helper, so each result depends only on the
    /// given state, the command and that helper.
    /// </summary>
    public class UpdateInvoker {

        private readonly Updating upd;

        public UpdateInvoker(Updating upd) {
            this.upd = upd;
        }

        /// <summary>
        /// Every setter result is assigned back to els, because only the returned state carries the
        /// change. Where a branch also calls upd, the new value is set first so that the recompute
        /// sees it.
        /// </summary>
        public virtual ELState apply(ELState els, LogicCmd cmd) {
            if(cmd.isSetMouseCursor()) {
                els = els.setMouseCursor(cmd.asSetMouseCursor());
            } else if(cmd.isSetDrag()) {
                els = els.setDrag(cmd.asSetDrag());
                els = upd.updateDrawing(els);
            } else if(cmd.isSetWalk()) {
                els = els.setWalk(cmd.asSetWalk());
            } else if(cmd.isSetDraggedContent()) {
                els = els.setDraggedContent(cmd.asSetDraggedContent());
            } else if(cmd.isSetStyle()) {
                els = els.setStyle(cmd.asSetStyle());
            } else if(cmd.isSetData()) {
                els = els.setData(cmd.asSetData());
                // Data changes recompute the report and caret positions, not just the drawing.
                els = upd.updateReportAndCaretPos(els, false);
            } else if(cmd.isSetBdLine()) {
                BdStyle bs = els.getBdStyle();
                bs = bs.setBdLine(cmd.asSetBdLine());
                els = els.setBdStyle(bs);
            } else if(cmd.isToggleShowSpecialSigns()) {
                // Toggles flip the current flag, so applying the same toggle twice restores the
                // original option.
                els = els.setOptions(els.getOptions().setShowSpecialSigns(!els.getOptions().getShowSpecialSigns()));
                els = upd.updateDrawing(els);
            } else if(cmd.isToggleShowTableLines()) {
                bool b = els.getOptions().getShowTableLines();
                els = els.setOptions(els.getOptions().setShowTableLines(!b));
                els = upd.updateDrawing(els);
            } else if(cmd.isToggleShowAllVariables()) {
                bool b = els.getOptions().getShowAllVariables();
                els = els.setOptions(els.getOptions().setShowAllVariables(!b));
                els = upd.updateDrawing(els);
            } else if(cmd.isToggleShowFormulas()) {
                bool b = els.getOptions().getShowFormulas();
                els = els.setOptions(els.getOptions().setShowFormulas(!b));
                // Unlike the other three toggles, the formulas toggle recomputes the operation
                // instead of only the drawing.
                els = upd.updateOperation(els);
            } else if(cmd.isUpdateOperation()) {
                els = upd.updateOperation(els);
            } else if(cmd.isSetClipboard()) {
                els = els.setClipboard(cmd.asSetClipboard());
            } else if(cmd.isSetCaretPosDict()) {
                ReportState rs = els.getState();
                rs = rs.setCarets(cmd.asSetCaretPosDict());
                els = els.setState(rs);
            } else if(cmd.isSetUserId()) {
                els = els.setUserId(cmd.asSetUserId());
            } else if(cmd.isSetViewportWindow()) {
                els = upd.setViewportWindow(els, cmd.asSetViewportWindow());
            } else if(cmd.isResetState()) {
                // Replaces the whole state with the command's payload, dropping every earlier
                // field, including options and autoscroll.
                els = cmd.asResetState();
            } else if(cmd.isStartAutoScroll()) {
                AutoScroll asc = els.getAutoscroll();
                asc = asc.setRunning(AutoScrollRunning.createStarted());
                els = els.setAutoscroll(asc);
            } else if(cmd.isStopAutoScroll()) {
                AutoScroll asc = els.getAutoscroll();
                asc = asc.setRunning(AutoScrollRunning.createStopped());
                els = els.setAutoscroll(asc);
            } else if(cmd.isSetAutoScrollLocation()) {
                AutoScroll asc = els.getAutoscroll();
                asc = asc.setLocation(cmd.asSetAutoScrollLocation());
                els = els.setAutoscroll(asc);
            } else if(cmd.isSetReportState()) {
                els = els.setState(cmd.asSetReportState());
            } else if(cmd.isOpenContextMenu()) {
                els = upd.updateContextMenu(els, cmd.asOpenContextMenu());
            } else if(cmd.isCloseContextMenu()) {
                Pnt loc = cmd.asCloseContextMenu();
                ContextMenuInternalState ms = els.getContextMenuState();
                // The menu is closed only when the close point equals the location stored for an
                // opening or opened menu. Otherwise the state is left as it is.
                if(needClose(ms, loc)) {
                    els = els.setContextMenuState(ContextMenuInternalState.createClosed());
                }
            } else if(cmd.isSetSimpleDict()) {
                els = els.setSimpleDict(cmd.asSetSimpleDict());
                els = upd.updateReportAndCaretPos(els, false);
            } else if(cmd.isSetGoToCaret()) {
                els = ELStateHelper.setGoToCaret(els, cmd.asSetGoToCaret());
            } else if(cmd.isSetChartSelection()) {
                RSChartElemPtr cptr = cmd.asSetChartSelection();
                els = ELStateHelper.setChartSelection(els, cptr);
            } else if(cmd.isSelectCondSel()) {
                els = highlightSelection(els, cmd.asSelectCondSel());
                els = upd.updateDrawing(els);
            } else if(cmd.isClearLinkSelectedState()) {
                // Stores the index pair (-1, -1) as the selected link. No redraw follows here.
                els = els.setSelectedLinksIndexInContent(SelectedLink.create(-1, -1));
            } else if(cmd.isSelectRptLink()) {
                genrap.logic.types.SelectedLink sel = cmd.asSelectRptLink();
                els = els.setSelectedLinksIndexInContent(SelectedLink.create(sel.getContentPath(), sel.getIndexInContent()));
                // The link's caret position becomes the user's visible selection before the
                // redraw, so the drawing shows the highlight.
                els = highlightSelection(els, sel.getCaretPos());
                els = upd.updateDrawing(els);
            } else if(cmd.isSetVisualFlags()) {
                els = setVisualFlags(els, cmd.asSetVisualFlags());
                // All four flags are set in one step, then the geometry document is recomputed
                // rather than only the drawing.
                els = upd.updateGeomDoc(els);
            } else if(cmd.isApplyRenderingStep()) {
                els = ELStateHelper.applyRenderingStep(els, cmd.asApplyRenderingStep());
                // A rendering step can change pages, so caret page references are checked again
                // afterwards.
                els = upd.validateCaretPosPageRefs(els);
            } else {
                // Any command kind not matched above is an error, so new kinds must get their own
                // branch.
                throw Err.errM(cmd);
            }
            return els;
        }

        /// <summary>
        /// A closed menu never needs closing. An opening or opened menu needs it only when its
        /// location equals loc. Any other menu state throws.
        /// </summary>
        private bool needClose(ContextMenuInternalState ctxMS, Pnt loc) {
            if(ctxMS.isClosed()) return false;
            else if(ctxMS.isOpening()) return ctxMS.asOpening().getLoc().eq(loc);
            else if(ctxMS.isOpened()) return ctxMS.asOpened().getLoc().eq(loc);
            else throw Err.errM(ctxMS);
        }

        private ELState highlightSelection(ELState els, CaretPos resPos) {
            ReportState rs = els.getState();
            VisibleSelectionsDict vsd = rs.getVisibleSelection();
            // The selection holds only resPos, tagged with the current user id, so any earlier
            // positions in this entry are not kept.
            VisibleSelections vs = VisibleSelections.create(els.getUserId(), CaretPosArray.EMPTY.add(resPos));
            vsd = vsd.put(vs);
            rs = rs.setVisibleSelection(vsd);
            return els.setState(rs);
        }

        /// <summary>
        /// Overwrites all four option flags with the values in vf, whatever they were before. The
        /// caller triggers the geometry update.
        /// </summary>
        private ELState setVisualFlags(ELState els, VisualFlags vf) {
            ELOptions ops = els.getOptions();
            ops = ops.setShowAllVariables(vf.getShowAllVariables()).setShowFormulas(vf.getShowFormulas()).setShowSpecialSigns(vf.getShowSpecialSigns()).setShowTableLines(vf.getShowTableLines());
            return els.setOptions(ops);
        }
    }
}
