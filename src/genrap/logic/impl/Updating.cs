/*
 * Keeps the editor state (ELState) in step with the report after edits, caret moves and view
 * changes. Most public methods take an ELState and return an updated one; every change is a setter
 * call whose returned value is reassigned and passed on. Drawing and caret visibility go to a
 * RenderAutomaton, caret repair goes to CaretUtils, and report queries go to ManipInfo. The main
 * refresh path draws, repairs the caret, resets walk and chart selection, and refreshes formula
 * text. doUpdateCaret then recomputes undo flags, the current style, the report-level state, caret
 * visibility and the enabled-action flags, all from the selection CaretUtils reads out of the
 * caret.
 */
namespace genrap.logic.impl
{
    using System;
    using ocean.common;
    using genrap.logic.impl.helpers;
    using genrap.logic.impl.expr;
    using genrap.logic.common;

/// <summary>
/// Every field is readonly and set in the constructor, so no field is reassigned between calls; all
/// per-call data travels in the ELState argument.
/// </summary>
public class Updating
    {
        private readonly genrap.geom.intf.Geom geom;
        private readonly genrap.logic.reportinfo.ManipInfo manip;
        /// <summary>
        /// One key names the initial caret in the CaretPosDict, the initial VisibleSelections and
        /// the ELState user slot, so these three entries line up.
        /// </summary>
        private const string initID = "localUser";
        /// <summary>
        /// Applied with setSeed to the incoming schema in mkInitialState, before the schema is laid
        /// out or stored.
        /// </summary>
        private static readonly genrap.reportschema.document.IdentGenSeed DEFAULT_SEED = genrap.reportschema.document.IdentGenSeed.create("", 0);
        /// <summary>
        /// Built once from the same geom the constructor receives, so drawing and caret-state
        /// changes use that geometry for every call.
        /// </summary>
        private readonly RenderAutomaton render;
        /// <summary>
        /// Used only by validateCaretPos and validateCaretPosPageRefs; the other methods obtain
        /// their CaretUtils through mkCU.
        /// </summary>
        private readonly genrap.geom.intf.CaretUtils cupdater;
        /// <summary>
        /// Computes the ContextAction for both updateContextMenu overloads, from the same erSchema
        /// and manip this class holds.
        /// </summary>
        private readonly ContextMenuUpdater ctxMenuUpd;
        /// <summary>
        /// Passed through to manip queries, pretty printing, expression-info conversion and type
        /// resolution, so every query here is answered against this one schema.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ERSchema erSchema;
        private readonly genrap.ufn.intf.types.UFNames ufNames;
        /// <summary>
        /// Stores the collaborators and builds the helpers once. The passed geom is both kept and
        /// handed to the RenderAutomaton.
        /// </summary>
        public Updating(genrap.geom.intf.Geom geom, genrap.logic.reportinfo.ManipInfo manip, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.ufn.intf.types.UFNames ufNames)
        {
            this.geom = geom;
            this.manip = manip;
            this.erSchema = erSchema;
            this.ufNames = ufNames;
            render = new RenderAutomaton(geom);
            cupdater = genrap.geom.GeomFactory.createCaretUtils();
            ctxMenuUpd = new ContextMenuUpdater(erSchema, manip);
        }
        /// <summary>
        /// Runs updateDrawing with true and then caretStateChange with false. updateDrawing below
        /// uses the opposite order with false for both calls, so the two methods are not
        /// interchangeable. mkInitialState calls this one right after creating the state.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateGeomDoc(genrap.logic.intf.types.ELState els)
        {
            els = render.updateDrawing(els, true);
            els = render.caretStateChange(els, false);
            return els;
        }
        /// <summary>
        /// The caret-state change runs before the drawing update here, and neither call gets true.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateDrawing(genrap.logic.intf.types.ELState els)
        {
            els = render.caretStateChange(els, false);
            els = render.updateDrawing(els, false);
            return els;
        }
        /// <summary>
        /// Overlays only the attributes the manip style actually carries; a null getter leaves the
        /// existing attribute in place. Example: if mbs has only a color, bd keeps its line style
        /// and thickness and just takes the new color.
        /// </summary>
        private genrap.logic.intf.types.BorderLine setBdLine(genrap.logic.intf.types.BorderLine bd, genrap.manip.intf.types.ManipBorderStyle mbs)
        {
            genrap.reportschema.@base.LineStyle tmp1_25 = mbs.tryGetLineStyle();
            if (tmp1_25 != null)
            {
                bd = bd.setLineStyle(tmp1_25);
            }
            genrap.reportschema.@base.Length tmp2_38 = mbs.tryGetThickness();
            if (tmp2_38 != null)
            {
                bd = bd.setThickness(tmp2_38);
            }
            genrap.reportschema.@base.Color tmp3_54 = mbs.tryGetColor();
            if (tmp3_54 != null)
            {
                bd = bd.setColor(tmp3_54);
            }
            return bd;
        }
        /// <summary>
        /// Builds a fresh BdStyle whose default line is the current state's line overlaid by mbs.
        /// Each side and the inner verticals and horizontals start as null and get a value only
        /// when mbs supplies one. So a side missing from mbs comes out null and is not carried over
        /// from the previous state, unlike the line.
        /// </summary>
        private genrap.logic.intf.types.ELState setBdStyle(genrap.logic.intf.types.ELState els, genrap.manip.intf.types.ManipBorderStyle mbs)
        {
            Updating fthis = this;
            // The base line is read from the incoming state, so repeated calls keep building on
            // whatever line was last stored.
            genrap.logic.intf.types.BorderLine bd = els.getBdStyle().getBdLine();
            bd = fthis.setBdLine(bd, mbs);
            genrap.logic.intf.types.BdStyle bdStyle = genrap.logic.intf.types.BdStyle.create(null, null, null, null, null, null, bd, null);
            genrap.reportschema.@base.RSBorderLine tmp5_46 = mbs.tryGetBottom();
            if (tmp5_46 != null)
            {
                bdStyle = bdStyle.setBottom(fthis.convert(tmp5_46));
            }
            genrap.reportschema.@base.RSBorderLine tmp6_58 = mbs.tryGetTop();
            if (tmp6_58 != null)
            {
                bdStyle = bdStyle.setTop(fthis.convert(tmp6_58));
            }
            genrap.reportschema.@base.RSBorderLine tmp7_68 = mbs.tryGetLeft();
            if (tmp7_68 != null)
            {
                bdStyle = bdStyle.setLeft(fthis.convert(tmp7_68));
            }
            genrap.reportschema.@base.RSBorderLine tmp8_80 = mbs.tryGetRight();
            if (tmp8_80 != null)
            {
                bdStyle = bdStyle.setRight(fthis.convert(tmp8_80));
            }
            genrap.reportschema.@base.RSBorderLine tmp9_93 = mbs.tryGetVertical();
            if (tmp9_93 != null)
            {
                bdStyle = bdStyle.setVertInner(fthis.convert(tmp9_93));
            }
            genrap.reportschema.@base.RSBorderLine tmp10_107 = mbs.tryGetHorizontal();
            if (tmp10_107 != null)
            {
                bdStyle = bdStyle.setHorizInner(fthis.convert(tmp10_107));
            }
            // The add-thickness flag is set only when mbs reports one; otherwise it keeps the null
            // it was created with.
            java.lang.Boolean tmp11_122 = mbs.tryGetAddBorderThickness();
            if (tmp11_122 != null)
            {
                bdStyle = bdStyle.setAddBorderThickness(tmp11_122);
            }
            return els.setBdStyle(bdStyle);
        }
        /// <summary>
        /// Copies the style, thickness and color of a schema border line into a logic BorderLine;
        /// each side in setBdStyle goes through here.
        /// </summary>
        private genrap.logic.intf.types.BorderLine convert(genrap.reportschema.@base.RSBorderLine line)
        {
            return genrap.logic.intf.types.BorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor());
        }
        /// <summary>
        /// A bare caret counts as no selection; normal, grid and table selections count as one. Any
        /// other kind throws the error built by Err.errM. updateReportLState stores this value, and
        /// doUpdateCaret reads it to decide on the caret change.
        /// </summary>
        private System.Boolean isSelection(genrap.reportschema.selAndPtrs.RSSel curSel)
        {
            System.Boolean ret_11;
            if ((curSel.isCaret()))
            {
                ret_11 = (false);
            }
            else
            {
                if (((curSel.isNormal()) || (curSel.isGrid()) || (curSel.isTable())))
                {
                    ret_11 = (true);
                }
                else
                {
                    throw Err.errM(curSel);
                }
            }
            return ret_11;
        }
        /// <summary>
        /// The selection style is computed first because getSelStyle and getBorderStyle both read
        /// els.getStyle(), and setStyle replaces it. The caret is repaired last so the stored
        /// position matches the report these styles were read from.
        /// </summary>
        private genrap.logic.intf.types.ELState updateCurStyle(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            genrap.logic.intf.types.ELStyle elStyle = fthis.getSelStyle(els);
            genrap.manip.intf.types.ManipBorderStyle manipBorderStyle = Updating.getBorderStyle(els, this.geom, this.manip);
            els = fthis.setBdStyle(els, manipBorderStyle);
            els = els.setStyle(elStyle);
            els = fthis.validateCaretPos(els);
            return els;
        }
        /// <summary>
        /// For a caret whose innermost pointer edge is a table cell, builds a table selection
        /// covering just that cell, so border and background queries see the cell. Grid edges and
        /// an empty pointer return sel unchanged, still a caret. Any other edge kind throws
        /// LogicErr.err().
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSSel borderSel(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSCaret cr)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr prefix = cr.getPrefix();
            genrap.reportschema.selAndPtrs.RSContentPtr cntPtr = prefix.getPtr();
            genrap.reportschema.selAndPtrs.RSSel ret_24;
            if (cntPtr.size()!=0)
            {
                // Only the last edge of the content pointer is inspected; outer edges stay part of
                // the path to the table element.
                genrap.reportschema.selAndPtrs.RSContentEdge elemPtr = cntPtr.get(cntPtr.size() - 1);
                genrap.reportschema.selAndPtrs.RSContentElemEdge elemEdge = elemPtr.getElemEdge();
                if (elemEdge.isTable())
                {
                    genrap.reportschema.selAndPtrs.ReportElemPtr kind = prefix.getKind();
                    System.Int32 row = elemEdge.asTable().getRow();
                    System.Int32 col = elemEdge.asTable().getCol();
                    // The table element is addressed by the path up to, but not including, the
                    // cell edge; the edge's own position then picks the table at that level.
                    cntPtr = cntPtr.remove(cntPtr.size() - 1);
                    genrap.reportschema.selAndPtrs.RSContentElemPtr elemPath = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(genrap.reportschema.selAndPtrs.RSReportContPtr.create(kind, cntPtr), elemPtr.getPos());
                    // Anchor and focus are the same cell. Example: a caret in row 2, column 1
                    // gives a table selection from (2,1) to (2,1).
                    sel = genrap.reportschema.selAndPtrs.RSSel.createTable(genrap.reportschema.selAndPtrs.RSTableSel.create(elemPath, genrap.reportschema.document.RSTableSelPtr.create(row, col), genrap.reportschema.document.RSTableSelPtr.create(row, col)));
                }
                else
                {
                    if (elemEdge.isGrid())
                    {
                        {
                        }
                    }
                    else
                    {
                        throw LogicErr.err();
                    }
                }
                ret_24 = sel;
            }
            else
            {
                ret_24 = sel;
            }
            return ret_24;
        }
        /// <summary>
        /// For a bare caret, the manip selection style is merged with the state's current style,
        /// and the font option is then combined with the default font. For a range, only the
        /// paragraph style converted from the manip result is used, and the current state style is
        /// not merged in.
        /// </summary>
        private genrap.logic.intf.types.ELStyle getSelStyle(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            genrap.reportschema.selAndPtrs.RSSel sel = fthis.getCurSel(els);
            // The current state style is converted with FontStyleHelper and given to manip, so the
            // selection style is resolved relative to it.
            genrap.manip.intf.types.ManipStyle selStyle = this.manip.getSelectionStyle(ELStateHelper.getReport(els), sel, FontStyleHelper.convert(els.getStyle()));
            genrap.logic.intf.types.ELStyle ret_46;
            if ((sel.isCaret()))
            {
                genrap.logic.intf.types.ELStyle elStyle = StyleUtils.createCurrentElemStyleForManip(selStyle, els.getStyle());
                genrap.logic.intf.types.FontOption font = elStyle.getFont();
                font = StyleUtils.updateFontOption(font, fthis.getInitialFont());
                genrap.logic.intf.types.ELStyle style = elStyle.setFont(font);
                ret_46 = style;
            }
            else
            {
                ret_46 = StyleUtils.convertManipParStyle(selStyle);
            }
            return ret_46;
        }
        /// <summary>
        /// If a chart element is selected and maps to an expression (a series or the x-value
        /// labels), that expression replaces exprPtr. Otherwise the passed pointer is used. With no
        /// chart selection, exprPtr goes straight to manip. A chart selection of any other kind
        /// throws.
        /// </summary>
        private genrap.manip.intf.types.DataPtr tryGetDataPtr(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSExprPtr exprPtr)
        {
            Updating fthis = this;
            genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection2 = els.getReportLState().getChartSelection();
            if ((chartSelection2.isNone()))
            {
            }
            else
            {
                if ((chartSelection2.isChartElemPlace()))
                {
                    genrap.reportschema.selAndPtrs.RSExprPtr tmp5_18 = fthis.tryConvertToExprPtr(chartSelection2.asChartElemPlace());
                    // tryConvertToExprPtr returns null for chart parts without an expression, and
                    // in that case the caller's pointer is kept.
                    if (tmp5_18 != null)
                    {
                        exprPtr = tmp5_18;
                    }
                }
                else
                {
                    throw Err.errM(chartSelection2);
                }
            }
            return this.manip.tryGetDataPtr(els.getState().getReport(), exprPtr);
        }
        /// <summary>
        /// Interprets the current caret against the report with its data. A caret with distinct
        /// ends becomes a range selection, and equal ends stay a caret.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSSel getCurSel(genrap.logic.intf.types.ELState els)
        {
            return Updating.mkCU().interpretCaretAsSelection(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
        }
        /// <summary>
        /// Static so callers without an instance can read the border style of the current
        /// selection. A caret in a table cell is widened by borderSel to a one-cell table
        /// selection, so the cell's borders are reported. Other carets and all normal, grid and
        /// table selections pass through unchanged. Unknown kinds throw LogicErr.err().
        /// </summary>
        public static genrap.manip.intf.types.ManipBorderStyle getBorderStyle(genrap.logic.intf.types.ELState els, genrap.geom.intf.Geom geom, genrap.logic.reportinfo.ManipInfo manipInfo)
        {
            genrap.geom.intf.CaretUtils cu = Updating.mkCU();
            genrap.reportschema.selAndPtrs.RSSel sel = cu.interpretCaretAsSelection(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
            if ((sel.isCaret()))
            {
                genrap.reportschema.selAndPtrs.RSCaret cr = sel.asCaret();
                sel = Updating.borderSel(sel, cr);
            }
            else
            {
                if (((sel.isGrid()) || (sel.isNormal()) || (sel.isTable())))
                {
                    {
                    }
                }
                else
                {
                    throw LogicErr.err();
                }
            }
            return manipInfo.getBorderStyle(ELStateHelper.getReport(els), sel, FontStyleHelper.convert(els.getStyle()));
        }
        /// <summary>
        /// Uses the same selection adjustment as getBorderStyle, so a caret in a table cell reports
        /// that cell's background; the result comes from manipInfo.getBackgroundStyle.
        /// </summary>
        public static genrap.manip.intf.types.ManipBackgroundStyle getBackgroundStyleStyle(genrap.logic.intf.types.ELState els, genrap.geom.intf.Geom geom, genrap.logic.reportinfo.ManipInfo manipInfo)
        {
            genrap.geom.intf.CaretUtils cu = Updating.mkCU();
            genrap.reportschema.selAndPtrs.RSSel sel = cu.interpretCaretAsSelection(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
            if ((sel.isCaret()))
            {
                genrap.reportschema.selAndPtrs.RSCaret cr = sel.asCaret();
                sel = Updating.borderSel(sel, cr);
            }
            else
            {
                if (((sel.isGrid()) || (sel.isNormal()) || (sel.isTable())))
                {
                    {
                    }
                }
                else
                {
                    throw LogicErr.err();
                }
            }
            return manipInfo.getBackgroundStyle(ELStateHelper.getReport(els), sel, FontStyleHelper.convert(els.getStyle()));
        }
        /// <summary>
        /// Full refresh after a report change. The drawing is updated first so caret repair works
        /// on the state updateDrawing returned. The walk state is reset and the chart selection
        /// cleared, so the later error lookup in updateExprInfo uses the state's selected
        /// expression and not a stale chart element. updateCurStyle is forwarded to doUpdateCaret.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateReportAndCaretPos(genrap.logic.intf.types.ELState els, System.Boolean updateCurStyle)
        {
            Updating fthis = this;
            els = render.updateDrawing(els, true);
            els = fthis.validateCaretPos(els);
            els = els.setWalk(genrap.logic.intf.types.WalkState.createInitial());
            els = ELStateHelper.setChartSelection(els, genrap.reportschema.selAndPtrs.RSChartElemPtr.createNone());
            els = fthis.updatePrittyExpr(els);
            els = fthis.doUpdateCaret(els, updateCurStyle);
            return els;
        }
        /// <summary>
        /// Shorthand that always refreshes the current style; updateCaret uses it.
        /// </summary>
        private genrap.logic.intf.types.ELState doUpdateCaret(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            return fthis.doUpdateCaret(els, true);
        }
        /// <summary>
        /// Undo flags are set first. updateActionsEnabled runs last and starts from the action
        /// flags already in els, so those undo flags survive it. The report-level state, including
        /// the selection flag, must be updated before that flag is read for the caret decision.
        /// </summary>
        private genrap.logic.intf.types.ELState doUpdateCaret(genrap.logic.intf.types.ELState els, System.Boolean updateCurStyle)
        {
            Updating fthis = this;
            els = fthis.updateUndo(els);
            if (updateCurStyle)
            {
                els = fthis.updateCurStyle(els);
            }
            els = fthis.updateReportLState(els);
            // caretStateChange(true) runs when there is no range selection, or when the state asks
            // to go to the caret; a range selection without that request leaves the caret state as
            // it is.
            if (((!(els.getReportLState().getIsSelection()))||(ELStateHelper.getGoToCaret(els))))
            {
                els = render.caretStateChange(els, true);
            }
            else
            {
            }
            els = fthis.updateActionsEnabled(els);
            return els;
        }
        /// <summary>
        /// Expression info is refreshed first and stored in the ReportLState, and the old state is
        /// read after that, so the new expression info is kept. Entity stack, content modifiers,
        /// links, the selection flag and the expression dictionary are then replaced from the
        /// current selection. The header and footer editing option is synced too.
        /// </summary>
        private genrap.logic.intf.types.ELState updateReportLState(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            els = fthis.updateExprInfo(els);
            genrap.reportschema.selAndPtrs.RSSel sel = fthis.getCurSel(els);
            genrap.reportschema.document.ReportSchema rptSchema = ELStateHelper.getReport(els);
            genrap.logic.intf.types.ReportLState oldRLSt = els.getReportLState();
            // Each setter takes the previous ReportLState value, so the fields are layered onto
            // the state that already holds the fresh expression info.
            genrap.logic.intf.types.ReportLState rLSt = oldRLSt.setEntityStack(this.manip.getCurrentEntityStack(rptSchema, sel, this.erSchema));
            rLSt = rLSt.setSelections(this.geom.getContentModifiers(ELStateHelper.getReportWithData(els), sel));
            rLSt = rLSt.setLinks(this.manip.getCurrentRptLinks(els, sel));
            rLSt = rLSt.setIsSelection(fthis.isSelection(sel));
            rLSt = rLSt.setExprs(this.manip.getExprDict(rptSchema, erSchema));
            els = els.setReportLState(rLSt);
            // The editing flag in options is recomputed from the state on each call, not kept from
            // earlier.
            els = els.setOptions(els.getOptions().setEditHeaderFooter(ELStateHelper.isHeaderFooterEdited(els)));
            return els;
        }
        /// <summary>
        /// No selected expression gives an empty ExprOption and no error kind. A selected pointer
        /// gets its info from manip and an error kind from the data. Any other kind throws. Both
        /// are then converted together into the ExprInfoOption stored on the report-level state.
        /// </summary>
        private genrap.logic.intf.types.ELState updateExprInfo(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            genrap.manip.intf.types.ExprOption exprInfo;
            genrap.logic.intf.types.ExprPtrOption exprPtr2 = els.getState().getSelectedExprPtr();
            // Stays null unless a pointer is selected and an error is found, and the converter
            // receives it as is.
            genrap.logic.intf.types.ExprErrorKind errorKind = null;
            if ((exprPtr2.isNone()))
            {
                exprInfo = genrap.manip.intf.types.ExprOption.createNone();
            }
            else
            {
                if ((exprPtr2.isPtr()))
                {
                    genrap.reportschema.selAndPtrs.RSExprPtr exprPtr = exprPtr2.asPtr();
                    exprInfo = this.manip.getExprInfo(erSchema, ELStateHelper.getReport(els), exprPtr);
                    errorKind = fthis.tryGetErrorKind(els, exprPtr);
                }
                else
                {
                    throw Err.errM(exprPtr2);
                }
            }
            genrap.logic.intf.types.ExprInfoOption convExprInfo = ExprOptionConverter.convertToExprInfoOption(exprInfo, this.manip, erSchema, ufNames, errorKind);
            genrap.logic.intf.types.ReportLState rls2 = els.getReportLState().setExpr(convExprInfo);
            return els.setReportLState(rls2);
        }
        /// <summary>
        /// Maps a selected chart element to the expression behind it. A series number n becomes a
        /// series pointer for n with the main inner expression, and the x-value labels become a
        /// labels pointer. The listed parts, such as title, axes, grids and legend, have no
        /// expression and return null. An unknown kind throws.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSExprPtr tryConvertToExprPtr(genrap.reportschema.selAndPtrs.RSChartElemPlace place)
        {
            genrap.reportschema.selAndPtrs.RSContentElemPtr pos = place.getChartPtr();
            genrap.reportschema.document.ChartElemPtr chartElemPtr = place.getChartElemPtr();
            genrap.reportschema.selAndPtrs.ChartExprPtr chartKind;
            if ((chartElemPtr.isSerie()))
            {
                // Example: series 2 gives ChartExprPtr.createSeries(GeneralExprPtr.create(2,
                // main)).
                System.Int32 seriesNo = chartElemPtr.asSerie();
                chartKind = genrap.reportschema.selAndPtrs.ChartExprPtr.createSeries(genrap.reportschema.selAndPtrs.GeneralExprPtr.create(seriesNo, genrap.reportschema.selAndPtrs.InnerExprPtr.createMain()));
            }
            else
            {
                if ((chartElemPtr.isXValueLabels()))
                {
                    chartKind = genrap.reportschema.selAndPtrs.ChartExprPtr.createLabels(genrap.reportschema.selAndPtrs.InnerExprPtr.createMain());
                }
                else
                {
                    if (((chartElemPtr.isTitle()) || (chartElemPtr.isYValueLabels()) || (chartElemPtr.isBackground()) || (chartElemPtr.isDataArea()) || (chartElemPtr.isHGridStyle()) || (chartElemPtr.isVGridStyle()) || (chartElemPtr.isLegend()) || (chartElemPtr.isAxeX()) || (chartElemPtr.isAxeY()) || (chartElemPtr.isAxeXLabel()) || (chartElemPtr.isAxeYLabel()) || (chartElemPtr.isHGridWall()) || (chartElemPtr.isVGridWall()) || (chartElemPtr.isBorder())))
                    {
                        return null;
                    }
                    else
                    {
                        throw Err.errM(chartElemPtr);
                    }
                }
            }
            // The pointer is rooted at the chart's content and element position, so it addresses
            // the chart as a regular element whose body points into the chart.
            return genrap.reportschema.selAndPtrs.RSExprPtr.create(pos.getContent(), genrap.reportschema.selAndPtrs.RSExprElemPtr.createRegularElem(genrap.reportschema.selAndPtrs.RSRegularElemPtr.create(pos.getPos(), genrap.reportschema.selAndPtrs.RSRegularElemPtrBody.createChart(chartKind))));
        }
        /// <summary>
        /// An expression error takes precedence over a listing error. Null comes back when no data
        /// pointer is found or when neither error exists in the current tree data.
        /// </summary>
        private genrap.logic.intf.types.ExprErrorKind tryGetErrorKind(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSExprPtr exprPtr)
        {
            Updating fthis = this;
            // tryGetDataPtr may replace the passed pointer with the selected chart element's
            // expression, so errors are looked up for what is actually selected.
            genrap.manip.intf.types.DataPtr dataPtr = fthis.tryGetDataPtr(els, exprPtr);
            if (dataPtr != null)
            {
                genrap.odl.intf.types.datatypes.TreeData lState = els.getData().getData();
                genrap.odl.intf.types.datatypes.DataErrorInfo tmp5_36 = DataPtrHelper.tryGetExprError(dataPtr, lState);
                if (tmp5_36 != null)
                {
                    return genrap.logic.intf.types.ExprErrorKind.createExpr(tmp5_36);
                }
                genrap.logic.intf.types.ListingError tmp8_52 = DataPtrHelper.tryGetErrorListing(dataPtr, lState);
                if (tmp8_52 != null)
                {
                    return genrap.logic.intf.types.ExprErrorKind.createListing(tmp8_52);
                }
            }
            return null;
        }
        /// <summary>
        /// Only with formulas shown is the pretty-printed text rebuilt from the current report;
        /// otherwise els is returned untouched. The report state read before setExprsText is
        /// written back after it.
        /// </summary>
        private genrap.logic.intf.types.ELState updatePrittyExpr(genrap.logic.intf.types.ELState els)
        {
            if ((els.getOptions().getShowFormulas()))
            {
                genrap.logic.intf.types.ReportState state = els.getState();
                els = els.setExprsText(this.manip.prettyPrint(state.getReport(), erSchema, ufNames));
                els = els.setState(state);
            }
            else
            {
            }
            return els;
        }
        /// <summary>
        /// Lighter refresh than updateReportAndCaretPos. It updates expression info and formula
        /// text, redraws, repairs the caret and makes the caret state change. Undo flags, style,
        /// walk and chart selection, and action flags are left as they were.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateOperation(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            // Expression info runs before the redraw, so the drawing and any later reader see the
            // current expression.
            els = fthis.updateExprInfo(els);
            els = fthis.updatePrittyExpr(els);
            els = render.updateDrawing(els, true);
            els = fthis.validateCaretPos(els);
            return render.caretStateChange(els, true);
        }
        /// <summary>
        /// Hands the caret, the report with data and the page count to cupdater.repairCaretPos, and
        /// stores whatever comes back, even when it is the same position.
        /// </summary>
        private genrap.logic.intf.types.ELState validateCaretPos(genrap.logic.intf.types.ELState els)
        {
            genrap.geom.intf.types.CaretPos caret = ELStateHelper.getCaretPos(els);
            genrap.geom.intf.types.ReportWithData rowData = ELStateHelper.getReportWithData(els);
            System.Int32 pNo = ELStateHelper.getPagesCount(els);
            caret = cupdater.repairCaretPos(rowData, caret, pNo);
            els = ELStateHelper.setCaretPos(els, caret);
            return els;
        }
        /// <summary>
        /// Same inputs as validateCaretPos but uses repairCaretPosPageRefs; public so callers can
        /// run this variant on its own.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState validateCaretPosPageRefs(genrap.logic.intf.types.ELState els)
        {
            genrap.geom.intf.types.CaretPos caret = ELStateHelper.getCaretPos(els);
            genrap.geom.intf.types.ReportWithData rowData = ELStateHelper.getReportWithData(els);
            System.Int32 pNo = ELStateHelper.getPagesCount(els);
            caret = cupdater.repairCaretPosPageRefs(rowData, caret, pNo);
            els = ELStateHelper.setCaretPos(els, caret);
            return els;
        }
        /// <summary>
        /// Redraws with false and then runs the full caret update, including the current-style
        /// refresh through the one-argument doUpdateCaret.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateCaret(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            els = render.updateDrawing(els, false);
            els = fthis.doUpdateCaret(els);
            return els;
        }
        /// <summary>
        /// Undo is enabled when the command list is non-empty, and redo when the redo list is.
        /// Example: three commands and an empty redo list give canUndo true and canRedo false. The
        /// other action flags are kept.
        /// </summary>
        private genrap.logic.intf.types.ELState updateUndo(genrap.logic.intf.types.ELState els)
        {
            genrap.logic.intf.types.UndoQueue undoState = els.getUndo();
            genrap.logic.intf.types.ActionsEnabled actions = els.getActionsEnabled();
            genrap.logic.intf.types.UndoState undoSt = actions.getUndo();
            undoSt = undoSt.setCanUndo(undoState.getCmds().size() > 0);
            undoSt = undoSt.setCanRedo(undoState.getRedo().size() > 0);
            els = els.setActionsEnabled(actions.setUndo(undoSt));
            return els;
        }
        /// <summary>
        /// Only replaces the drag state; no redraw or caret change follows here.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateDragState(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragState state)
        {
            els = els.setDrag(state);
            return els;
        }
        /// <summary>
        /// Wraps the column into a column drag state and stores it through updateDragState.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateDragColumn(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragColumn column)
        {
            return updateDragState(els, genrap.logic.intf.types.DragState.createColumn(column));
        }
        /// <summary>
        /// Builds the first ELState from a schema and data. It lays out and draws with the passed
        /// geom, fills every part of the state with initial values, and then runs the same update
        /// steps used after edits. The passed schema is used for pretty printing and the expression
        /// dictionary; the held erSchema still serves the later update calls.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState mkInitialState(genrap.geom.intf.Geom geom, genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.LimitedTreeData data, System.Boolean convert, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, System.Boolean renderingInProgress)
        {
            Updating fthis = this;
            System.Boolean showSpecialSigns = vf.getShowSpecialSigns();
            System.Boolean showTableLines = vf.getShowTableLines();
            System.Boolean showAllVariables = vf.getShowAllVariables();
            System.Boolean showFormulas = vf.getShowFormulas();
            genrap.geom.intf.types.DataMode dataMode;
            System.Boolean scaleToFit = false;
            genrap.reportschema.ExprsText text;
            // With formulas shown, the layout's data mode carries the pretty-printed text, and the
            // same text is kept in the state. Otherwise the data mode carries the data and the
            // stored text is ExprsText.EMPTY.
            if ((showFormulas))
            {
                text = this.manip.prettyPrint(rs, schema, ufNames);
                dataMode = genrap.geom.intf.types.DataMode.create(genrap.geom.intf.types.DataModeKind.createNormal(), genrap.geom.intf.types.DataModeBody.createShowFormulas(text), sdd);
            }
            else
            {
                text = genrap.reportschema.ExprsText.EMPTY;
                dataMode = genrap.geom.intf.types.DataMode.create(genrap.geom.intf.types.DataModeKind.createNormal(), genrap.geom.intf.types.DataModeBody.createData(data), sdd);
            }
            genrap.geom.intf.types.PageBreaks pBreaks = geom.mkEmptyPageBreaks();
            // The seed is set before rs is wrapped for layout, so the drawn report and the one
            // stored in ReportState are the same seeded schema.
            rs = rs.setSeed(DEFAULT_SEED);
            genrap.geom.intf.types.ReportWithData rowData = genrap.geom.intf.types.ReportWithData.create(rs, dataMode);
            // The start caret is the beginning of the main content. Using it for both ends makes a
            // bare caret, not a range.
            genrap.reportschema.selAndPtrs.RSCaret caret = Updating.mkCU().getDocBeginCaret(rowData, genrap.reportschema.selAndPtrs.ReportElemPtr.createMainContent());
            genrap.geom.intf.types.CaretPos curCarP = genrap.geom.intf.types.CaretPos.create(caret, caret);
            genrap.geom.intf.types.VisibleSelections selections = genrap.geom.intf.types.VisibleSelections.create(initID, genrap.geom.intf.types.CaretPosArray.EMPTY);
            // Laid out from empty page breaks and an empty cache. The resulting document is drawn,
            // its page breaks go into ReportState, and its cache becomes the RenderCache.
            genrap.geom.intf.cache.types.GeomDocCache geomAndCache = geom.layoutPageWithCaret(rowData, pBreaks, caret, geom.mkEmptyCache());
            genrap.geom.intf.types.GeomDocWithBreaks geomAndBreaks = geomAndCache.getDoc();
            genrap.logic.intf.types.DragState drag = genrap.logic.intf.types.DragState.createNormal();
            genrap.renderschema.RenderDoc renderDoc = geom.drawDoc(rowData, geomAndBreaks.getGeomDoc(), curCarP, selections, DragVisUtils.getVis(drag), showSpecialSigns, showTableLines, showAllVariables, scaleToFit, 0, 1, genrap.reportschema.selAndPtrs.RSChartElemPtr.createNone());
            genrap.logic.intf.types.ELStyle st = fthis.getInitialStyle();
            genrap.logic.intf.types.BdStyle bd = fthis.getInitialBdStyle();
            genrap.logic.intf.types.LogicBackgroundStyle bg = fthis.getInitialBackgroundStyle();
            // One caret entry under the initial user key; VisibleSelections was created under the
            // same key with no extra carets.
            genrap.geom.intf.types.CaretPosDict curCaretPos = genrap.geom.intf.types.CaretPosDict.EMPTY.put(initID, curCarP);
            genrap.logic.intf.types.HeadersEditState headerEditState = genrap.logic.intf.types.HeadersEditState.createNotEdited();
            genrap.geom.intf.types.VisibleSelectionsDict selectionsDict = genrap.geom.intf.types.VisibleSelectionsDict.EMPTY.put(selections);
            genrap.logic.intf.types.ReportState repState = genrap.logic.intf.types.ReportState.create(curCaretPos, selectionsDict, rs, geomAndBreaks.getPbreaks(), headerEditState, genrap.logic.intf.types.ExprPtrOption.createNone());
            // Starts with no expression info, no selection, empty modifiers and links, an empty
            // entity stack and no chart selection. Only the expression dictionary is computed from
            // the report.
            genrap.logic.intf.types.ReportLState reportLState = genrap.logic.intf.types.ReportLState.create(genrap.logic.intf.types.ExprInfoOption.createNone(), false, genrap.reportschema.document.ContentModifierDataArrays.EMPTY, genrap.reportschema.document.RSContentLinksPath.EMPTY, genrap.odl.intf.types.query.EntityStack.create(genrap.odl.intf.types.query.EnvStack.EMPTY), genrap.reportschema.selAndPtrs.RSChartElemPtr.createNone(), this.manip.getExprDict(rs, schema));
            // The undo queue is seeded from the same ReportState, so the state it starts from
            // matches the report just laid out.
            genrap.logic.intf.types.UndoQueue undoState = genrap.logic.undo.ReportUndo.createInitialUndoState(repState);
            genrap.logic.intf.types.RenderState renderState = genrap.logic.intf.types.RenderState.mkDrawPage(genrap.logic.intf.types.CurrentPageNo.create(0), 0);
            System.Int32 cursorInterval = 2;
            // Every action flag starts false; updateActionsEnabled below recomputes them from the
            // start caret before the state is returned.
            genrap.logic.intf.types.ActionsEnabled actions = genrap.logic.intf.types.ActionsEnabled.create(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, genrap.logic.intf.types.InsertState.create(false, false), false, false, genrap.logic.intf.types.UndoState.create(false, false), false, false, false, false, false, false, false, false, false, false, false);
            genrap.logic.intf.types.RenderCache cache = Updating.mkRenderCache(geomAndCache.getCache());
            // Rendering is marked to start only when none is already in progress; otherwise the
            // state is set to ignore it.
            genrap.logic.intf.types.RenderingState rendering = !renderingInProgress?genrap.logic.intf.types.RenderingState.createToBeStarted(0):genrap.logic.intf.types.RenderingState.createIgnore();
            genrap.logic.intf.types.ELState els = genrap.logic.intf.types.ELState.create(cache, renderDoc, st, bd, bg, cursorInterval, renderState, rendering, genrap.logic.intf.types.CaretState.create(genrap.logic.intf.types.RenderCaretState.create(0, true, false), true), true, repState, reportLState, data, genrap.logic.intf.types.WalkState.createInitial(), drag, genrap.logic.intf.types.AutoScroll.create(genrap.logic.intf.types.AutoScrollRunning.createStopped(), genrap.logic.intf.types.Loc.create(0, 0, 0)), showFormulas, Updating.initID, genrap.reportschema.clipboard.RSClipboard.createEmpty(), fthis.getInitialOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, false), genrap.logic.intf.types.MouseCursor.createArrow(), undoState, genrap.reportschema.clipboard.RSClipboard.createEmpty(), actions, genrap.logic.intf.types.ContextMenuInternalState.createClosed(), sdd, genrap.logic.intf.types.ArgNamesDict.EMPTY, text, genrap.logic.intf.types.SelectedLink.create(-1, -1));
            // Runs updateGeomDoc, then style, report-level state and action flags, in the order
            // doUpdateCaret uses, so the initial state looks like one produced by a normal update.
            els = this.updateGeomDoc(els);
            els = fthis.updateCurStyle(els);
            els = fthis.updateReportLState(els);
            els = fthis.updateActionsEnabled(els);
            // Runs after updateActionsEnabled and overwrites its border and background flags.
            // These two flags are decided from the raw start caret, not from the selection
            // CaretUtils interprets.
            els = fthis.updateBordersAndBackgroundStyleEnabled(els, genrap.reportschema.selAndPtrs.RSSel.createCaret(caret));
            return els;
        }
        /// <summary>
        /// Wraps the geometry cache from layout into the logic-level RenderCache stored in ELState.
        /// </summary>
        private static genrap.logic.intf.types.RenderCache mkRenderCache(genrap.geom.intf.cache.types.GeomBoxCache cache)
        {
            return genrap.logic.intf.types.RenderCache.create(cache);
        }
        /// <summary>
        /// The five ActionsEnabled-level updaters are chained on one value and stored before the
        /// ELState-level updaters run. Those later updaters read the flags back from els, so the
        /// store must come first. The context menu is refreshed last, with the same selection and
        /// report.
        /// </summary>
        private genrap.logic.intf.types.ELState updateActionsEnabled(genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            genrap.logic.intf.types.ActionsEnabled ret_59 = els.getActionsEnabled();
            genrap.reportschema.document.ReportSchema rs = ELStateHelper.getReport(els);
            genrap.geom.intf.types.CaretPos curCaretPos = ELStateHelper.getCaretPos(els);
            genrap.geom.intf.types.ReportWithData rcd = ELStateHelper.getReportWithData(els);
            // The selection is interpreted once here and shared by every updater, so all flags
            // describe the same selection.
            genrap.reportschema.selAndPtrs.RSSel sel = Updating.mkCU().interpretCaretAsSelection(rcd, curCaretPos);
            genrap.logic.intf.types.ExprInfoOption exprInfo = els.getReportLState().getExpr();
            ret_59 = fthis.updateActionsEnabledForGroup(ret_59, rs, sel);
            ret_59 = fthis.updateActionsEnabledForFilterSort(ret_59, rs, sel, els);
            ret_59 = fthis.updateActionsEnabledForChart(ret_59, rs, sel);
            ret_59 = fthis.updateActionsEnabledForTableGrid(ret_59, rs, sel);
            ret_59 = fthis.updateActionsEnabledOther(ret_59, rs, sel, curCaretPos, els, exprInfo);
            els = els.setActionsEnabled(ret_59);
            els = fthis.updateBordersAndBackgroundStyleEnabled(els, sel);
            els = fthis.updateGridHeaderAndFooterEnabled(els, rs, sel);
            els = fthis.updateAnalysisEnabled(els, rs);
            return fthis.updateContextMenu(els, sel, rcd);
        }
        /// <summary>
        /// Analysis is enabled when manip finds group-by items for the current caret. The selection
        /// for that lookup is taken from rs in normal data mode carrying the current data, whether
        /// or not formulas are shown.
        /// </summary>
        private genrap.logic.intf.types.ELState updateAnalysisEnabled(genrap.logic.intf.types.ELState els, genrap.reportschema.document.ReportSchema rs)
        {
            genrap.logic.intf.types.ActionsEnabled actions = els.getActionsEnabled();
            genrap.odl.intf.types.expr.GroupByExpr groupByExpr = this.manip.tryGetItems(els.getState().getReport(), erSchema, this.manip.getSel(genrap.geom.intf.types.ReportWithData.create(rs, genrap.geom.intf.types.DataMode.create(genrap.geom.intf.types.DataModeKind.createNormal(), genrap.geom.intf.types.DataModeBody.createData(els.getData()), els.getSimpleDict())), ELStateHelper.getCaretPos(els)));
            actions = actions.setIsAnalysisEnabled(!(null==groupByExpr));
            els = els.setActionsEnabled(actions);
            return els;
        }
        /// <summary>
        /// Copy and cut are enabled exactly when the selection is not a bare caret; XOR with true
        /// negates isCaret. Paste is set true on every call.
        /// </summary>
        private genrap.logic.intf.types.ActionsEnabled updateActionsEnabledOther(genrap.logic.intf.types.ActionsEnabled enabled, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.geom.intf.types.CaretPos caret, genrap.logic.intf.types.ELState els, genrap.logic.intf.types.ExprInfoOption exprInfo)
        {
            System.Boolean TrueValue = true;
            Updating fthis = this;
            enabled = enabled.setRepositoryLinkActive(fthis.isRepositoryLinkActive(caret, rs));
            enabled = enabled.setCanEditBarcode(this.manip.isInsideBarcode(sel, rs));
            enabled = enabled.setIsImage(this.manip.isImageSelected(rs, sel));
            enabled = enabled.setCanCopy(fthis.isCaret(sel) ^ TrueValue);
            enabled = enabled.setCanCut(fthis.isCaret(sel) ^ TrueValue);
            enabled = enabled.setCanExpandAggregation(fthis.canExpandAggregation(rs, sel));
            enabled = enabled.setCanPaste(true);
            enabled = enabled.setCanAddAgrFuncGeneral(fthis.canAddAgrFuncGeneral(rs, sel));
            enabled = enabled.setCanAddAgrFuncMath(fthis.canAddAgrFuncMath(rs, sel));
            enabled = enabled.setIsDatetimeType(fthis.isDatetimeType(rs, sel));
            enabled = enabled.setIsNumberType(fthis.isNumberType(rs, sel));
            enabled = enabled.setIsFontAvailable(this.manip.isFontAvailable(els, sel));
            // Reads the expression info that updateReportLState stored, so it must run after that
            // step, as doUpdateCaret ensures.
            enabled = enabled.setIsFormatExpr(fthis.isFormatExpr(exprInfo));
            return enabled;
        }
        /// <summary>
        /// True only when expression info is present and carries a format expression. An absent
        /// info gives false, and any other kind throws.
        /// </summary>
        private System.Boolean isFormatExpr(genrap.logic.intf.types.ExprInfoOption exprInfo)
        {
            System.Boolean ret_16;
            if ((exprInfo.isNone()))
            {
                ret_16 = (false);
            }
            else
            {
                if ((exprInfo.isExprInfo()))
                {
                    ret_16 = (!(null==(exprInfo.asExprInfo().tryGetFormatExpr())));
                }
                else
                {
                    throw Err.errM(exprInfo);
                }
            }
            return ret_16;
        }
        /// <summary>
        /// Distinguishes a bare caret from normal, grid and table selections; any other kind throws
        /// through Err.err().
        /// </summary>
        private System.Boolean isCaret(genrap.reportschema.selAndPtrs.RSSel sel)
        {
            System.Boolean ret_17;
            if ((sel.isCaret()))
            {
                ret_17 = (true);
            }
            else
            {
                if (((sel.isGrid()) || (sel.isNormal()) || (sel.isTable())))
                {
                    ret_17 = (false);
                }
                else
                {
                    throw Err.err();
                }
            }
            return ret_17;
        }
        /// <summary>
        /// Cell alignment and column width are allowed inside a table or grid. Row height is
        /// allowed only inside a table. The insert state takes grid-or-table as its first flag and
        /// table-only as its second.
        /// </summary>
        private genrap.logic.intf.types.ActionsEnabled updateActionsEnabledForTableGrid(genrap.logic.intf.types.ActionsEnabled enabled, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            System.Boolean isTable = this.manip.isInsideTable(sel);
            System.Boolean isGrid = this.manip.isInsideGrid(sel);
            System.Boolean canSplit = Updating.convert(this.manip.canSplitCell(rs, sel));
            System.Boolean canMerge = this.manip.canMergeCells(rs, sel);
            enabled = enabled.setCanAlignCell(((isTable) || (isGrid)));
            enabled = enabled.setCanChangeColumnWidth(((isTable) || (isGrid)));
            enabled = enabled.setInsert(genrap.logic.intf.types.InsertState.create(((isGrid) || (isTable)), isTable));
            enabled = enabled.setCanChangeGridIntoChart(this.manip.canChangeIntoChart(sel, rs));
            enabled = enabled.setCanChangeRowHeight(isTable);
            enabled = enabled.setCanSplit(canSplit);
            enabled = enabled.setCanMerge(canMerge);
            return enabled;
        }
        /// <summary>
        /// Maps CanSplit.No to false and CanSplit.Yes to true; any other variant throws through
        /// Err.errM.
        /// </summary>
        private static System.Boolean convert(genrap.manip.intf.types.CanSplit split)
        {
            System.Boolean ret_10;
            if ((split.isNo()))
            {
                ret_10 = (false);
            }
            else
            {
                if ((split.isYes()))
                {
                    ret_10 = (true);
                }
                else
                {
                    throw Err.errM(split);
                }
            }
            return ret_10;
        }
        /// <summary>
        /// Default sort and expression filter need a format expression from the state. With none,
        /// both are false whatever manip says about the selection.
        /// </summary>
        private genrap.logic.intf.types.ActionsEnabled updateActionsEnabledForFilterSort(genrap.logic.intf.types.ActionsEnabled enabled, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.logic.intf.types.ELState els)
        {
            Updating fthis = this;
            System.Boolean canSort = this.manip.canFilter(rs, sel);
            System.Boolean canFilter = this.manip.canFilter(rs, sel);
            enabled = enabled.setCanSort(canSort);
            genrap.reportschema.document.FormatExpr formatExpr = ELStateHelper.tryGetFormatExpr(els);
            if (formatExpr != null)
            {
                enabled = enabled.setCanDefaultSort((canSort) && (this.manip.isDefaultSortExpr(formatExpr.getExpr())));
                enabled = enabled.setCanExprFilter((canFilter) && (this.manip.isFilterExr(formatExpr.getExpr())));
            }
            else
            {
                enabled = enabled.setCanDefaultSort(false);
                enabled = enabled.setCanExprFilter(false);
            }
            // Expression filtering also needs the filtered expression to resolve to a non-error
            // type. Example: a format expression that manip accepts as a filter still gives false
            // when tryGetType returns null.
            enabled = enabled.setCanExprFilter((enabled.getCanExprFilter()) && (fthis.isFilterExprValid(rs, sel)));
            enabled = enabled.setCanFilter(canFilter);
            return enabled;
        }
        /// <summary>
        /// Each grouping flag is copied from the matching manip query for the current report and
        /// selection, with no extra logic.
        /// </summary>
        private genrap.logic.intf.types.ActionsEnabled updateActionsEnabledForGroup(genrap.logic.intf.types.ActionsEnabled enabled, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            enabled = enabled.setCanGroupByEntity(this.manip.canGroupByEntity(rs, sel));
            enabled = enabled.setCanGroupByExpr(this.manip.canGroupByExpr(rs, sel));
            enabled = enabled.setCanUngroup(this.manip.canUngroup(rs, sel));
            enabled = enabled.setCanAddGroupItemByExpr(this.manip.canAddGroupItemByExpr(rs, sel));
            enabled = enabled.setCanAddGroupItemByEntity(this.manip.canAddGroupItemByEntity(rs, sel));
            enabled = enabled.setCanRemoveGroupItem(this.manip.canRemoveGroupItem(rs, sel));
            enabled = enabled.setCanShowGroupByDialog(this.manip.canShowGroupByDialog(rs, sel));
            enabled = enabled.setCanAddMultipleGroupItems(this.manip.canAddMultipleGroupItems(rs, erSchema, sel));
            return enabled;
        }
        /// <summary>
        /// Visibility flags depend on a chart description being found at the selection; with none,
        /// all of them are false. A pie suppresses axes, axis labels and grids. The wall flags also
        /// need a 3D chart. Example: a 3D bar shows walls, while a 3D pie and a 2D bar do not.
        /// </summary>
        private genrap.logic.intf.types.ActionsEnabled updateActionsEnabledForChart(genrap.logic.intf.types.ActionsEnabled enabled, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.reportschema.document.ChartDesc chartDesc = this.manip.tryGetChartDesc(rs, sel, erSchema, ufNames);
            System.Boolean isChart;
            System.Boolean isPie;
            System.Boolean isChart3D;
            if (chartDesc != null)
            {
                isChart = true;
                isPie = this.manip.isPieChart(chartDesc.getType());
                isChart3D = chartDesc.getIs3D();
            }
            else
            {
                isChart = false;
                isChart3D = false;
                isPie = false;
            }
            // The chart flag itself comes from isInsideChart, not from whether chartDesc was
            // found.
            enabled = enabled.setIsChart(this.manip.isInsideChart(sel, rs));
            enabled = enabled.setIsChart3D(isChart3D);
            enabled = enabled.setIsChartBar(this.manip.isInsideChartType(chartDesc, genrap.reportschema.document.RSChartType.createBar()));
            enabled = enabled.setIsChartStackedBar(this.manip.isInsideChartType(chartDesc, genrap.reportschema.document.RSChartType.createStackedBar()));
            enabled = enabled.setIsChartPie(this.manip.isInsideChartType(chartDesc, genrap.reportschema.document.RSChartType.createPie()));
            enabled = enabled.setIsChartLine(this.manip.isInsideChartType(chartDesc, genrap.reportschema.document.RSChartType.createLine()));
            enabled = enabled.setIsChartTitleVisible(isChart);
            enabled = enabled.setIsChartLegendVisible(isChart);
            enabled = enabled.setIsChartBackgroundVisible(isChart);
            enabled = enabled.setIsChartAxeXVisible((isChart) && (!(isPie)));
            enabled = enabled.setIsChartAxeYVisible((isChart) && (!(isPie)));
            enabled = enabled.setIsChartAxeXLabelsVisible((isChart) && (!(isPie)));
            enabled = enabled.setIsChartAxeYLabelsVisible((isChart) && (!(isPie)));
            enabled = enabled.setIsChartDataAreaVisible((isChart));
            enabled = enabled.setIsChartHGridVisible((isChart) && (!(isPie)));
            enabled = enabled.setIsChartVGridVisible((isChart) && (!(isPie)));
            enabled = enabled.setIsChartHGridWallVisible((isChart) && (!(isPie)) && (isChart3D));
            enabled = enabled.setIsChartVGridWallVisible((isChart) && (!(isPie)) && (isChart3D));
            return enabled;
        }
        /// <summary>
        /// A closed menu is left alone. An opening or opened menu keeps its location, gets its
        /// action recomputed for the current selection, and is stored as opened. So the opening
        /// state set by the public overload turns into opened on the next action update.
        /// </summary>
        private genrap.logic.intf.types.ELState updateContextMenu(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSSel sel, genrap.geom.intf.types.ReportWithData rd)
        {
            Updating fthis = this;
            genrap.logic.intf.types.ContextMenuInternalState contextMenu = els.getContextMenuState();
            genrap.logic.intf.types.ELState ret_72;
            if ((contextMenu.isClosed()))
            {
                ret_72 = (els);
            }
            else
            {
                genrap.logic.intf.types.Pnt pnt;
                if ((contextMenu.isOpening()))
                {
                    pnt = contextMenu.asOpening().getLoc();
                }
                else
                {
                    if ((contextMenu.isOpened()))
                    {
                        pnt = contextMenu.asOpened().getLoc();
                    }
                    else
                    {
                        throw Err.errM(contextMenu);
                    }
                }
                genrap.logic.intf.types.ContextAction action = fthis.ctxMenuUpd.updateContextAction(els, sel, rd);
                ret_72 = els.setContextMenuState(genrap.logic.intf.types.ContextMenuInternalState.createOpened(genrap.logic.intf.types.OpenContextMenuState.create(pnt, action)));
            }
            return ret_72;
        }
        /// <summary>
        /// Opens the context menu at pnt with the action for the current selection. The state is
        /// set to opening, and the private overload switches it to opened during
        /// updateActionsEnabled.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState updateContextMenu(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Pnt pnt)
        {
            genrap.geom.intf.types.ReportWithData rowData = ELStateHelper.getReportWithData(els);
            genrap.geom.intf.CaretUtils cu = Updating.mkCU();
            genrap.geom.intf.types.CaretPos caret = ELStateHelper.getCaretPos(els);
            genrap.reportschema.selAndPtrs.RSSel sel = cu.interpretCaretAsSelection(rowData, caret);
            genrap.logic.intf.types.ContextAction action = this.ctxMenuUpd.updateContextAction(els, sel, rowData);
            return els.setContextMenuState(genrap.logic.intf.types.ContextMenuInternalState.createOpening(genrap.logic.intf.types.OpenContextMenuState.create(pnt, action)));
        }
        /// <summary>
        /// True only when the filter expression's type resolves and is not an error; an unresolved
        /// type gives false.
        /// </summary>
        private System.Boolean isFilterExprValid(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            System.Boolean TrueValue = true;
            Updating fthis = this;
            genrap.odl.intf.types.datatypes.DataType type = fthis.tryGetType(rs, sel);
            System.Boolean ret_23;
            if (type != null)
            {
                ret_23 = (((fthis.isError(type))^(TrueValue)));
            }
            else
            {
                ret_23 = (false);
            }
            return ret_23;
        }
        /// <summary>
        /// The five value types are not errors, the error type is, and any other type kind throws.
        /// </summary>
        private System.Boolean isError(genrap.odl.intf.types.datatypes.DataType type)
        {
            System.Boolean ret_13;
            if (((type.isInteger()) || (type.isBoolean()) || (type.isDecimal()) || (type.isString()) || (type.isDatetime())))
            {
                ret_13 = (false);
            }
            else
            {
                if ((type.isError()))
                {
                    ret_13 = (true);
                }
                else
                {
                    throw Err.errM(type);
                }
            }
            return ret_13;
        }
        /// <summary>
        /// Both the border and background flags get one status. It is false only when a bare caret
        /// sits before or after an element. Empty content, a caret in a paragraph, and normal, grid
        /// or table selections keep true. Unknown caret or selection kinds throw.
        /// </summary>
        private genrap.logic.intf.types.ELState updateBordersAndBackgroundStyleEnabled(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.logic.intf.types.ActionsEnabled actions = els.getActionsEnabled();
            System.Boolean status = true;
            if ((sel.isCaret()))
            {
                genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
                genrap.reportschema.selAndPtrs.RSCaretPtr current2 = caret.getSufix();
                if ((current2.isEmptyContent()))
                {
                    {
                    }
                }
                else
                {
                    if ((current2.isInside()))
                    {
                        genrap.reportschema.selAndPtrs.RSCaretElemPtr elemPtr = current2.asInside().getElemPtr();
                        if (((elemPtr.isBeforeElem()) || (elemPtr.isAfterElem())))
                        {
                            status = false;
                        }
                        else
                        {
                            if ((elemPtr.isPar()))
                            {
                                {
                                }
                            }
                            else
                            {
                                throw Err.errM(elemPtr);
                            }
                        }
                    }
                    else
                    {
                        throw Err.errM(current2);
                    }
                }
            }
            else
            {
                if (((sel.isNormal()) || (sel.isGrid()) || (sel.isTable())))
                {
                    {
                    }
                }
                else
                {
                    throw Err.errM(sel);
                }
            }
            return els.setActionsEnabled(actions.setCanChangeBorders(status).setCanChangeBackgroundStyle(status));
        }
        /// <summary>
        /// Only a collapsed caret, whose begin equals its end, can activate a link. It is active
        /// when a content link is found at the caret end and its destination is in the repository;
        /// no link or an external link gives false.
        /// </summary>
        private System.Boolean isRepositoryLinkActive(genrap.geom.intf.types.CaretPos caret, genrap.reportschema.document.ReportSchema rs)
        {
            System.Boolean ret_37;
            if ((!((caret.getEnd()).eq(caret.getBeg()))))
            {
                ret_37 = (false);
            }
            else
            {
                genrap.manip.intf.types.ContentLinkWithPtr tmp1_9 = this.manip.tryFindContentLink(caret.getEnd(), rs);
                System.Boolean ret_36;
                if ((((null==tmp1_9)) || (Updating.isExternal((tmp1_9.getLink()).getLinkDest()))))
                {
                    ret_36 = (false);
                }
                else
                {
                    ret_36 = (true);
                }
                ret_37 = ret_36;
            }
            return ret_37;
        }
        /// <summary>
        /// Repository destinations give false and external ones true; any other destination kind
        /// throws.
        /// </summary>
        private static System.Boolean isExternal(genrap.reportschema.document.RSContentLinkDest linkDest)
        {
            System.Boolean ret_10;
            if ((linkDest.isRepository()))
            {
                ret_10 = (false);
            }
            else
            {
                if ((linkDest.isExternal()))
                {
                    ret_10 = (true);
                }
                else
                {
                    throw Err.errM(linkDest);
                }
            }
            return ret_10;
        }
        /// <summary>
        /// With no grid at the selection, all nine grid flags are cleared. Otherwise header and
        /// footer flags reflect which parts exist, and the page header and footer show flags copy
        /// their always setting.
        /// </summary>
        private genrap.logic.intf.types.ELState updateGridHeaderAndFooterEnabled(genrap.logic.intf.types.ELState els, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.logic.intf.types.ActionsEnabled actions = els.getActionsEnabled();
            genrap.reportschema.document.RSGrid grid9 = this.manip.tryGetRSGrid(rs, sel);
            genrap.logic.intf.types.ELState ret_101;
            if ((null==grid9))
            {
                actions = actions.setIsGrid(false);
                actions = actions.setIsGridFooter(false);
                actions = actions.setIsGridHeader(false);
                actions = actions.setIsGridPageFooter(false);
                actions = actions.setIsGridPageHeader(false);
                actions = actions.setIsShowPageFooter(false);
                actions = actions.setIsShowPageHeader(false);
                actions = actions.setAvoidBreakingGridRows(false);
                actions = actions.setCanShowDetailsRow(false);
                ret_101 = els.setActionsEnabled(actions);
            }
            else
            {
                actions = actions.setIsGrid(true);
                actions = actions.setIsGridFooter(!(null==(grid9.tryGetNormalFooter())));
                actions = actions.setIsGridHeader(!(null==(grid9.tryGetNormalHeader())));
                if ((!(null==(grid9.tryGetPageFooter()))))
                {
                    actions = actions.setIsGridPageFooter(true);
                    actions = actions.setIsShowPageFooter((grid9.tryGetPageFooter()).getAlways());
                }
                else
                {
                    actions = actions.setIsGridPageFooter(false);
                    actions = actions.setIsShowPageFooter(false);
                }
                if ((!(null==(grid9.tryGetPageHeader()))))
                {
                    actions = actions.setIsGridPageHeader(true);
                    actions = actions.setIsShowPageHeader((grid9.tryGetPageHeader()).getAlways());
                }
                else
                {
                    actions = actions.setIsGridPageHeader(false);
                    actions = actions.setIsShowPageHeader(false);
                }
                actions = actions.setAvoidBreakingGridRows(grid9.getAvoidBreakingRows());
                // Needs at least two columns. Example: a one-column grid gives false, and a
                // two-column grid gives true.
                actions = actions.setCanShowDetailsRow(grid9.getColumns().size() > 1);
                ret_101 = els.setActionsEnabled(actions);
            }
            return ret_101;
        }
        /// <summary>
        /// mkInitialState passes false for header and footer editing; updateReportLState later
        /// resyncs that flag from the state.
        /// </summary>
        private genrap.logic.intf.types.ELOptions getInitialOptions(System.Boolean showSpecialSigns, System.Boolean showTableLines, System.Boolean showAllVariables, System.Boolean showFormulas, System.Boolean editHeaderFooter)
        {
            return genrap.logic.intf.types.ELOptions.create(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
        }
        /// <summary>
        /// Only the default line is set, and all sides stay null; setBdStyle builds the same shape.
        /// </summary>
        private genrap.logic.intf.types.BdStyle getInitialBdStyle()
        {
            genrap.logic.intf.types.BorderLine line = Defaults.getBorderDefaultLine();
            return genrap.logic.intf.types.BdStyle.create(null, null, null, null, null, null, line, null);
        }
        /// <summary>
        /// Starts with a solid fill in the transparent color.
        /// </summary>
        private genrap.logic.intf.types.LogicBackgroundStyle getInitialBackgroundStyle()
        {
            return genrap.logic.intf.types.LogicBackgroundStyle.create(genrap.reportschema.document.BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent()));
        }
        /// <summary>
        /// Starts from the default font and the default alignment, direction, line spacing and
        /// indent. The other style slots and all four margin changes are null.
        /// </summary>
        private genrap.logic.intf.types.ELStyle getInitialStyle()
        {
            Updating fthis = this;
            return genrap.logic.intf.types.ELStyle.create(fthis.getInitialFont(), null, null, null, null, null, genrap.logic.intf.types.MarginModify.create(null, null, null, null), Defaults.getDefaultTextAlign(), Defaults.getDefaultDirection(), Defaults.getDefaultLineSpacing(), Defaults.getDefaultTextIndent());
        }
        /// <summary>
        /// Also used by getSelStyle, so the initial style and caret styles share the default font
        /// from Defaults.
        /// </summary>
        private genrap.logic.intf.types.FontOption getInitialFont()
        {
            return Defaults.getDefaultFont();
        }
        /// <summary>
        /// caretStateChange runs only when the window's go-to-caret flag differs from the one in
        /// the render caret state, which avoids a change that would not alter it. The viewport is
        /// then updated with the first page and the visible page count.
        /// </summary>
        public virtual genrap.logic.intf.types.ELState setViewportWindow(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.ViewportWindow window)
        {
            if (els.getCaretState().getRcs().getGoToCaret()!=window.getGoToCaret())
            {
                els = render.caretStateChange(els, window.getGoToCaret());
            }
            else
            {
            }
            return render.updateViewportWindow(els, window.getFirstPageNo(), window.getVisiblePages());
        }
        /// <summary>
        /// Only a bare caret can take a general aggregate, checked with the Exists expression kind;
        /// range selections give false and unknown kinds throw.
        /// </summary>
        private System.Boolean canAddAgrFuncGeneral(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            System.Boolean ret_21;
            if ((sel.isCaret()))
            {
                genrap.reportschema.selAndPtrs.RSCaret caretSel = sel.asCaret();
                ret_21 = this.manip.canAddExpr(rs, caretSel, genrap.manip.intf.types.AdvExprKind.createExists());
            }
            else
            {
                if (((sel.isNormal()) || (sel.isGrid()) || (sel.isTable())))
                {
                    ret_21 = (false);
                }
                else
                {
                    throw LogicErr.err();
                }
            }
            return ret_21;
        }
        /// <summary>
        /// Same shape as canAddAgrFuncGeneral, but checked with the Sum expression kind.
        /// </summary>
        private System.Boolean canAddAgrFuncMath(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            System.Boolean ret_20;
            if ((sel.isCaret()))
            {
                genrap.reportschema.selAndPtrs.RSCaret caretSel = sel.asCaret();
                ret_20 = this.manip.canAddExpr(rs, caretSel, genrap.manip.intf.types.AdvExprKind.createSum());
            }
            else
            {
                if (((sel.isNormal()) || (sel.isGrid()) || (sel.isTable())))
                {
                    ret_20 = (false);
                }
                else
                {
                    throw LogicErr.err();
                }
            }
            return ret_20;
        }
        /// <summary>
        /// Expansion is asked of manip only for a bare caret; range selections give false and
        /// unknown kinds throw.
        /// </summary>
        private System.Boolean canExpandAggregation(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            System.Boolean ret_20;
            if ((sel.isCaret()))
            {
                genrap.reportschema.selAndPtrs.RSCaret caretSel = sel.asCaret();
                ret_20 = this.manip.canExpandAggregation(caretSel, rs);
            }
            else
            {
                if (((sel.isNormal()) || (sel.isGrid()) || (sel.isTable())))
                {
                    ret_20 = (false);
                }
                else
                {
                    throw LogicErr.err();
                }
            }
            return ret_20;
        }
        /// <summary>
        /// A filter expression whose type cannot be resolved gives false; the call with one
        /// argument resolves to the static overload that classifies the type.
        /// </summary>
        private System.Boolean isDatetimeType(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            Updating fthis = this;
            genrap.odl.intf.types.datatypes.DataType type = fthis.tryGetType(rs, sel);
            System.Boolean ret_8;
            if (type != null)
            {
                ret_8 = (isDatetimeType(type));
            }
            else
            {
                ret_8 = (false);
            }
            return ret_8;
        }
        /// <summary>
        /// Same pattern as isDatetimeType, but classifies through the static isNumberType.
        /// </summary>
        private System.Boolean isNumberType(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            Updating fthis = this;
            genrap.odl.intf.types.datatypes.DataType type = fthis.tryGetType(rs, sel);
            System.Boolean ret_8;
            if (type != null)
            {
                ret_8 = (isNumberType(type));
            }
            else
            {
                ret_8 = (false);
            }
            return ret_8;
        }
        /// <summary>
        /// A type comes back only when manip finds both a filter expression and its environment.
        /// The type of the query's value expression is then resolved in that environment, and any
        /// missing piece gives null.
        /// </summary>
        private genrap.odl.intf.types.datatypes.DataType tryGetType(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.reportschema.document.VarRef expr9 = this.manip.tryGetCurrentExprForFilter(rs, sel, erSchema);
            genrap.odl.intf.types.datatypes.DataType ret_11;
            if (expr9 != null)
            {
                genrap.odl.intf.types.query.ExtendedEnv env = this.manip.tryGetCurrentFilterExprEnv(rs, sel, erSchema);
                if ((env!=null))
                {
                    genrap.odl.intf.types.expr.ValueExpr expr9_1 = expr9.getQuery().getExpr();
                    ret_11 = ExpressionHelper.tryResolveType(env, expr9_1, erSchema);
                }
                else
                {
                    ret_11 = null;
                }
            }
            else
            {
                ret_11 = null;
            }
            return ret_11;
        }
        /// <summary>
        /// Only datetime is true; the other known kinds are false, and an unknown kind throws.
        /// </summary>
        private static System.Boolean isDatetimeType(genrap.odl.intf.types.datatypes.DataType type)
        {
            System.Boolean ret_10;
            if (((type.isInteger()) || (type.isBoolean()) || (type.isDecimal()) || (type.isString()) || (type.isError())))
            {
                ret_10 = (false);
            }
            else
            {
                if ((type.isDatetime()))
                {
                    ret_10 = (true);
                }
                else
                {
                    throw Err.errM(type);
                }
            }
            return ret_10;
        }
        /// <summary>
        /// Integer and decimal count as numbers; boolean, string, datetime and error do not, and an
        /// unknown kind throws.
        /// </summary>
        private static System.Boolean isNumberType(genrap.odl.intf.types.datatypes.DataType type)
        {
            System.Boolean ret_21;
            if (((type.isInteger()) || (type.isDecimal())))
            {
                ret_21 = (true);
            }
            else
            {
                if (((type.isBoolean()) || (type.isString()) || (type.isDatetime()) || (type.isError())))
                {
                    ret_21 = (false);
                }
                else
                {
                    throw Err.errM(type);
                }
            }
            return ret_21;
        }
        /// <summary>
        /// Obtains a CaretUtils from GeomFactory on each call; the static methods use this because
        /// they cannot reach the cupdater field.
        /// </summary>
        private static genrap.geom.intf.CaretUtils mkCU()
        {
            return genrap.geom.GeomFactory.createCaretUtils();
        }
    }
}
