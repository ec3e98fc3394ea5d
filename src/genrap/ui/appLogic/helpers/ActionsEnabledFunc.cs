/*
 * Works out, from a document and an optional repository document, which application actions are
 * enabled, and returns them as one AppActionsEnabled value. createEnabled is the only public entry
 * point: it takes some flag groups directly from parts of the document and builds the rest through
 * private helpers. Each helper reads one piece of state: the document logic state (None or Logic),
 * the link selection, the chart selection, the data-source server state, the repository selection
 * or the viewport. Most helpers treat a None variant as disabled, compute a flag for the expected
 * variant, and throw through ocean.common.Err.errM for any other variant. The class keeps no
 * state, so the result depends only on the two arguments.
 */
namespace genrap.ui.appLogic.helpers {
    using System;
    using genrap.logic.intf.types;
    using genrap.logic.intf.appliers;
    using genrap.ui.compLib.types;
    using genrap.reportschema.repository;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    
    public class ActionsEnabledFunc {
        /// <summary>
        /// The eleven groups are passed to AppActionsEnabled.create in a fixed order that differs
        /// from the order they are computed in: the UFS flags go in before the viewport flags, so
        /// the argument order must be kept when adding a group.
        /// </summary>
        public static AppActionsEnabled createEnabled(DocumentDoc doc, RepositoryDocOption state) {
            bool isEnabled = ActionsEnabledFunc.isEnabled(doc);
            bool oddlParamsActionsEnabled = ActionsEnabledFunc.getOddlParamsActionsEnabled(doc);
            bool editChartSerieEnabled = ActionsEnabledFunc.getEditChartSerieEnabled(doc);
            ActionsEnabled logicEnabled = ActionsEnabledFunc.getLogicEnabled(doc.getLogic());
            CondSelActionsEnabled actionsEnabled = doc.getCondSel().getActionsEnabled();
            DocumentActionsEnabled actionsEnabled2 = doc.getActionsEnabled();
            RepositoryActionsEnabled repEnabled = ActionsEnabledFunc.getRepEnabled(doc, state);
            ViewportActionsEnabled viewportEnabled = ActionsEnabledFunc.getViewportEnabled(doc.getLogic());
            UFSActionsEnabled actionsEnabled3 = doc.getUfsComp().getActionsEnabled();
            LinksActionsEnabled linksActionsEnabled = ActionsEnabledFunc.getLinksActionsEnabled(doc);
            // Analysis flags are derived from logicEnabled rather than read from the document, so
            // this step has to come after getLogicEnabled.
            AnalysisActionsEnabled analysisEnabled = ActionsEnabledFunc.getAnalysisEnabled(logicEnabled);
            return AppActionsEnabled.create(isEnabled, oddlParamsActionsEnabled, editChartSerieEnabled, logicEnabled, actionsEnabled, actionsEnabled2, repEnabled, actionsEnabled3, viewportEnabled, linksActionsEnabled, analysisEnabled);
        }
        
        /// <summary>
        /// Every analysis flag requires getIsAnalysisEnabled, combined with grid, number or
        /// datetime. For example, with grid true, number false, datetime false and analysis true,
        /// the grid-and-number flag is false, the grid toolbar flag is true, and both legend flags
        /// are false.
        /// </summary>
        private static AnalysisActionsEnabled getAnalysisEnabled(ActionsEnabled logicEnabled) {
            bool analysisNumberLegendGrid = logicEnabled.getIsGrid() && logicEnabled.getIsNumberType() && logicEnabled.getIsAnalysisEnabled();
            bool toolbarGridAnalysisMenuItems = logicEnabled.getIsGrid() && logicEnabled.getIsAnalysisEnabled();
            bool legendNumberAnalysisMenuItem = logicEnabled.getIsNumberType() && logicEnabled.getIsAnalysisEnabled();
            bool textLegendAnalysisMenuItem = logicEnabled.getIsDatetimeType() && logicEnabled.getIsAnalysisEnabled();
            // Four booleans fill seven slots: the grid-and-number value is passed three times and
            // the grid toolbar value twice, so those menu items are always enabled together.
            return AnalysisActionsEnabled.create(analysisNumberLegendGrid, analysisNumberLegendGrid, analysisNumberLegendGrid, toolbarGridAnalysisMenuItems, toolbarGridAnalysisMenuItems, legendNumberAnalysisMenuItem, textLegendAnalysisMenuItem);
        }
        
