/*
 * Provides static read and update helpers over the editor logic state, ELState. Updates never
 * change an instance in place: each setter returns a new state built through the nested setters.
 * The caret and visible-selection helpers look up entries by the state's user id and throw when
 * that entry is missing. The rendering helpers form a small state machine over No, ToBeStarted,
 * InProgress and Ignore. invalidateRendering marks a running render as Ignore, updateRendering
 * schedules a render when an update is needed, and applyRenderingStep takes in a finished step's
 * results and picks the next state.
 */
using ms = com.ms.vjsharp.lang;
using ocean.common;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.@base;
using genrap.renderschema;
using genrap.logic.intf.types;
using genrap.geom.intf.types;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
namespace genrap.logic.common {
/** Pomocna trida k ELState. 
*/
public class ELStateHelper {
    // -------------------------------------------------------------------------
    // DataMode
    // -------------------------------------------------------------------------
    public static DataMode getDataMode(ELState els) /*nm:getDataMode*/ {
        DataMode res;
        // When formulas are shown, the data mode carries the expressions' text instead of the
        // data. Both branches attach the same simple data dictionary.
        if (els.getOptions().getShowFormulas()) {
            res = DataMode.create(DataModeKind.createNormal(), DataModeBody.createShowFormulas(els.getExprsText()), els.getSimpleDict());
        } else {
            res = DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(els.getData()), els.getSimpleDict());
        }
        return res;
    }
    
    public static ReportSchema getReport(ELState els) /*nm:getReport*/ {
        return els.getState().getReport();
    }
    
    public static LimitedTreeData getData(ELState els) /*nm:getData*/ {
        return els.getData();
    }
    
    /// <summary>
    /// Only a chart element place or none is accepted; any other pointer kind throws.
    /// </summary>
    public static ELState setChartSelection(ELState els, RSChartElemPtr /*!place?*/ chartSel) /*nm:setChartSelection*/ {
        ReportLState lstate = els.getReportLState();
        if (chartSel.isChartElemPlace()) {
            lstate = lstate.setChartSelection(chartSel);
        } else if (chartSel.isNone()) {
            lstate = lstate.setChartSelection(RSChartElemPtr.createNone());
        } else {
            throw Err.errM(chartSel);
        }
        return els.setReportLState(lstate);
    }
    
    public static RSChartElemPtr /*!place?*/ getChartSelection(ELState els) /*nm:getChartSelection*/ {
        return els.getReportLState().getChartSelection();
    }
    
    public static CaretPos getCaretPos(ELState els) /*nm:getCaretPos*/ {
        string userId = els.getUserId();
        // Carets are kept per user, under the state's user id. A user with no caret is treated as
        // an error, not as an empty result.
        CaretPos cp = els.getState().getCarets().tryGet(userId);
        if (cp == null) {
            throw Err.err();
        }
        return cp;
    }
    
    public static ELState setGoToCaret(ELState els, bool goToCaret) /*nm:setGoToCaret*/ {
        CaretState old = els.getCaretState();
        RenderCaretState rcs = old.getRcs();
        rcs = rcs.setGoToCaret(goToCaret);
        CaretState loc = old.setRcs(rcs);
        // Changing the go-to-caret flag invalidates rendering, so the result of a render already
        // running is not fully applied.
        return invalidateRendering(els.setCaretState(loc));
    }
    
    public static bool getGoToCaret(ELState els) /*nm:getGoToCaret*/ {
        return els.getCaretState().getRcs().getGoToCaret();
    }
    
    public static ReportElemPtr getReportElemKind(ELState els) /*nm:getReportElemKind*/ {
        return getCaretPos(els).getBeg().getPrefix().getKind();
    }
    
    /// <summary>
    /// Main content gives false, header or footer gives true, and any other element kind throws.
    /// </summary>
    private static bool isHeaderFooterEdited(RSCaret caret) /*nm:isHeaderFooterEdited*/ {
        ReportElemPtr kind = caret.getPrefix().getKind();
        bool result;
        if (kind.isMainContent()) {
            result = false;
        } else if (kind.isFooter()) {
            result = true;
        } else if (kind.isHeader()) {
            result = true;
        } else {
            throw Err.errM(kind);
        }
        return result;
    }
    
    public static bool isHeaderFooterEdited(ELState els) /*nm:isHeaderFooterEdited*/ {
        RSCaret beg = getCaretPos(els).getBeg();
        return isHeaderFooterEdited(beg);
    }
    
    public static CaretPosDict getCarets(ELState els) /*nm:getCarets*/ {
        return els.getState().getCarets();
    }
    
    public static VisibleSelectionsDict getVisSelectionArrayDict(ELState els) /*nm:getVisSelectionArrayDict*/ {
        return els.getState().getVisibleSelection();
    }
    
    public static ReportWithData getReportWithData(ELState els) /*nm:getReportWithData*/ {
        ReportSchema report = getReport(els);
        DataMode dataMode = getDataMode(els);
        return ReportWithData.create(report, dataMode);
    }
    
    public static ELState setCaretPos(ELState els, CaretPos cp) /*nm:setCaretPos*/ {
        string userId = els.getUserId();
        ReportState state = els.getState();
        CaretPosDict carets = els.getState().getCarets();
        // Stores this user's caret under the user id, replacing any earlier one, then puts the new
        // dictionary back into the report state and the ELState.
        carets = carets.put(userId, cp);
        state = state.setCarets(carets);
        return els.setState(state);
    }
    
