/*
 * Translates editor operations between two forms: direct method calls and LogicCmd command values.
 * MyMMIntf turns each call into a LogicCmd through a LogicCmd.createX factory and hands it to the
 * MM it holds through invoke. When a call has several arguments, it first bundles them with an
 * XCmd.create(...). MyMM.invoke does the reverse: it finds the command's kind with an ordered
 * chain of isX tests, reads the payload with the matching asX, and calls the same-named method on
 * mm, spreading bundled payloads back into separate arguments. Apart from the MM references, the
 * two sides share no state, and a kind no test recognises ends in a thrown exception.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.reportschema.@base;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
public partial class LogicCmd : ImmObject {
public partial class MMConv {
private partial class MyMM : LogicCmd.MM {
/// <summary>
/// Sends one command to mm. The tests run top to bottom and the first isX that returns true decides
/// the handler, so only one mm method (or the final throw) runs per call. Moving a branch changes
/// which handler wins if a command ever answers true to more than one test.
/// </summary>
public virtual void invoke(LogicCmd cmd) {
// Kinds that carry no data call a parameterless mm method. Kinds with a single value pass the asX
// result through unchanged.
if(cmd.isResetState()) {
mm.resetState();
}
else if(cmd.isStartAutoScroll()) {
mm.startAutoScroll();
}
else if(cmd.isStopAutoScroll()) {
mm.stopAutoScroll();
}
else if(cmd.isSetAutoScrollLocation()) {
mm.setAutoScrollLocation(cmd.asSetAutoScrollLocation());
}
else if(cmd.isProcessMouse()) {
mm.processMouse(cmd.asProcessMouse());
}
else if(cmd.isContextMenuClosed()) {
mm.contextMenuClosed(cmd.asContextMenuClosed());
}
else if(cmd.isProcessKey()) {
mm.processKey(cmd.asProcessKey());
}
else if(cmd.isSelectAll()) {
mm.selectAll();
}
else if(cmd.isModifyFont()) {
mm.modifyFont(cmd.asModifyFont());
}
else if(cmd.isModifyBorder()) {
mm.modifyBorder(cmd.asModifyBorder());
}
else if(cmd.isModifyBackgroundStyle()) {
mm.modifyBackgroundStyle(cmd.asModifyBackgroundStyle());
}
else if(cmd.isExternalDrag()) {
// ExternalDragCmd bundles three values, unpacked in the order mm.externalDrag takes them:
// location, clipboard, then the realExternal flag. MyMMIntf.externalDrag(loc, clip, true) packs
// the same three with ExternalDragCmd.create, so they arrive here in the same positions.
ExternalDragCmd dragCmd=cmd.asExternalDrag();
mm.externalDrag(dragCmd.getLoc(),dragCmd.getClipboard(),dragCmd.getRealExternal());
}
else if(cmd.isExternalDragStop()) {
ExternalDragStopCmd dragStopCmd=cmd.asExternalDragStop();
// The stop variant adds the selected remapper and forcePasteAtPlace. The two booleans sit next to
// each other at the end, so swapping their getters would still compile but would reverse what each
// flag means to mm.externalDragStop.
mm.externalDragStop(dragStopCmd.getLoc(),dragStopCmd.getClipboard(),dragStopCmd.getSelectedRemapper(),dragStopCmd.getRealExternal(),dragStopCmd.getForcePasteAtPlace());
}
else if(cmd.isExternalDragCancel()) {
// Cancel kinds carry no payload; only the command kind tells mm what happened.
mm.externalDragCancel();
}
else if(cmd.isMouseDraggedCancel()) {
mm.mouseDraggedCancel();
}
else if(cmd.isMouseDroppedOutside()) {
// The payload is the bool given to MyMMIntf.mouseDroppedOutside, forwarded as is.
mm.mouseDroppedOutside(cmd.asMouseDroppedOutside());
}
else if(cmd.isToggleShowSpecialSigns()) {
mm.toggleShowSpecialSigns();
}
else if(cmd.isToggleShowTableLines()) {
mm.toggleShowTableLines();
}
else if(cmd.isToggleShowAllVariables()) {
mm.toggleShowAllVariables();
}
else if(cmd.isChangeTextAlign()) {
mm.changeTextAlign(cmd.asChangeTextAlign());
}
else if(cmd.isChangeHAlign()) {
mm.changeHAlign(cmd.asChangeHAlign());
}
else if(cmd.isChangeVAlign()) {
mm.changeVAlign(cmd.asChangeVAlign());
}
else if(cmd.isChangeParDirection()) {
mm.changeParDirection(cmd.asChangeParDirection());
}
else if(cmd.isChangeMargins()) {
mm.changeMargins(cmd.asChangeMargins());
}
else if(cmd.isChangeHTabSettings()) {
mm.changeHTabSettings(cmd.asChangeHTabSettings());
}
else if(cmd.isChangeParSettings()) {
mm.changeParSettings(cmd.asChangeParSettings());
}
else if(cmd.isInsertHTabPos()) {
mm.insertHTabPos(cmd.asInsertHTabPos());
}
else if(cmd.isRemoveHTabPos()) {
mm.removeHTabPos(cmd.asRemoveHTabPos());
}
else if(cmd.isChangeBorderLine()) {
mm.changeBorderLine(cmd.asChangeBorderLine());
}
else if(cmd.isToggleBorder()) {
mm.toggleBorder(cmd.asToggleBorder());
}
else if(cmd.isSetDocMargin()) {
// SetDocMarginCmd pairs a MarginSide with a Length. It is unpacked side first, value second, the
// same order MyMMIntf.setDocMargin packs them.
SetDocMarginCmd marginCmd=cmd.asSetDocMargin();
mm.setDocMargin(marginCmd.getSide(),marginCmd.getValue());
}
else if(cmd.isChangeHeaderFooterStyle()) {
mm.changeHeaderFooterStyle(cmd.asChangeHeaderFooterStyle());
}
else if(cmd.isChangeSpecialHeaders()) {
mm.changeSpecialHeaders(cmd.asChangeSpecialHeaders());
}
else if(cmd.isUndo()) {
// Undo and redo carry no data.
mm.undo();
}
else if(cmd.isRedo()) {
mm.redo();
}
else if(cmd.isCreateTable()) {
// CreateTableCmd is built with columns first and rows second (see MyMMIntf.createTable) and is
// read back in that order. So createTable(3, 5) reaches mm.createTable(3, 5): three columns, five
// rows. Both values are ints, so reordering either side would compile without complaint.
CreateTableCmd tableCmd=cmd.asCreateTable();
mm.createTable(tableCmd.getColumns(),tableCmd.getRows());
}
else if(cmd.isCreateChart()) {
CreateChartCmd createChartCmd=cmd.asCreateChart();
mm.createChart(createChartCmd.getChart());
}
else if(cmd.isEditChart()) {
EditChartCmd editChartCmd=cmd.asEditChart();
mm.editChart(editChartCmd.getChart());
}
else if(cmd.isChangeChartElemStyle()) {
ChangeChartElemStyleCmd styleCmd=cmd.asChangeChartElemStyle();
mm.changeChartElemStyle(styleCmd.getChartModify());
}
else if(cmd.isDeleteChartElem()) {
// The delete branch reads its payload through asDeleteChartElem as a ChangeChartCmd, the same type
// MyMMIntf.deleteChartElem builds. Only its chart element pointer is forwarded.
ChangeChartCmd deleteCmd=cmd.asDeleteChartElem();
mm.deleteChartElem(deleteCmd.getChartElemPtr());
}
else if(cmd.isInsertAnchor()) {
mm.insertAnchor(cmd.asInsertAnchor());
}
else if(cmd.isEditAnchor()) {
mm.editAnchor(cmd.asEditAnchor());
}
else if(cmd.isInsertBarcode()) {
InsertBarcodeCmd insertBarcodeCmd=cmd.asInsertBarcode();
mm.insertBarcode(insertBarcodeCmd.getBarcode());
}
else if(cmd.isEditBarcode()) {
EditBarcodeCmd editBarcodeCmd=cmd.asEditBarcode();
mm.editBarcode(editBarcodeCmd.getBarcode());
}
else if(cmd.isChangeBarcodeIntoExpr()) {
ChangeBarcodeIntoExprCmd barcodeExprCmd=cmd.asChangeBarcodeIntoExpr();
mm.changeBarcodeIntoExpr(barcodeExprCmd.getExpr());
}
else if(cmd.isInsertRow()) {
InsertRowCmd insertRowCmd=cmd.asInsertRow();
// The flag from getIsInsertedUnder is forwarded unchanged; MyMMIntf.insertRow packs it with
// InsertRowCmd.create.
mm.insertRow(insertRowCmd.getIsInsertedUnder());
}
else if(cmd.isInsertCol()) {
InsertColCmd insertColCmd=cmd.asInsertCol();
mm.insertCol(insertColCmd.getIsInsertedAfter());
}
else if(cmd.isSplitCell()) {
// Here rows come before cols, the reverse of the table-creation branch. Getters copied between the
// two branches must keep each one's own order.
SplitCellCmd splitCmd=cmd.asSplitCell();
mm.splitCell(splitCmd.getRows(),splitCmd.getCols());
}
else if(cmd.isMergeCells()) {
mm.mergeCells();
}
else if(cmd.isInsertDetailsRow()) {
mm.insertDetailsRow();
}
else if(cmd.isShowHeader()) {
mm.showHeader();
}
else if(cmd.isShowFooter()) {
mm.showFooter();
}
else if(cmd.isSetData()) {
mm.setData(cmd.asSetData());
}
else if(cmd.isToggleShowFormulas()) {
mm.toggleShowFormulas();
}
else if(cmd.isChangeExpression()) {
ChangeExpressionCmd exprCmd=cmd.asChangeExpression();
// Three values go in this order: the base expression id, the expression, then the new id. Two of
// them are ids, so their positions matter more than their types.
mm.changeExpression(exprCmd.getBaseExprId(),exprCmd.getExpr(),exprCmd.getNewExprId());
}
else if(cmd.isChangeExpressionFormat()) {
mm.changeExpressionFormat(cmd.asChangeExpressionFormat());
}
else if(cmd.isCreateRptLink()) {
CreateRptLinkCmd createLinkCmd=cmd.asCreateRptLink();
mm.createRptLink(createLinkCmd.getTitle(),createLinkCmd.getDest());
}
else if(cmd.isModifyRptLing()) {
// The kind and its mm method are named ModifyRptLing, matching the command type. The payload is an
// EditRptLinkCmd whose pointer and modifier are passed separately.
EditRptLinkCmd editLinkCmd=cmd.asModifyRptLing();
mm.modifyRptLing(editLinkCmd.getPtr(),editLinkCmd.getModifier());
}
else if(cmd.isSelectRptLink()) {
// Selecting and removing a report link share the ContentSelPos payload. Both forward the selection
// index first and the content index second.
ContentSelPos selectPos=cmd.asSelectRptLink();
mm.selectRptLink(selectPos.getSelIndex(),selectPos.getContentIndex());
}
else if(cmd.isRemoveRptLink()) {
ContentSelPos removePos=cmd.asRemoveRptLink();
mm.removeRptLink(removePos.getSelIndex(),removePos.getContentIndex());
}
else if(cmd.isCreateCondSel()) {
CreateCondSelCmd createCondSelCmd=cmd.asCreateCondSel();
// The grid cells come from a try getter and are handed on without a check here. Whatever that
// getter yields reaches mm.createCondSel as the fourth argument.
mm.createCondSel(createCondSelCmd.getTitle(),createCondSelCmd.getExpr(),createCondSelCmd.getSmod(),createCondSelCmd.tryGetGridCells());
}
else if(cmd.isSelectCondSel()) {
// The conditional-selection branches (select, remove, move up, move down, change, goto) all pass
// getIx and then getIxx. Only the change branch adds a third value, the modification.
SelectCondSelCmd selectCondSelCmd=cmd.asSelectCondSel();
mm.selectCondSel(selectCondSelCmd.getIx(),selectCondSelCmd.getIxx());
}
else if(cmd.isRemoveCondSel()) {
RemoveCondSelCmd removeCondSelCmd=cmd.asRemoveCondSel();
mm.removeCondSel(removeCondSelCmd.getIx(),removeCondSelCmd.getIxx());
}
else if(cmd.isMoveUpCondSel()) {
MoveUpCondSelCmd moveUpCmd=cmd.asMoveUpCondSel();
mm.moveUpCondSel(moveUpCmd.getIx(),moveUpCmd.getIxx());
}
else if(cmd.isMoveDownCondSel()) {
MoveDownCondSelCmd moveDownCmd=cmd.asMoveDownCondSel();
mm.moveDownCondSel(moveDownCmd.getIx(),moveDownCmd.getIxx());
}
else if(cmd.isChangeCondSel()) {
ChangeCondSelCmd changeCondSelCmd=cmd.asChangeCondSel();
mm.changeCondSel(changeCondSelCmd.getIx(),changeCondSelCmd.getIxx(),changeCondSelCmd.getMod());
}
else if(cmd.isGotoCondSel()) {
GoToCondSelCmd gotoCmd=cmd.asGotoCondSel();
mm.gotoCondSel(gotoCmd.getIx(),gotoCmd.getIxx());
}
else if(cmd.isSetODDLParams()) {
ODDLParams oddlParams=cmd.asSetODDLParams();
// ODDLParams is unpacked into its q and v parameter sets, in that order.
mm.setODDLParams(oddlParams.getQparams(),oddlParams.getVparams());
}
else if(cmd.isRemoveOddlParams()) {
mm.removeOddlParams(cmd.asRemoveOddlParams());
}
else if(cmd.isAddArgsToUpdate()) {
mm.addArgsToUpdate(cmd.asAddArgsToUpdate());
}
else if(cmd.isRemoveArgsToUpdate()) {
mm.removeArgsToUpdate(cmd.asRemoveArgsToUpdate());
}
else if(cmd.isUpdateArgsAndPromptingSettings()) {
UpdateArgsAndPromptingSettingsCmd updateCmd=cmd.asUpdateArgsAndPromptingSettings();
// Five values are forwarded: the args to add, the args to remove, the q and v parameters, and the
// prompt-update setting. This combines what the separate add, remove and ODDL branches above carry
// singly.
mm.updateArgsAndPromptingSettings(updateCmd.getAddArgsToUpdate(),updateCmd.getRemoveArgsToUpdate(),updateCmd.getQparams(),updateCmd.getVparams(),updateCmd.getUpdatePrompt());
}
else if(cmd.isChangeBaseRefOrderExpr()) {
mm.changeBaseRefOrderExpr(cmd.asChangeBaseRefOrderExpr());
}
else if(cmd.isDefaultSort()) {
mm.defaultSort(cmd.asDefaultSort());
}
else if(cmd.isChangeBaseRefFilterExpr()) {
mm.changeBaseRefFilterExpr(cmd.asChangeBaseRefFilterExpr());
}
else if(cmd.isInsertImage()) {
mm.insertImage(cmd.asInsertImage());
}
else if(cmd.isToogleBreakGridRows()) {
// The kind and method are named toogleBreakGridRows as they stand; no payload is read.
mm.toogleBreakGridRows();
}
else if(cmd.isShowHideLastPageFooter()) {
mm.showHideLastPageFooter();
}
else if(cmd.isShowHideFirstPageHeader()) {
mm.showHideFirstPageHeader();
}
else if(cmd.isRemovePageFooter()) {
mm.removePageFooter();
}
else if(cmd.isRemovePageHeader()) {
mm.removePageHeader();
}
else if(cmd.isRemoveFooter()) {
mm.removeFooter();
}
else if(cmd.isRemoveHeader()) {
mm.removeHeader();
}
else if(cmd.isShowPageFooter()) {
mm.showPageFooter();
}
else if(cmd.isShowPageHeader()) {
mm.showPageHeader();
}
else if(cmd.isSetGridHeadersFooters()) {
mm.setGridHeadersFooters(cmd.asSetGridHeadersFooters());
}
else if(cmd.isToggleEditHeaderFooter()) {
mm.toggleEditHeaderFooter();
}
else if(cmd.isCut()) {
mm.cut();
}
else if(cmd.isPaste()) {
PasteCmd pasteCmd=cmd.asPaste();
mm.paste(pasteCmd.getData(),pasteCmd.getSelectedRemapper());
}
else if(cmd.isProcessDelete()) {
mm.processDelete();
}
else if(cmd.isProcessBackspace()) {
mm.processBackspace();
}
else if(cmd.isProcessCaretMove()) {
ProcessCaretMoveCmd caretCmd=cmd.asProcessCaretMove();
mm.processCaretMove(caretCmd.getCm());
}
else if(cmd.isProcessParElem()) {
ProcessParElemCmd parElemCmd=cmd.asProcessParElem();
mm.processParElem(parElemCmd.getElem());
}
else if(cmd.isAddExpr()) {
mm.addExpr(cmd.asAddExpr());
}
else if(cmd.isReplaceGridWithExpr()) {
mm.replaceGridWithExpr(cmd.asReplaceGridWithExpr());
}
else if(cmd.isSetUFName()) {
SetUFNameCmd setNameCmd=cmd.asSetUFName();
// SetUFNameCmd is spread into element, name, format and fields, in the order mm.setUFName takes
// them.
mm.setUFName(setNameCmd.getElem(),setNameCmd.getName(),setNameCmd.getFormat(),setNameCmd.getFields());
}
else if(cmd.isAutoSetUFNames()) {
AutoSetUFNamesCmd autoNamesCmd=cmd.asAutoSetUFNames();
mm.autoSetUFNames(autoNamesCmd.getElems());
}
else if(cmd.isSetServerOption()) {
mm.setServerOption(cmd.asSetServerOption());
}
else if(cmd.isSetUFNames()) {
mm.setUFNames(cmd.asSetUFNames());
}
else if(cmd.isRemoveUFName()) {
mm.removeUFName(cmd.asRemoveUFName());
}
else if(cmd.isSetUFExpr()) {
mm.setUFExpr(cmd.asSetUFExpr());
}
else if(cmd.isRemoveUFExprs()) {
mm.removeUFExprs(cmd.asRemoveUFExprs());
}
else if(cmd.isAddUFExprs()) {
mm.addUFExprs(cmd.asAddUFExprs());
}
else if(cmd.isAddUserDefRel()) {
mm.addUserDefRel(cmd.asAddUserDefRel());
}
else if(cmd.isNewFolder()) {
NewFolderCmd newFolderCmd=cmd.asNewFolder();
// A new folder is created from its name first and its parent second.
mm.newFolder(newFolderCmd.getName(),newFolderCmd.getParent());
}
else if(cmd.isSetFolderName()) {
SetFolderNameCmd folderNameCmd=cmd.asSetFolderName();
mm.setFolderName(folderNameCmd.getFolder(),folderNameCmd.getName());
}
else if(cmd.isRemoveFolders()) {
mm.removeFolders(cmd.asRemoveFolders());
}
else if(cmd.isMoveToFolder()) {
MoveToFolderCmd moveCmd=cmd.asMoveToFolder();
// Four values go to mm.moveToFolder: the new folders, the elements being moved, the target, then
// the parent.
mm.moveToFolder(moveCmd.getNewFolders(),moveCmd.getElems(),moveCmd.getTarget(),moveCmd.getParent());
}
else if(cmd.isUpdateFolderForUFExpr()) {
UpdateFolderForUFExprCmd updateFolderCmd=cmd.asUpdateFolderForUFExpr();
mm.updateFolderForUFExpr(updateFolderCmd.getExprRef(),updateFolderCmd.getNewName());
}
else if(cmd.isRemoveUserDefRels()) {
mm.removeUserDefRels(cmd.asRemoveUserDefRels());
}
else if(cmd.isSetUserDefRel()) {
mm.setUserDefRel(cmd.asSetUserDefRel());
}
else if(cmd.isPutUserDefEnt()) {
mm.putUserDefEnt(cmd.asPutUserDefEnt());
}
else if(cmd.isPutUserDefEntExt()) {
PutUserDefEntExt putEntCmd=cmd.asPutUserDefEntExt();
// Nine values are unpacked from PutUserDefEntExt. The last one comes from tryGetDefKey and, like
// the grid cells above, is forwarded without a check.
mm.putUserDefEntExt(putEntCmd.getUserDefEnt(),putEntCmd.getCopyProps(),putEntCmd.getCopyRels(),putEntCmd.getFields(),putEntCmd.getRels(),putEntCmd.getBaseName(),putEntCmd.getFolders(),putEntCmd.getExprs(),putEntCmd.tryGetDefKey());
}
else if(cmd.isEditEntFilter()) {
EditFilterEnt filterCmd=cmd.asEditEntFilter();
mm.editEntFilter(filterCmd.getName(),filterCmd.getFilterExpr());
}
else if(cmd.isRemoveUserDefEnts()) {
mm.removeUserDefEnts(cmd.asRemoveUserDefEnts());
}
else if(cmd.isPutUserDefKeys()) {
mm.putUserDefKeys(cmd.asPutUserDefKeys());
}
else if(cmd.isSetPrivileges()) {
mm.setPrivileges(cmd.asSetPrivileges());
}
else if(cmd.isSetViewportWindow()) {
mm.setViewportWindow(cmd.asSetViewportWindow());
}
else if(cmd.isInitState()) {
InitStateCmd initCmd=cmd.asInitState();
// InitStateCmd is spread into eight arguments: report, data, ufn, convert, file schema, sdd, vf,
// and the rendering-in-progress flag.
mm.initState(initCmd.getReport(),initCmd.getData(),initCmd.getUfn(),initCmd.getConvert(),initCmd.getFileSchema(),initCmd.getSdd(),initCmd.getVf(),initCmd.getRenderingInProgress());
}
else if(cmd.isInitUfs()) {
mm.initUfs(cmd.asInitUfs());
}
else if(cmd.isClose()) {
mm.close();
}
else if(cmd.isExpandOuter()) {
mm.expandOuter();
}
else if(cmd.isExpandInner()) {
mm.expandInner();
}
else if(cmd.isGroupByExprs()) {
mm.groupByExprs();
}
else if(cmd.isGroupByEntity()) {
mm.groupByEntity();
}
else if(cmd.isUngroup()) {
mm.ungroup();
}
else if(cmd.isAddGroupItemByExpr()) {
mm.addGroupItemByExpr();
}
else if(cmd.isAddGroupItemByEntity()) {
mm.addGroupItemByEntity();
}
else if(cmd.isRemoveGroupItem()) {
mm.removeGroupItem();
}
else if(cmd.isGroupByMultipleItems()) {
mm.groupByMultipleItems(cmd.asGroupByMultipleItems());
}
else if(cmd.isChangeBaseRefGroupByExpr()) {
mm.changeBaseRefGroupByExpr(cmd.asChangeBaseRefGroupByExpr());
}
else if(cmd.isChangePageSize()) {
mm.changePageSize(cmd.asChangePageSize());
}
else if(cmd.isFind()) {
mm.find(cmd.asFind());
}
else if(cmd.isViewportCmd()) {
mm.viewportCmd(cmd.asViewportCmd());
}
else if(cmd.isScrollLogY()) {
mm.scrollLogY(cmd.asScrollLogY());
}
else if(cmd.isSetViewSize()) {
SetViewSizeAppCmd viewSizeCmd=cmd.asSetViewSize();
// Width comes before height; both are forwarded as read from SetViewSizeAppCmd.
mm.setViewSize(viewSizeCmd.getWidth(),viewSizeCmd.getHeight());
}
else if(cmd.isIncPageNo()) {
mm.incPageNo(cmd.asIncPageNo());
}
else if(cmd.isSetPageNo()) {
mm.setPageNo(cmd.asSetPageNo());
}
else if(cmd.isSetZoom()) {
mm.setZoom(cmd.asSetZoom());
}
else if(cmd.isApplyTableGridCellMarginModify()) {
mm.applyTableGridCellMarginModify(cmd.asApplyTableGridCellMarginModify());
}
else if(cmd.isChangeTableGridColsWidth()) {
mm.changeTableGridColsWidth(cmd.asChangeTableGridColsWidth());
}
else if(cmd.isChangePageSetup()) {
mm.changePageSetup(cmd.asChangePageSetup());
}
else if(cmd.isChangeSimpleDataDict()) {
mm.changeSimpleDataDict(cmd.asChangeSimpleDataDict());
}
else if(cmd.isChangeGridIntoChart()) {
ChangeGridIntoChart gridChartCmd=cmd.asChangeGridIntoChart();
mm.changeGridIntoChart(gridChartCmd.getDesc());
}
else if(cmd.isChangeChartIntoGrid()) {
mm.changeChartIntoGrid();
}
else if(cmd.isSetImageScale()) {
mm.setImageScale(cmd.asSetImageScale());
}
else if(cmd.isAddExpression()) {
AddExpressionCmd addExprCmd=cmd.asAddExpression();
mm.addExpression(addExprCmd.getExpr(),addExprCmd.getId());
}
else if(cmd.isSelectExpression()) {
mm.selectExpression(cmd.asSelectExpression());
}
else if(cmd.isDoInsertPageNumberProc()) {
DoInsertPageNumberProcCmd pageNumberCmd=cmd.asDoInsertPageNumberProc();
// The page-number command passes its header-or-footer choice, page alignment and first/last
// page-number setting, in that order.
mm.doInsertPageNumberProc(pageNumberCmd.getHeaderOrFooter(),pageNumberCmd.getPageAlign(),pageNumberCmd.getFirstLastPgNr());
}
else if(cmd.isSetVisualFlags()) {
mm.setVisualFlags(cmd.asSetVisualFlags());
}
else if(cmd.isInsertConstDate()) {
InsertConstDateCmd constDateCmd=cmd.asInsertConstDate();
mm.insertConstDate(constDateCmd.getDate());
}
else if(cmd.isResetRendering()) {
mm.resetRendering();
}
else if(cmd.isApplyRenderingStep()) {
mm.applyRenderingStep(cmd.asApplyRenderingStep());
}
else if(cmd.isChangeUfnProperties()) {
mm.changeUfnProperties(cmd.asChangeUfnProperties());
}
else if(cmd.isChangeRowHeight()) {
mm.changeRowHeight(cmd.asChangeRowHeight());
}
else if(cmd.isExpandAggregation()) {
mm.expandAggregation();
}
else if(cmd.isDetectGap()) {
DetectGapCmd gapCmd=cmd.asDetectGap();
// Gap detection passes its setup first and its title second.
mm.detectGap(gapCmd.getSetup(),gapCmd.getTitle());
}
else if(cmd.isStratification()) {
StratificationCmd stratCmd=cmd.asStratification();
// The plain and date stratification kinds each forward only getStrat, but to two different mm
// methods.
mm.stratification(stratCmd.getStrat());
}
else if(cmd.isStratificationDate()) {
StratificationDateCmd stratDateCmd=cmd.asStratificationDate();
mm.stratificationDate(stratDateCmd.getStrat());
}
else if(cmd.isDetectDuplicate()) {
mm.detectDuplicate(cmd.asDetectDuplicate());
}
else if(cmd.isBenfordAnalysis()) {
BenfordAnalysisCmd benfordCmd=cmd.asBenfordAnalysis();
// Only the Benford options are taken from the command.
mm.benfordAnalysis(benfordCmd.getBenfordOptions());
}
else if(cmd.isInsertInitReport()) {
InsertInitReportCmd initReportCmd=cmd.asInsertInitReport();
// The first argument is the init report. The remaining eight are the same values, in the same
// order, that the initState branch passes.
mm.insertInitReport(initReportCmd.getInitReport(),initReportCmd.getReport(),initReportCmd.getData(),initReportCmd.getUfn(),initReportCmd.getConvert(),initReportCmd.getFileSchema(),initReportCmd.getSdd(),initReportCmd.getVf(),initReportCmd.getRenderingInProgress());
}
else if(cmd.isEditUnionEnt()) {
EditUnionEnt unionCmd=cmd.asEditUnionEnt();
mm.editUnionEnt(unionCmd.getUnionEnt());
}
else {
// Reached only when no test above matched. The exception comes from Err.err() and is thrown here,
// so an unrecognised kind stops the call rather than being dropped.
throw Err.err();
}
}
}

[JavaFlags(42)][JavaInterfaces("1;genrap/logic/intf/appliers/LogicCmd+MMIntf;")]private partial class MyMMIntf : LogicCmd.MMIntf {
/// <summary>
/// The receiver of every command built below. It is readonly, so it is fixed at construction and
/// never reassigned.
/// </summary>
private readonly LogicCmd.MM mm;
/// <summary>
/// The MM is stored without a check. A null argument is kept and only fails when a method calls
/// mm.invoke.
/// </summary>
public MyMMIntf(LogicCmd.MM mm) {
this.mm=mm;
}
/// <summary>
/// Every method below builds exactly one command and calls mm.invoke once, returning when invoke
/// returns. Nothing is passed back to the caller.
/// </summary>
public virtual void resetState() {
mm.invoke(LogicCmd.createResetState());
}
public virtual void startAutoScroll() {
mm.invoke(LogicCmd.createStartAutoScroll());
}
public virtual void stopAutoScroll() {
mm.invoke(LogicCmd.createStopAutoScroll());
}
/// <summary>
/// Single-value methods hand their argument straight to the matching LogicCmd factory, with no
/// wrapper object.
/// </summary>
public virtual void setAutoScrollLocation(genrap.logic.intf.types.Loc value) {
mm.invoke(LogicCmd.createSetAutoScrollLocation(value));
}
public virtual void processMouse(genrap.logic.intf.types.ELMouseEvent value) {
mm.invoke(LogicCmd.createProcessMouse(value));
}
public virtual void contextMenuClosed(genrap.logic.intf.types.Pnt value) {
mm.invoke(LogicCmd.createContextMenuClosed(value));
}
/// <summary>
/// The key string is packed as given; any handling of empty or null text happens wherever the
/// command is consumed.
/// </summary>
public virtual void processKey(String value) {
mm.invoke(LogicCmd.createProcessKey(value));
}
public virtual void selectAll() {
mm.invoke(LogicCmd.createSelectAll());
}
public virtual void modifyFont(genrap.logic.intf.types.StyleModify value) {
mm.invoke(LogicCmd.createModifyFont(value));
}
public virtual void modifyBorder(genrap.logic.intf.types.BorderModify value) {
mm.invoke(LogicCmd.createModifyBorder(value));
}
public virtual void modifyBackgroundStyle(genrap.reportschema.document.BackgroundStyle value) {
mm.invoke(LogicCmd.createModifyBackgroundStyle(value));
}
/// <summary>
/// Two stages: ExternalDragCmd.create bundles the three values, then createExternalDrag wraps the
/// bundle. The dispatch branch reverses both steps.
/// </summary>
public virtual void externalDrag(genrap.logic.intf.types.Loc loc,genrap.reportschema.clipboard.RSClipboard clipboard,bool realExternal) {
mm.invoke(LogicCmd.createExternalDrag(ExternalDragCmd.create(loc,clipboard,realExternal)));
}
/// <summary>
/// The argument order here must match the getter order in the dispatch branch, or the two adjacent
/// booleans would trade meanings.
/// </summary>
public virtual void externalDragStop(genrap.logic.intf.types.Loc loc,genrap.reportschema.clipboard.RSClipboard clipboard,genrap.reportschema.SelectedRemapperArray selectedRemapper,bool realExternal,bool forcePasteAtPlace) {
mm.invoke(LogicCmd.createExternalDragStop(ExternalDragStopCmd.create(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace)));
}
public virtual void externalDragCancel() {
mm.invoke(LogicCmd.createExternalDragCancel());
}
public virtual void mouseDraggedCancel() {
mm.invoke(LogicCmd.createMouseDraggedCancel());
}
/// <summary>
/// The bool is wrapped directly, with no intermediate command type.
/// </summary>
public virtual void mouseDroppedOutside(bool value) {
mm.invoke(LogicCmd.createMouseDroppedOutside(value));
}
public virtual void toggleShowSpecialSigns() {
mm.invoke(LogicCmd.createToggleShowSpecialSigns());
}
public virtual void toggleShowTableLines() {
mm.invoke(LogicCmd.createToggleShowTableLines());
}
public virtual void toggleShowAllVariables() {
mm.invoke(LogicCmd.createToggleShowAllVariables());
}
public virtual void changeTextAlign(genrap.reportschema.document.RSTextAlign value) {
mm.invoke(LogicCmd.createChangeTextAlign(value));
}
public virtual void changeHAlign(genrap.reportschema.document.RSHAlign value) {
mm.invoke(LogicCmd.createChangeHAlign(value));
}
public virtual void changeVAlign(genrap.reportschema.document.RSVAlign value) {
mm.invoke(LogicCmd.createChangeVAlign(value));
}
public virtual void changeParDirection(genrap.reportschema.document.RSDirection value) {
mm.invoke(LogicCmd.createChangeParDirection(value));
}
public virtual void changeMargins(genrap.logic.intf.types.MarginModify value) {
mm.invoke(LogicCmd.createChangeMargins(value));
}
public virtual void changeHTabSettings(genrap.logic.intf.types.HTabSettingsModify value) {
mm.invoke(LogicCmd.createChangeHTabSettings(value));
}
public virtual void changeParSettings(genrap.logic.intf.types.ParSettingsModify value) {
mm.invoke(LogicCmd.createChangeParSettings(value));
}
public virtual void insertHTabPos(genrap.reportschema.document.RSHTabPos value) {
mm.invoke(LogicCmd.createInsertHTabPos(value));
}
/// <summary>
/// The tab position to remove is given as a long and forwarded without range checks here.
/// </summary>
public virtual void removeHTabPos(long value) {
mm.invoke(LogicCmd.createRemoveHTabPos(value));
}
public virtual void changeBorderLine(genrap.logic.intf.types.BorderLineModify value) {
mm.invoke(LogicCmd.createChangeBorderLine(value));
}
public virtual void toggleBorder(genrap.logic.intf.types.BorderQualifier value) {
mm.invoke(LogicCmd.createToggleBorder(value));
}
/// <summary>
/// Side and Length are bundled by SetDocMarginCmd.create before wrapping.
/// </summary>
public virtual void setDocMargin(genrap.logic.intf.types.MarginSide side,genrap.reportschema.@base.Length value) {
mm.invoke(LogicCmd.createSetDocMargin(SetDocMarginCmd.create(side,value)));
}
public virtual void changeHeaderFooterStyle(genrap.logic.intf.types.HeaderFooterStyle value) {
mm.invoke(LogicCmd.createChangeHeaderFooterStyle(value));
}
public virtual void changeSpecialHeaders(genrap.logic.intf.types.SpecialHeadersPresence value) {
mm.invoke(LogicCmd.createChangeSpecialHeaders(value));
}
public virtual void undo() {
mm.invoke(LogicCmd.createUndo());
}
public virtual void redo() {
mm.invoke(LogicCmd.createRedo());
}
/// <summary>
/// Columns go first into CreateTableCmd.create, matching the order the dispatch branch reads them
/// back.
/// </summary>
public virtual void createTable(int columns,int rows) {
mm.invoke(LogicCmd.createCreateTable(CreateTableCmd.create(columns,rows)));
}
public virtual void createChart(genrap.reportschema.document.ChartDesc chart) {
mm.invoke(LogicCmd.createCreateChart(CreateChartCmd.create(chart)));
}
public virtual void editChart(genrap.reportschema.document.ChartDesc chart) {
mm.invoke(LogicCmd.createEditChart(EditChartCmd.create(chart)));
}
public virtual void changeChartElemStyle(genrap.reportschema.document.ChartStyleModify chartModify) {
mm.invoke(LogicCmd.createChangeChartElemStyle(ChangeChartElemStyleCmd.create(chartModify)));
}
/// <summary>
/// The pointer is bundled as a ChangeChartCmd but wrapped by createDeleteChartElem, so it is
/// dispatched on the DeleteChartElem kind.
/// </summary>
public virtual void deleteChartElem(genrap.reportschema.document.ChartElemPtr chartElemPtr) {
mm.invoke(LogicCmd.createDeleteChartElem(ChangeChartCmd.create(chartElemPtr)));
}
public virtual void insertAnchor(genrap.reportschema.document.RSAnchorData value) {
mm.invoke(LogicCmd.createInsertAnchor(value));
}
public virtual void editAnchor(genrap.reportschema.document.RSAnchorData value) {
mm.invoke(LogicCmd.createEditAnchor(value));
}
public virtual void insertBarcode(genrap.reportschema.document.BarcodeDesc barcode) {
mm.invoke(LogicCmd.createInsertBarcode(InsertBarcodeCmd.create(barcode)));
}
public virtual void editBarcode(genrap.reportschema.document.BarcodeDesc barcode) {
mm.invoke(LogicCmd.createEditBarcode(EditBarcodeCmd.create(barcode)));
}
/// <summary>
/// The expression string is bundled by ChangeBarcodeIntoExprCmd.create before wrapping.
/// </summary>
public virtual void changeBarcodeIntoExpr(String expr) {
mm.invoke(LogicCmd.createChangeBarcodeIntoExpr(ChangeBarcodeIntoExprCmd.create(expr)));
}
/// <summary>
/// The flag is bundled with InsertRowCmd.create and read back by getIsInsertedUnder.
/// </summary>
public virtual void insertRow(bool isInsertedUnder) {
mm.invoke(LogicCmd.createInsertRow(InsertRowCmd.create(isInsertedUnder)));
}
}
}
}
}