        /// <summary>
        /// Each of the three link flags reads the document logic state again on its own, so a None
        /// state makes all three false.
        /// </summary>
        private static LinksActionsEnabled getLinksActionsEnabled(DocumentDoc doc) {
            bool addLinkActionEnabled = ActionsEnabledFunc.getAddLinkActionEnabled(doc);
            bool editLinkActionEnabled = ActionsEnabledFunc.getEditLinkActionEnabled(doc);
            bool deleteLinkActionEnabled = ActionsEnabledFunc.getDeleteLinkActionEnabled(doc);
            return LinksActionsEnabled.create(addLinkActionEnabled, editLinkActionEnabled, deleteLinkActionEnabled);
        }
        
        /// <summary>
        /// Adding a link depends only on whether the report has a selection; a None logic state
        /// gives false and any other unexpected variant throws.
        /// </summary>
        private static bool getAddLinkActionEnabled(DocumentDoc doc) {
            bool result;
            DocumentLogicState documentLogicState = doc.getLogic().getDocumentLogicState();
            if (documentLogicState.isNone()) {
                result = false;
            }
            else {
                if (documentLogicState.isLogic()) {
                    result = documentLogicState.asLogic().getReportLState().getIsSelection();
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Walks a two-level index into the report links: the path index picks an RSContentLinks
        /// list and the content index picks one link in it. Editing is enabled only when both
        /// indexes point at existing entries and that link has an external destination. Example:
        /// with 2 paths, pathIndex 1 and a path holding 3 links, contentIndex 2 gives the link's
        /// result, while contentIndex 3 gives false because 3 is not less than 3.
        /// </summary>
        private static bool getEditLinkActionEnabled(DocumentDoc doc) {
            bool result;
            DocumentLogicState documentLogicState = doc.getLogic().getDocumentLogicState();
            if (documentLogicState.isNone()) {
                result = false;
            }
            else {
                if (documentLogicState.isLogic()) {
                    SelectedLink selectedLinksIndexInContent = documentLogicState.asLogic().getSelectedLinksIndexInContent();
                    RSContentLinksPath links = documentLogicState.asLogic().getReportLState().getLinks();
                    int pathIndex = selectedLinksIndexInContent.getPathIndex();
                    // An empty links collection disables editing for every path index, including
                    // stale ones.
                    if (links.size() == 0) {
                        result = false;
                    }
                    else {
                        // -1 means no path is selected, and the upper bound keeps links.get from
                        // being called with an index past the end.
                        if (pathIndex == -1 || pathIndex >= links.size()) {
                            result = false;
                        }
                        else {
                            RSContentLinks rSContentLinks = links.get(pathIndex);
                            // A selected path with no links has nothing to edit, whatever the
                            // content index holds.
                            if (rSContentLinks.size() == 0) {
                                result = false;
                            }
                            else {
                                int contentIndex = selectedLinksIndexInContent.getContentIndex();
                                // -1 means no content is selected. The upper bound protects get
                                // from an index that has gone stale after links were removed.
                                if (contentIndex == -1 || contentIndex >= rSContentLinks.size()) {
                                    result = false;
                                }
                                else {
                                    RSContentLink rSContentLink = rSContentLinks.get(contentIndex);
                                    RSContentLinkDest linkDest = rSContentLink.getLinkDest();
                                    // Only external destinations can be edited; repository
                                    // destinations give false, and any other destination kind
                                    // throws.
                                    if (linkDest.isExternal()) {
                                        result = true;
                                    }
                                    else if (linkDest.isRepository()) {
                                        result = false;
                                    }
                                    else {
                                        throw ocean.common.Err.errM(linkDest);
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Deletion checks only the path index, never the content index, so it is enabled whenever
        /// an existing path is selected. Example: with one path and pathIndex 0 the result is true
        /// even when contentIndex is -1.
        /// </summary>
        private static bool getDeleteLinkActionEnabled(DocumentDoc doc) {
            bool result;
            DocumentLogicState documentLogicState = doc.getLogic().getDocumentLogicState();
            if (documentLogicState.isNone()) {
                result = false;
            }
            else {
                if (documentLogicState.isLogic()) {
                    SelectedLink selectedLinksIndexInContent = documentLogicState.asLogic().getSelectedLinksIndexInContent();
                    int pathIndex = selectedLinksIndexInContent.getPathIndex();
                    RSContentLinksPath links = documentLogicState.asLogic().getReportLState().getLinks();
                    if (pathIndex != -1 && pathIndex < links.size()) {
                        result = true;
                    }
                    else {
                        result = false;
                    }
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Enabled only when the chart selection is an element place that points at a series; no
        /// chart selection gives false.
        /// </summary>
        private static bool getEditChartSerieEnabled(DocumentDoc doc) {
            bool result;
            DocumentLogicState documentLogicState = doc.getLogic().getDocumentLogicState();
            if (documentLogicState.isNone()) {
                result = false;
            }
            else {
                if (documentLogicState.isLogic()) {
                    ELState state = documentLogicState.asLogic();
                    RSChartElemPtr chartSelection = state.getReportLState().getChartSelection();
                    if (chartSelection.isChartElemPlace()) {
                        ChartElemPtr chartElemPtr = chartSelection.asChartElemPlace().getChartElemPtr();
                        // These fifteen non-series element kinds all disable series editing. Any
                        // element kind that is neither listed here nor a series reaches the throw
                        // below, so a new kind of chart element must be added to this list or
                        // handled explicitly.
                        if (chartElemPtr.isAxeX() || chartElemPtr.isAxeXLabel() || chartElemPtr.isAxeY() || chartElemPtr.isAxeYLabel() || chartElemPtr.isBackground() || chartElemPtr.isBorder() || chartElemPtr.isDataArea() || chartElemPtr.isHGridStyle() || chartElemPtr.isHGridWall() || chartElemPtr.isLegend() || chartElemPtr.isTitle() || chartElemPtr.isVGridStyle() || chartElemPtr.isVGridWall() || chartElemPtr.isXValueLabels() || chartElemPtr.isYValueLabels()) {
                            result = false;
                        }
                        else {
                            if (chartElemPtr.isSerie()) {
                                result = true;
                            }
                            else {
                                throw ocean.common.Err.errM(chartElemPtr);
                            }
                        }
                    }
                    else {
                        // A chart selection that is neither an element place nor None is an
                        // unexpected variant and throws.
                        if (chartSelection.isNone()) {
                            result = false;
                        }
                        else {
                            throw ocean.common.Err.errM(chartSelection);
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The parameters action needs three things: a Logic state, an online data-source server,
        /// and at least one entity parameter in the report.
        /// </summary>
        private static bool getOddlParamsActionsEnabled(DocumentDoc doc) {
            bool result;
            DocumentLogicState documentLogicState = doc.getLogic().getDocumentLogicState();
            if (documentLogicState.isNone()) {
                result = false;
            }
            else {
                if (documentLogicState.isLogic()) {
                    // The entity parameters are read before the server state is checked; they only
                    // matter once the server is online.
                    RSEntityParams entityParams = documentLogicState.asLogic().getState().getReport().getEntityParams();
                    ODDLState oddlState = doc.getDocument().getStore().getServerState().getOddlState();
                    // Offline, no data source and retrieving all disable the action; online defers
                    // to the parameter count, and any other server state throws.
                    if (oddlState.isOffline() || oddlState.isNoDataSource() || oddlState.isRetrieving()) {
                        result = false;
                    }
                    else {
                        if (oddlState.isOnline()) {
                            if (entityParams.size() == 0) {
                                result = false;
                            }
                            else {
                                result = true;
                            }
                        }
                        else {
                            throw ocean.common.Err.errM(oddlState);
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Of the six repository flags, only the add-link flag also looks at the document; the rest
        /// depend on the repository option alone.
        /// </summary>
        private static RepositoryActionsEnabled getRepEnabled(DocumentDoc doc, RepositoryDocOption repDoc) {
            bool addLinkEnabled = ActionsEnabledFunc.getAddLinkEnabled(doc, repDoc);
            bool deleteEnabled = ActionsEnabledFunc.getDeleteEnabled(repDoc);
            bool editEnabled = ActionsEnabledFunc.getEditEnabled(repDoc);
            bool editLabelEnabled = ActionsEnabledFunc.getEditLabelEnabled(repDoc);
            bool pasteNodeEnabled = ActionsEnabledFunc.getPasteNodeEnabled(repDoc);
            bool isOpen = ActionsEnabledFunc.getIsOpen(repDoc);
            return RepositoryActionsEnabled.create(addLinkEnabled, deleteEnabled, editEnabled, editLabelEnabled, pasteNodeEnabled, isOpen);
        }
        
        /// <summary>
        /// Paste is enabled only while a move-from-tree operation is pending; no repository or no
        /// pending operation gives false, and any other operation kind throws.
        /// </summary>
        private static bool getPasteNodeEnabled(RepositoryDocOption repDocOpt) {
            bool result;
            RepositoryDoc tryGetRep = ActionsEnabledFunc.tryGetRep(repDocOpt);
            if (tryGetRep!=null) {
                RRepNodeCmd operation = tryGetRep.getState().getOperation();
                if (operation.isNone()) {
                    result = false;
                }
                else {
                    if (operation.isMoveFromTree()) {
                        result = true;
                    }
                    else {
                        throw ocean.common.Err.errM(operation);
                    }
                }
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// XOR with true negates isRootSelected, so label editing is enabled whenever the root is
        /// not the selection. With no repository, isRootSelected is false and this returns true.
        /// </summary>
        private static bool getEditLabelEnabled(RepositoryDocOption repDoc) {
            bool b = true;
            return ActionsEnabledFunc.isRootSelected(repDoc, ActionsEnabledFunc.getPtr(repDoc)) ^ b;
        }
        
        /// <summary>
        /// A None option maps to the empty pointer, which lets callers use the pointer without
        /// checking the option first.
        /// </summary>
        private static TreeNodePtr getPtr(RepositoryDocOption repDoc) {
            TreeNodePtr result;
            if (repDoc.isNone()) {
                result = TreeNodePtr.EMPTY;
            }
            else {
                if (repDoc.isValue()) {
                    result = ActionsEnabledFunc.convert(repDoc.asValue().getSelected());
                }
                else {
                    throw ocean.common.Err.errM(repDoc);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies the path element by element onto TreeNodePtr.EMPTY through add, so an empty path
        /// yields the empty pointer. The overload below does the reverse conversion the same way.
        /// </summary>
        private static TreeNodePtr convert(ReposedReportPath path) {
            TreeNodePtr result = TreeNodePtr.EMPTY;
            for (int i = 0; i < path.size(); i++) {
                result = result.add(path.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// The selected pointer is converted back into a repository path so the report tree can be
        /// searched. Editing is enabled only when tryFindReportNode returns a node for that path;
        /// null, or no repository at all, gives false.
        /// </summary>
        private static bool getEditEnabled(RepositoryDocOption repDoc) {
            bool result;
            ReportRepository tryGetRepository = ActionsEnabledFunc.tryGetRepository(repDoc);
            if (tryGetRepository==null) {
                result = false;
            }
            else {
                TreeNodePtr ptr = ActionsEnabledFunc.getPtr(repDoc);
                ReposedReportPath path = ActionsEnabledFunc.convert(ptr);
                RRepDataNode rRepDataNode = ReportsTreeHelper.tryFindReportNode(tryGetRepository.getRoot(), path);
                if (rRepDataNode==null) {
                    result = false;
                }
                else {
                    result = true;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Deleting is refused for the root, and also for any node that is the currently open
        /// document or one of its ancestors. Example: selected [a] with open document [a, b] gives
        /// false; selected [a, c] with the same open document gives true, because the paths differ
        /// at index 1.
        /// </summary>
        private static bool getDeleteEnabled(RepositoryDocOption repDocOpt) {
            // The pointer is taken before the option is checked; getPtr returns the empty pointer
            // for None, so this call needs no guard.
            TreeNodePtr ptr = ActionsEnabledFunc.getPtr(repDocOpt);
            bool result;
            if (repDocOpt.isNone()) {
                result = false;
            }
            else {
                if (repDocOpt.isValue()) {
                    RepositoryDoc repositoryDoc = repDocOpt.asValue();
                    RRepCurrentDoc rRepCurrentDoc = repositoryDoc.getState().tryGetCurrentDoc();
                    if (ActionsEnabledFunc.isRootSelected(repDocOpt, ptr)) {
                        result = false;
                    }
                    else {
                        // With no document open, any non-root selection can be deleted.
                        if (rRepCurrentDoc==null) {
                            result = true;
                        }
                        else {
                            ReposedReportPath selectedPath = ActionsEnabledFunc.getSelectedPath(ptr);
                            if (ActionsEnabledFunc.isParentOrSelf(selectedPath, rRepCurrentDoc.getPath())) {
                                result = false;
                            }
                            else {
                                result = true;
                            }
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(repDocOpt);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The root counts as selected when the pointer equals the one-element pointer built from
        /// the root id. With no repository the root path is null and the answer is false.
        /// </summary>
        private static bool isRootSelected(RepositoryDocOption repDocOpt, TreeNodePtr ptr) {
            TreeNodePtr tryGetRootPath = ActionsEnabledFunc.tryGetRootPath(repDocOpt);
            bool b;
            if (tryGetRootPath!=null && tryGetRootPath.eq(ptr)) {
                b = true;
            }
            else {
                b = false;
            }
            return b;
        }
        
        /// <summary>
        /// Returns null rather than an empty pointer when there is no repository, so that
        /// isRootSelected can tell "no repository" apart from "empty selection".
        /// </summary>
        private static TreeNodePtr tryGetRootPath(RepositoryDocOption repOpt) {
            ReportRepository tryGetRepository = ActionsEnabledFunc.tryGetRepository(repOpt);
            TreeNodePtr result;
            if (tryGetRepository==null) {
                result = null;
            }
            else {
                result = TreeNodePtr.EMPTY.add(tryGetRepository.getRoot().getId());
            }
            return result;
        }
        
        /// <summary>
        /// Unwraps the option down to the repository, with null standing for None.
        /// </summary>
        private static ReportRepository tryGetRepository(RepositoryDocOption recDocOpt) {
            RepositoryDoc tryGetRep = ActionsEnabledFunc.tryGetRep(recDocOpt);
            ReportRepository result;
            if (tryGetRep!=null) {
                result = tryGetRep.getRep();
            }
            else {
                result = null;
            }
            return result;
        }
        
        /// <summary>
        /// Turns the option into a nullable reference: None gives null, a value gives the document,
        /// and any other variant throws.
        /// </summary>
        private static RepositoryDoc tryGetRep(RepositoryDocOption repDocOpt) {
            RepositoryDoc result;
            if (repDocOpt.isNone()) {
                result = null;
            }
            else {
                if (repDocOpt.isValue()) {
                    result = repDocOpt.asValue();
                }
                else {
                    throw ocean.common.Err.errM(repDocOpt);
                }
            }
            return result;
        }
        
        private static ReposedReportPath getSelectedPath(TreeNodePtr node) {
            return ActionsEnabledFunc.convert(node);
        }
        
        /// <summary>
        /// Each element of the pointer is appended in order onto ReposedReportPath.EMPTY, so the
        /// path has the same length and elements as the pointer.
        /// </summary>
        private static ReposedReportPath convert(TreeNodePtr node) {
            ReposedReportPath result = ReposedReportPath.EMPTY;
            for (int i = 0; i < node.size(); i++) {
                result = result.add(node.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Checks whether parentCand is a prefix of path, comparing elements with Equals. A longer
        /// candidate can never be a prefix, and an empty candidate is a prefix of every path.
        /// Examples: [a, b] against [a, b] gives true (self); [a, x] against [a, b, c] stops with
        /// false at index 1.
        /// </summary>
        private static bool isParentOrSelf(ReposedReportPath parentCand, ReposedReportPath path) {
            bool result;
            if (parentCand.size() > path.size()) {
                result = false;
            }
            else {
                result = true;
                for (int i = 0; i < parentCand.size(); i++) {
                    if (!parentCand.get(i).Equals(path.get(i))) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Linking a report into the repository needs an open repository document and a report
        /// selection in the document.
        /// </summary>
        private static bool getAddLinkEnabled(DocumentDoc doc, RepositoryDocOption repDoc) {
            bool result;
            if (repDoc.isNone()) {
                result = false;
            }
            else {
                if (repDoc.isValue()) {
                    result = ActionsEnabledFunc.isSelection(doc.getLogic().getDocumentLogicState());
                }
                else {
                    throw ocean.common.Err.errM(repDoc);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Gives the same result as getAddLinkActionEnabled for the same logic state: false for
        /// None, the report selection flag for Logic, and a throw otherwise.
        /// </summary>
        private static bool isSelection(DocumentLogicState logic) {
            bool result;
            if (logic.isNone()) {
                result = false;
            }
            else {
                if (logic.isLogic()) {
                    ELState state = logic.asLogic();
                    result = state.getReportLState().getIsSelection();
                }
                else {
                    throw ocean.common.Err.errM(logic);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The open flag comes from the repository document's own enabled state; with no repository
        /// it is false.
        /// </summary>
        private static bool getIsOpen(RepositoryDocOption repDoc) {
            bool result;
            if (repDoc.isNone()) {
                result = false;
            }
            else {
                if (repDoc.isValue()) {
                    result = repDoc.asValue().getEnabled().getIsOpen();
                }
                else {
                    throw ocean.common.Err.errM(repDoc);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The general enabled flag is true exactly when the document has a Logic state.
        /// </summary>
        private static bool isEnabled(DocumentDoc doc) {
            bool result;
            DocumentLogicState documentLogicState = doc.getLogic().getDocumentLogicState();
            if (documentLogicState.isNone()) {
                result = false;
            }
            else {
                if (documentLogicState.isLogic()) {
                    result = true;
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
        
        /// <summary>
        /// A hidden viewport disables all four viewport actions; a shown viewport supplies its own
        /// flags, and any other viewport variant throws.
        /// </summary>
        private static ViewportActionsEnabled getViewportEnabled(LogicDoc logic) {
            ViewportDoc viewport = logic.getViewport();
            ViewportActionsEnabled result;
            if (viewport.isHidden()) {
                result = ViewportActionsEnabled.create(false, false, false, false);
            }
            else {
                if (viewport.isShown()) {
                    result = viewport.asShown().getEnabled();
                }
                else {
                    throw ocean.common.Err.errM(viewport);
                }
            }
            return result;
        }
        
        /// <summary>
        /// A None logic state produces an ActionsEnabled whose every flag is false, including the
        /// nested InsertState and UndoState values. Their positions must follow the parameter order
        /// of ActionsEnabled.create.
        /// </summary>
        private static ActionsEnabled getLogicEnabled(LogicDoc logic) {
            DocumentLogicState documentLogicState = logic.getDocumentLogicState();
            ActionsEnabled result;
            if (documentLogicState.isNone()) {
                result = ActionsEnabled.create(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, InsertState.create(false, false), false, false, UndoState.create(false, false), false, false, false, false, false, false, false, false, false, false, false);
            }
            else {
                if (documentLogicState.isLogic()) {
                    result = documentLogicState.asLogic().getActionsEnabled();
                }
                else {
                    throw ocean.common.Err.errM(documentLogicState);
                }
            }
            return result;
        }
    }
}