    /// <summary>
    /// Unlike the ELState overload, the formulas branch here uses ExprsText.EMPTY instead of any
    /// stored expression text, and the caller supplies the data and dictionary.
    /// </summary>
    public static ReportWithData getReportWithData(ReportState state, bool showFormulas, LimitedTreeData data, SimpleDataDict /*!item?*/ sdd) /*nm:getReportWithData*/ {
        ReportWithData res;
        if (showFormulas) {
            res = ReportWithData.create(state.getReport(), DataMode.create(DataModeKind.createNormal(), DataModeBody.createShowFormulas(ExprsText.EMPTY), sdd));
        } else {
            res = ReportWithData.create(state.getReport(), DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(data), sdd));
        }
        return res;
    }
    
    public static PageBreaks getPageBreaks(ELState els) /*nm:getPageBreaks*/ {
        return els.getState().getPBreaks();
    }
    
    public static int getPagesCount(ELState els) /*nm:getPagesCount*/ {
        // Page count is the number of page breaks plus one: no breaks gives 1 page, and 2 breaks
        // give 3.
        int res = getPageBreaks(els).getPtrs().size()+1;
        return res;
    }
    
    public static ExprInfoOption getExpr(ELState els) /*nm:getExpr*/ {
        return els.getReportLState().getExpr();
    }
    
    public static VisibleSelections getVisSelections(ELState els) /*nm:getVisSelections*/ {
        string userId = els.getUserId();
        VisibleSelections vs = els.getState().getVisibleSelection().tryGet(userId);
        if (vs == null) {
            throw Err.err();
        }
        return vs;
    }
    
    /// <summary>
    /// Returns null when no expression is selected and throws on an unknown option kind.
    /// </summary>
    public static FormatExpr tryGetFormatExpr(ELState els) /*nm:tryGetFormatExpr*/ {
        ExprInfoOption expr = getExpr(els);
        FormatExpr result;
        if (expr.isNone()) {
            result = null;
        } else if (expr.isExprInfo()) {
            result = expr.asExprInfo().tryGetFormatExpr();
        } else {
            throw Err.errM(expr);
        }
        return result;
    }
    
    public static ELState invalidateRendering(ELState els) /*nm:invalidateRendering*/ {
        RenderingState rs = els.getRendering();
        // Only a render in progress changes here: it becomes Ignore, so that applyRenderingStep
        // later takes no more than its view. The other states are already idle, ignored or waiting
        // to start.
        if (rs.isNo()) {
            // pass
        } else if (rs.isInProgress()) {
            els = els.setRendering(RenderingState.createIgnore());
        } else if (rs.isIgnore()) {
            // pass
        } else if (rs.isToBeStarted()) {
            // pass
        } else {
            throw Err.errM(rs);
        }
        return els;
    }
    
    public static ELState updateRendering(ELState state) /*nm:updateRendering*/ {
        RenderingState rs = state.getRendering();
        int startProportion;
        if (rs.isNo()) {
            // Schedules a render only when the state is idle and needs an update, carrying over
            // the proportion stored in No.
            if (state.getNeedUpdate()) {
                startProportion = rs.asNo();
                state = state.setRendering(RenderingState.createToBeStarted(startProportion));
            }
        } else if (rs.isInProgress()) {
            // pass
        } else if (rs.isIgnore()) {
            // pass
        } else if (rs.isToBeStarted()) {
            // pass
        } else {
            throw Err.errM(rs);
        }
        return state;
    }
    
    public static ELState applyRenderingStep(ELState els, RenderingStep step) /*nm:applyRenderingStep*/ {
        RenderingState rs = els.getRendering();
        int startProportion = 0;
        // The proportion stays 0 unless a render was in progress, so a step applied while in
        // Ignore restarts from 0.
        if (rs.isNo()) {
            // pass
        } else if (rs.isInProgress()) {
            startProportion = rs.asInProgress();
            // A step that was not invalidated replaces page breaks, render state, the need-update
            // flag, caret state, view and cache in one go.
            els = els.setState(els.getState().setPBreaks(step.getPbreaks()));
            els = els.setRenderState(step.getRenderState());
            els = els.setNeedUpdate(step.getNeedUpdate());
            els = els.setCaretState(step.getCaretState());
            els = els.setView(step.getView());
            els = els.setCache(step.getCache());
        } else if (rs.isIgnore()) {
            RenderDocDim dim1 = step.getView().getDim();
            RenderDocDim dim2 = els.getView().getDim();
            // For an invalidated step, only the view is taken, and only when its document size
            // equals the current one. Everything else, including the need-update flag, stays as it
            // was.
            if (dim1.eq(dim2)) {
                els = els.setView(step.getView());
            }
        } else if (rs.isToBeStarted()) {
            // pass
        } else {
            throw Err.errM(rs);
        }
        // For example, an Ignore step on a state that still needs an update ends as
        // ToBeStarted(0). An InProgress step with proportion 40 whose step clears the need-update
        // flag ends as No(40).
        if (els.getNeedUpdate()) {
            els = els.setRendering(RenderingState.createToBeStarted(startProportion));
        } else {
            els = els.setRendering(RenderingState.createNo(startProportion));
        }
        return els;
    }
} /*ELStateHelper*/

} /*genrap.logic.common*/
