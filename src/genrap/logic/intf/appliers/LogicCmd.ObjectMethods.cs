/*
 * Gives LogicCmd, a command value held as a variant code plus an optional payload, its text form,
 * value equality, cached hashing and shallow cloning, and adds the MMConv helpers that convert
 * between the MM and MMIntf forms. ToString tests the is* predicates in a fixed order and renders
 * the first match, either as a bare name or as name(payload) built from the matching as* accessor.
 * If no predicate holds, it throws. eq, Equals and GetHashCode all rest on the same two fields,
 * variant and value. GetHashCode keeps its result in the hash field so later calls reuse it.
 * MMConv's static methods adapt one MM form to the other by wrapping the given instance in a
 * private adapter object.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
    public partial class LogicCmd : ImmObject
    {
        /// <summary>
        /// Renders the command by testing each is* predicate in turn, and the first one that holds
        /// decides the text. A variant that gets no check of its own here falls through to the
        /// exception at the end. Payload-free variants return a literal name, so a reset command
        /// gives "resetState". Variants with data give "name(payload)", where the payload part is
        /// whatever StringBuffer.append produces for the object returned by the matching as*
        /// accessor.
        /// </summary>
        public override string ToString()
        {
            // Bare-name branches return exactly the variant name, with no parentheses and no
            // trailing text, so two commands of the same payload-free variant always render
            // identically.
            if (isResetState())
            {
                return "resetState";
            }
            if (isStartAutoScroll())
            {
                return "startAutoScroll";
            }
            if (isStopAutoScroll())
            {
                return "stopAutoScroll";
            }
            if (isSetAutoScrollLocation())
            {
                // Each payload branch builds its text with three appends. A setAutoScrollLocation
                // command whose location prints as P renders as "setAutoScrollLocation(P)". The
                // as* accessor is reached only after its own is* check has passed.
                return new StringBuffer().append("setAutoScrollLocation(").append(asSetAutoScrollLocation()).append(")").ToString();
            }
            if (isProcessMouse())
            {
                return new StringBuffer().append("processMouse(").append(asProcessMouse()).append(")").ToString();
            }
            if (isContextMenuClosed())
            {
                return new StringBuffer().append("contextMenuClosed(").append(asContextMenuClosed()).append(")").ToString();
            }
            if (isProcessKey())
            {
                return new StringBuffer().append("processKey(").append(asProcessKey()).append(")").ToString();
            }
            if (isSelectAll())
            {
                return "selectAll";
            }
            if (isModifyFont())
            {
                return new StringBuffer().append("modifyFont(").append(asModifyFont()).append(")").ToString();
            }
            if (isModifyBorder())
            {
                return new StringBuffer().append("modifyBorder(").append(asModifyBorder()).append(")").ToString();
            }
            if (isModifyBackgroundStyle())
            {
                return new StringBuffer().append("modifyBackgroundStyle(").append(asModifyBackgroundStyle()).append(")").ToString();
            }
            if (isExternalDrag())
            {
                return new StringBuffer().append("externalDrag(").append(asExternalDrag()).append(")").ToString();
            }
            if (isExternalDragStop())
            {
                return new StringBuffer().append("externalDragStop(").append(asExternalDragStop()).append(")").ToString();
            }
            if (isExternalDragCancel())
            {
                return "externalDragCancel";
            }
            if (isMouseDraggedCancel())
            {
                return "mouseDraggedCancel";
            }
            if (isMouseDroppedOutside())
            {
                return new StringBuffer().append("mouseDroppedOutside(").append(asMouseDroppedOutside()).append(")").ToString();
            }
            if (isToggleShowSpecialSigns())
            {
                return "toggleShowSpecialSigns";
            }
            if (isToggleShowTableLines())
            {
                return "toggleShowTableLines";
            }
            if (isToggleShowAllVariables())
            {
                return "toggleShowAllVariables";
            }
            if (isChangeTextAlign())
            {
                return new StringBuffer().append("changeTextAlign(").append(asChangeTextAlign()).append(")").ToString();
            }
            if (isChangeHAlign())
            {
                return new StringBuffer().append("changeHAlign(").append(asChangeHAlign()).append(")").ToString();
            }
            if (isChangeVAlign())
            {
                return new StringBuffer().append("changeVAlign(").append(asChangeVAlign()).append(")").ToString();
            }
            if (isChangeParDirection())
            {
                return new StringBuffer().append("changeParDirection(").append(asChangeParDirection()).append(")").ToString();
            }
            if (isChangeMargins())
            {
                return new StringBuffer().append("changeMargins(").append(asChangeMargins()).append(")").ToString();
            }
            if (isChangeHTabSettings())
            {
                return new StringBuffer().append("changeHTabSettings(").append(asChangeHTabSettings()).append(")").ToString();
            }
            if (isChangeParSettings())
            {
                return new StringBuffer().append("changeParSettings(").append(asChangeParSettings()).append(")").ToString();
            }
            if (isInsertHTabPos())
            {
                return new StringBuffer().append("insertHTabPos(").append(asInsertHTabPos()).append(")").ToString();
            }
            if (isRemoveHTabPos())
            {
                return new StringBuffer().append("removeHTabPos(").append(asRemoveHTabPos()).append(")").ToString();
            }
            if (isChangeBorderLine())
            {
                return new StringBuffer().append("changeBorderLine(").append(asChangeBorderLine()).append(")").ToString();
            }
            if (isToggleBorder())
            {
                return new StringBuffer().append("toggleBorder(").append(asToggleBorder()).append(")").ToString();
            }
            if (isSetDocMargin())
            {
                return new StringBuffer().append("setDocMargin(").append(asSetDocMargin()).append(")").ToString();
            }
            if (isChangeHeaderFooterStyle())
            {
                return new StringBuffer().append("changeHeaderFooterStyle(").append(asChangeHeaderFooterStyle()).append(")").ToString();
            }
            if (isChangeSpecialHeaders())
            {
                return new StringBuffer().append("changeSpecialHeaders(").append(asChangeSpecialHeaders()).append(")").ToString();
            }
            // undo and redo render with no argument, so the string carries no detail about which
            // step they refer to.
            if (isUndo())
            {
                return "undo";
            }
            if (isRedo())
            {
                return "redo";
            }
            if (isCreateTable())
            {
                return new StringBuffer().append("createTable(").append(asCreateTable()).append(")").ToString();
            }
            if (isCreateChart())
            {
                return new StringBuffer().append("createChart(").append(asCreateChart()).append(")").ToString();
            }
            if (isEditChart())
            {
                return new StringBuffer().append("editChart(").append(asEditChart()).append(")").ToString();
            }
            if (isChangeChartElemStyle())
            {
                return new StringBuffer().append("changeChartElemStyle(").append(asChangeChartElemStyle()).append(")").ToString();
            }
            if (isDeleteChartElem())
            {
                return new StringBuffer().append("deleteChartElem(").append(asDeleteChartElem()).append(")").ToString();
            }
            if (isInsertAnchor())
            {
                return new StringBuffer().append("insertAnchor(").append(asInsertAnchor()).append(")").ToString();
            }
            if (isEditAnchor())
            {
                return new StringBuffer().append("editAnchor(").append(asEditAnchor()).append(")").ToString();
            }
            if (isInsertBarcode())
            {
                return new StringBuffer().append("insertBarcode(").append(asInsertBarcode()).append(")").ToString();
            }
            if (isEditBarcode())
            {
                return new StringBuffer().append("editBarcode(").append(asEditBarcode()).append(")").ToString();
            }
            if (isChangeBarcodeIntoExpr())
            {
                return new StringBuffer().append("changeBarcodeIntoExpr(").append(asChangeBarcodeIntoExpr()).append(")").ToString();
            }
            if (isInsertRow())
            {
                return new StringBuffer().append("insertRow(").append(asInsertRow()).append(")").ToString();
            }
            if (isInsertCol())
            {
                return new StringBuffer().append("insertCol(").append(asInsertCol()).append(")").ToString();
            }
            if (isSplitCell())
            {
                return new StringBuffer().append("splitCell(").append(asSplitCell()).append(")").ToString();
            }
            // mergeCells is rendered without parentheses, unlike splitCell just above, whose
            // payload is shown.
            if (isMergeCells())
            {
                return "mergeCells";
            }
            if (isInsertDetailsRow())
            {
                return "insertDetailsRow";
            }
            if (isShowHeader())
            {
                return "showHeader";
            }
            if (isShowFooter())
            {
                return "showFooter";
            }
            if (isSetData())
            {
                return new StringBuffer().append("setData(").append(asSetData()).append(")").ToString();
            }
            if (isToggleShowFormulas())
            {
                return "toggleShowFormulas";
            }
            if (isChangeExpression())
            {
                return new StringBuffer().append("changeExpression(").append(asChangeExpression()).append(")").ToString();
            }
            if (isChangeExpressionFormat())
            {
                return new StringBuffer().append("changeExpressionFormat(").append(asChangeExpressionFormat()).append(")").ToString();
            }
            if (isCreateRptLink())
            {
                return new StringBuffer().append("createRptLink(").append(asCreateRptLink()).append(")").ToString();
            }
            // The rendered name uses the same spelling as the predicate and accessor,
            // modifyRptLing, so text that is matched against these names must use that spelling.
            if (isModifyRptLing())
            {
                return new StringBuffer().append("modifyRptLing(").append(asModifyRptLing()).append(")").ToString();
            }
            if (isSelectRptLink())
            {
                return new StringBuffer().append("selectRptLink(").append(asSelectRptLink()).append(")").ToString();
            }
            if (isRemoveRptLink())
            {
                return new StringBuffer().append("removeRptLink(").append(asRemoveRptLink()).append(")").ToString();
            }
            if (isCreateCondSel())
            {
                return new StringBuffer().append("createCondSel(").append(asCreateCondSel()).append(")").ToString();
            }
            if (isSelectCondSel())
            {
                return new StringBuffer().append("selectCondSel(").append(asSelectCondSel()).append(")").ToString();
            }
            if (isRemoveCondSel())
            {
                return new StringBuffer().append("removeCondSel(").append(asRemoveCondSel()).append(")").ToString();
            }
            if (isMoveUpCondSel())
            {
                return new StringBuffer().append("moveUpCondSel(").append(asMoveUpCondSel()).append(")").ToString();
            }
            if (isMoveDownCondSel())
            {
                return new StringBuffer().append("moveDownCondSel(").append(asMoveDownCondSel()).append(")").ToString();
            }
            if (isChangeCondSel())
            {
                return new StringBuffer().append("changeCondSel(").append(asChangeCondSel()).append(")").ToString();
            }
            if (isGotoCondSel())
            {
                return new StringBuffer().append("gotoCondSel(").append(asGotoCondSel()).append(")").ToString();
            }
            // The rendered name keeps the predicate's own casing, so setODDLParams and the
            // following removeOddlParams differ in the case of their letters.
            if (isSetODDLParams())
            {
                return new StringBuffer().append("setODDLParams(").append(asSetODDLParams()).append(")").ToString();
            }
            if (isRemoveOddlParams())
            {
                return new StringBuffer().append("removeOddlParams(").append(asRemoveOddlParams()).append(")").ToString();
            }
            if (isAddArgsToUpdate())
            {
                return new StringBuffer().append("addArgsToUpdate(").append(asAddArgsToUpdate()).append(")").ToString();
            }
            if (isRemoveArgsToUpdate())
            {
                return new StringBuffer().append("removeArgsToUpdate(").append(asRemoveArgsToUpdate()).append(")").ToString();
            }
            if (isUpdateArgsAndPromptingSettings())
            {
                return new StringBuffer().append("updateArgsAndPromptingSettings(").append(asUpdateArgsAndPromptingSettings()).append(")").ToString();
            }
            if (isChangeBaseRefOrderExpr())
            {
                return new StringBuffer().append("changeBaseRefOrderExpr(").append(asChangeBaseRefOrderExpr()).append(")").ToString();
            }
            if (isDefaultSort())
            {
                return new StringBuffer().append("defaultSort(").append(asDefaultSort()).append(")").ToString();
            }
            if (isChangeBaseRefFilterExpr())
            {
                return new StringBuffer().append("changeBaseRefFilterExpr(").append(asChangeBaseRefFilterExpr()).append(")").ToString();
            }
            if (isInsertImage())
            {
                return new StringBuffer().append("insertImage(").append(asInsertImage()).append(")").ToString();
            }
            // Rendered exactly as the predicate spells it, toogleBreakGridRows.
            if (isToogleBreakGridRows())
            {
                return "toogleBreakGridRows";
            }
            if (isShowHideLastPageFooter())
            {
                return "showHideLastPageFooter";
            }
            if (isShowHideFirstPageHeader())
            {
                return "showHideFirstPageHeader";
            }
            if (isRemovePageFooter())
            {
                return "removePageFooter";
            }
            if (isRemovePageHeader())
            {
                return "removePageHeader";
            }
            if (isRemoveFooter())
            {
                return "removeFooter";
            }
            if (isRemoveHeader())
            {
                return "removeHeader";
            }
            if (isShowPageFooter())
            {
                return "showPageFooter";
            }
            if (isShowPageHeader())
            {
                return "showPageHeader";
            }
            if (isSetGridHeadersFooters())
            {
                return new StringBuffer().append("setGridHeadersFooters(").append(asSetGridHeadersFooters()).append(")").ToString();
            }
            if (isToggleEditHeaderFooter())
            {
                return "toggleEditHeaderFooter";
            }
            // cut renders as a bare name, while paste, next, shows its payload in parentheses.
            if (isCut())
            {
                return "cut";
            }
            if (isPaste())
            {
                return new StringBuffer().append("paste(").append(asPaste()).append(")").ToString();
            }
            if (isProcessDelete())
            {
                return "processDelete";
            }
            if (isProcessBackspace())
            {
                return "processBackspace";
            }
            if (isProcessCaretMove())
            {
                return new StringBuffer().append("processCaretMove(").append(asProcessCaretMove()).append(")").ToString();
            }
            if (isProcessParElem())
            {
                return new StringBuffer().append("processParElem(").append(asProcessParElem()).append(")").ToString();
            }
            if (isAddExpr())
            {
                return new StringBuffer().append("addExpr(").append(asAddExpr()).append(")").ToString();
            }
            if (isReplaceGridWithExpr())
            {
                return new StringBuffer().append("replaceGridWithExpr(").append(asReplaceGridWithExpr()).append(")").ToString();
            }
            if (isSetUFName())
            {
                return new StringBuffer().append("setUFName(").append(asSetUFName()).append(")").ToString();
            }
            if (isAutoSetUFNames())
            {
                return new StringBuffer().append("autoSetUFNames(").append(asAutoSetUFNames()).append(")").ToString();
            }
            if (isSetServerOption())
            {
                return new StringBuffer().append("setServerOption(").append(asSetServerOption()).append(")").ToString();
            }
            if (isSetUFNames())
            {
                return new StringBuffer().append("setUFNames(").append(asSetUFNames()).append(")").ToString();
            }
            if (isRemoveUFName())
            {
                return new StringBuffer().append("removeUFName(").append(asRemoveUFName()).append(")").ToString();
            }
            if (isSetUFExpr())
            {
                return new StringBuffer().append("setUFExpr(").append(asSetUFExpr()).append(")").ToString();
            }
            if (isRemoveUFExprs())
            {
                return new StringBuffer().append("removeUFExprs(").append(asRemoveUFExprs()).append(")").ToString();
            }
            if (isAddUFExprs())
            {
                return new StringBuffer().append("addUFExprs(").append(asAddUFExprs()).append(")").ToString();
            }
            if (isAddUserDefRel())
            {
                return new StringBuffer().append("addUserDefRel(").append(asAddUserDefRel()).append(")").ToString();
            }
            if (isNewFolder())
            {
                return new StringBuffer().append("newFolder(").append(asNewFolder()).append(")").ToString();
            }
            if (isSetFolderName())
            {
                return new StringBuffer().append("setFolderName(").append(asSetFolderName()).append(")").ToString();
            }
            if (isRemoveFolders())
            {
                return new StringBuffer().append("removeFolders(").append(asRemoveFolders()).append(")").ToString();
            }
            if (isMoveToFolder())
            {
                return new StringBuffer().append("moveToFolder(").append(asMoveToFolder()).append(")").ToString();
            }
            if (isUpdateFolderForUFExpr())
            {
                return new StringBuffer().append("updateFolderForUFExpr(").append(asUpdateFolderForUFExpr()).append(")").ToString();
            }
            if (isRemoveUserDefRels())
            {
                return new StringBuffer().append("removeUserDefRels(").append(asRemoveUserDefRels()).append(")").ToString();
            }
            if (isSetUserDefRel())
            {
                return new StringBuffer().append("setUserDefRel(").append(asSetUserDefRel()).append(")").ToString();
            }
            if (isPutUserDefEnt())
            {
                return new StringBuffer().append("putUserDefEnt(").append(asPutUserDefEnt()).append(")").ToString();
            }
            if (isPutUserDefEntExt())
            {
                return new StringBuffer().append("putUserDefEntExt(").append(asPutUserDefEntExt()).append(")").ToString();
            }
            if (isEditEntFilter())
            {
                return new StringBuffer().append("editEntFilter(").append(asEditEntFilter()).append(")").ToString();
            }
            if (isRemoveUserDefEnts())
            {
                return new StringBuffer().append("removeUserDefEnts(").append(asRemoveUserDefEnts()).append(")").ToString();
            }
            if (isPutUserDefKeys())
            {
                return new StringBuffer().append("putUserDefKeys(").append(asPutUserDefKeys()).append(")").ToString();
            }
            if (isSetPrivileges())
            {
                return new StringBuffer().append("setPrivileges(").append(asSetPrivileges()).append(")").ToString();
            }
            if (isSetViewportWindow())
            {
                return new StringBuffer().append("setViewportWindow(").append(asSetViewportWindow()).append(")").ToString();
            }
            if (isInitState())
            {
                return new StringBuffer().append("initState(").append(asInitState()).append(")").ToString();
            }
            if (isInitUfs())
            {
                return new StringBuffer().append("initUfs(").append(asInitUfs()).append(")").ToString();
            }
            if (isClose())
            {
                return "close";
            }
            if (isExpandOuter())
            {
                return "expandOuter";
            }
            if (isExpandInner())
            {
                return "expandInner";
            }
            if (isGroupByExprs())
            {
                return "groupByExprs";
            }
            if (isGroupByEntity())
            {
                return "groupByEntity";
            }
            if (isUngroup())
            {
                return "ungroup";
            }
            // The group-item commands from here down to removeGroupItem render as bare names.
            // groupByMultipleItems, below them, is the one in this group that shows a payload.
            if (isAddGroupItemByExpr())
            {
                return "addGroupItemByExpr";
            }
            if (isAddGroupItemByEntity())
            {
                return "addGroupItemByEntity";
            }
            if (isRemoveGroupItem())
            {
                return "removeGroupItem";
            }
            if (isGroupByMultipleItems())
            {
                return new StringBuffer().append("groupByMultipleItems(").append(asGroupByMultipleItems()).append(")").ToString();
            }
            if (isChangeBaseRefGroupByExpr())
            {
                return new StringBuffer().append("changeBaseRefGroupByExpr(").append(asChangeBaseRefGroupByExpr()).append(")").ToString();
            }
            if (isChangePageSize())
            {
                return new StringBuffer().append("changePageSize(").append(asChangePageSize()).append(")").ToString();
            }
            if (isFind())
            {
                return new StringBuffer().append("find(").append(asFind()).append(")").ToString();
            }
            if (isViewportCmd())
            {
                return new StringBuffer().append("viewportCmd(").append(asViewportCmd()).append(")").ToString();
            }
            if (isScrollLogY())
            {
                return new StringBuffer().append("scrollLogY(").append(asScrollLogY()).append(")").ToString();
            }
            if (isSetViewSize())
            {
                return new StringBuffer().append("setViewSize(").append(asSetViewSize()).append(")").ToString();
            }
            // incPageNo shows its payload, so the rendered text includes whatever the accessor's
            // object prints, such as a step size or a target.
            if (isIncPageNo())
            {
                return new StringBuffer().append("incPageNo(").append(asIncPageNo()).append(")").ToString();
            }
            if (isSetPageNo())
            {
                return new StringBuffer().append("setPageNo(").append(asSetPageNo()).append(")").ToString();
            }
            if (isSetZoom())
            {
                return new StringBuffer().append("setZoom(").append(asSetZoom()).append(")").ToString();
            }
            if (isApplyTableGridCellMarginModify())
            {
                return new StringBuffer().append("applyTableGridCellMarginModify(").append(asApplyTableGridCellMarginModify()).append(")").ToString();
            }
            if (isChangeTableGridColsWidth())
            {
                return new StringBuffer().append("changeTableGridColsWidth(").append(asChangeTableGridColsWidth()).append(")").ToString();
            }
            if (isChangePageSetup())
            {
                return new StringBuffer().append("changePageSetup(").append(asChangePageSetup()).append(")").ToString();
            }
            if (isChangeSimpleDataDict())
            {
                return new StringBuffer().append("changeSimpleDataDict(").append(asChangeSimpleDataDict()).append(")").ToString();
            }
            if (isChangeGridIntoChart())
            {
                return new StringBuffer().append("changeGridIntoChart(").append(asChangeGridIntoChart()).append(")").ToString();
            }
            // Unlike changeGridIntoChart just above, the reverse conversion carries no payload and
            // renders as a bare name.
            if (isChangeChartIntoGrid())
            {
                return "changeChartIntoGrid";
            }
            if (isSetImageScale())
            {
                return new StringBuffer().append("setImageScale(").append(asSetImageScale()).append(")").ToString();
            }
            if (isAddExpression())
            {
                return new StringBuffer().append("addExpression(").append(asAddExpression()).append(")").ToString();
            }
            if (isSelectExpression())
            {
                return new StringBuffer().append("selectExpression(").append(asSelectExpression()).append(")").ToString();
            }
            if (isDoInsertPageNumberProc())
            {
                return new StringBuffer().append("doInsertPageNumberProc(").append(asDoInsertPageNumberProc()).append(")").ToString();
            }
            if (isSetVisualFlags())
            {
                return new StringBuffer().append("setVisualFlags(").append(asSetVisualFlags()).append(")").ToString();
            }
            if (isInsertConstDate())
            {
                return new StringBuffer().append("insertConstDate(").append(asInsertConstDate()).append(")").ToString();
            }
            if (isResetRendering())
            {
                return "resetRendering";
            }
            if (isApplyRenderingStep())
            {
                return new StringBuffer().append("applyRenderingStep(").append(asApplyRenderingStep()).append(")").ToString();
            }
            if (isChangeUfnProperties())
            {
                return new StringBuffer().append("changeUfnProperties(").append(asChangeUfnProperties()).append(")").ToString();
            }
            if (isChangeRowHeight())
            {
                return new StringBuffer().append("changeRowHeight(").append(asChangeRowHeight()).append(")").ToString();
            }
            if (isExpandAggregation())
            {
                return "expandAggregation";
            }
            if (isDetectGap())
            {
                return new StringBuffer().append("detectGap(").append(asDetectGap()).append(")").ToString();
            }
            if (isStratification())
            {
                return new StringBuffer().append("stratification(").append(asStratification()).append(")").ToString();
            }
            if (isStratificationDate())
            {
                return new StringBuffer().append("stratificationDate(").append(asStratificationDate()).append(")").ToString();
            }
            if (isDetectDuplicate())
            {
                return new StringBuffer().append("detectDuplicate(").append(asDetectDuplicate()).append(")").ToString();
            }
            if (isBenfordAnalysis())
            {
                return new StringBuffer().append("benfordAnalysis(").append(asBenfordAnalysis()).append(")").ToString();
            }
            if (isInsertInitReport())
            {
                return new StringBuffer().append("insertInitReport(").append(asInsertInitReport()).append(")").ToString();
            }
            if (isEditUnionEnt())
            {
                return new StringBuffer().append("editUnionEnt(").append(asEditUnionEnt()).append(")").ToString();
            }
            // Reached only when none of the predicates above holds. The command then has no text
            // form, and SchemaException.err() supplies the exception that is thrown.
            throw SchemaException.err();
        }
        /// <summary>
        /// Value comparison used by Equals. A null argument gives false and the same reference
        /// gives true. Otherwise two commands match only when their variant codes are equal and
        /// their payloads are either both null or value.Equals(obj.value) holds. Two commands with
        /// different variant codes compare false even if their payloads are equal.
        /// </summary>
        public virtual bool eq(LogicCmd obj)
        {
            if (obj is null)
            {
                return false;
            }
            // The reference check settles the case where both sides are one instance, without
            // comparing the fields.
            if ((object)this == (object)obj)
            {
                return true;
            }
            // The null test on this.value comes first, so value.Equals is never called on a null
            // payload. When this payload is non-null but the other one is null, the result is
            // false.
            if (variant == obj.variant && (value is null ? obj.value is null : obj.value != null && value.Equals(obj.value)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts only LogicCmd instances, including subclasses, and defers to eq. Any other type,
        /// or null, gives false because the pattern match fails.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is LogicCmd cs && eq(cs))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Computes the hash on first use and stores it in hash, where 0 means not yet computed.
        /// The cached value stays correct only while variant and value are unchanged after that
        /// first call. The inputs are the same two fields that eq compares.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Spreads the variant code before the payload is mixed in. Variant 0 gives
                // 0*(0-79)+1601 = 1601, variant 1 gives 1*(1-79)+1601 = 1523, and variant 79 gives
                // 79*0+1601 = 1601 again, so variants 0 and 79 start from the same value.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object o = value;
                    // String payloads are hashed through StringImpl.hashCode and all other
                    // payloads through ObjectImpl.hashCode. The result is XORed into the variant
                    // part.
                    h ^= o is string ? StringImpl.hashCode((string)o) : ObjectImpl.hashCode(o);
                }
                else
                {
                    // A null payload mixes in TYPE_HASH instead, so a command without a payload
                    // still gets more than the bare variant formula.
                    h ^= TYPE_HASH;
                }
                // If the mixed value comes out as 0, TYPE_HASH is stored instead. A stored 0 would
                // look like an empty cache and force the hash to be recomputed on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Declared with the same name as object.MemberwiseClone, so callers outside the class
        /// reach this public virtual method, while base.MemberwiseClone still performs the
        /// runtime's shallow copy. It calls ObjectImpl.clone(this) first and returns the object
        /// from base.MemberwiseClone. The attribute lists CloneNotSupportedException as the
        /// declared thrown exception. The copy shares the same payload object and carries over the
        /// cached hash, which stays valid because variant and value are copied unchanged.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public partial class MMConv
        {
            /// <summary>
            /// Adapts an MM to the MMIntf form by wrapping it in a new MyMMIntf. Nothing is cached,
            /// so two calls with the same mm return two distinct wrappers.
            /// </summary>
            public static LogicCmd.MMIntf asIntf(LogicCmd.MM mm)
            {
                return new LogicCmd.MMConv.MyMMIntf(mm);
            }
            /// <summary>
            /// The reverse adapter wraps an MMIntf in a new MyMM, which keeps the given instance in
            /// its mm field. The argument is passed straight to MyMM's constructor, which stores it
            /// without a null check.
            /// </summary>
            public static LogicCmd.MM asSimple(LogicCmd.MMIntf mm)
            {
                return new LogicCmd.MMConv.MyMM(mm);
            }
            /// <summary>
            /// Parameterless constructor with no state to set up, because the conversion methods
            /// are static and need no instance.
            /// </summary>
            public MMConv()
            {
            }

            /// <summary>
            /// Follows the same pattern as LogicCmd's MemberwiseClone: ObjectImpl.clone(this) is
            /// called first, and the shallow copy from base.MemberwiseClone is returned.
            /// </summary>
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Delegates to ObjectImpl.jloToString for the text form, since MMConv declares no
            /// fields of its own to show.
            /// </summary>
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;genrap/logic/intf/appliers/LogicCmd+MM;")]
            [JavaFlags(42)]
            private partial class MyMM : LogicCmd.MM
            {
                /// <summary>
                /// The wrapped MMIntf is set once in the constructor. Being readonly, it keeps the
                /// adapter bound to that one instance for its whole lifetime.
                /// </summary>
                private readonly LogicCmd.MMIntf mm;
                /// <summary>
                /// Stores the given interface form as it is. A null mm is accepted here and only
                /// surfaces later, when the field is used.
                /// </summary>
                public MyMM(LogicCmd.MMIntf mm)
                {
                    this.mm = mm;
                }
            }
        }
    }
}
