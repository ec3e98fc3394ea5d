/*
 * Wraps a seeshell tree manager as a component driven by a TreeView or MultiSelTreeView model.
 * Construction converts the model's nodes, selection and expanded set into a seeshell TreeContent.
 * It then creates the TreeManager with an ExternalCmd, which turns user actions back into TreeMM
 * calls, and subscribes doStateChanged and doEnabledChanged to model changes. doStateChanged
 * rebuilds the content from the model, collapses children of nodes outside the expanded set, and
 * posts it to the manager. The treeContent field holds the last state known on this side.
 * gotoClose sets disposing, which stops later change callbacks.
 */
namespace genrap.ui.compLib.dotnet.seeshell.wrappers;


using ocean.common;
using ocean.delegates;
using ocean.models;

using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.dotnet.seeshell.helpers;
using genrap.logic.intf;



public class Tree {
    private delegate CompHandle Create(Dim prefSize, bool multi, Model m, TreeMM treeMM,
        Model menuOrNull, ImageSet imageSet, FontMS fm, int scrollIcon);
    public static CompHandle create(Dim prefSize, bool multi, Model m, TreeMM treeMM,
        Model menuOrNull, ImageSet imageSet, FontMS fm, int scrollIcon)  {
        // Construction goes through UIThread.postDlg with the delegate and all arguments, and its
        // result is cast to CompHandle.
        var d = new Create(invokeCreate);
        return (CompHandle)UIThread.postDlg(d, prefSize, multi, m, treeMM, menuOrNull, imageSet, fm, scrollIcon);
    }

    private static CompHandle invokeCreate(Dim prefSize, bool multi, Model m, TreeMM treeMM,
        Model menuOrNull, ImageSet imageSet, FontMS fm, int scrollIcon) {
        return new Tree(prefSize, multi, m, treeMM, menuOrNull, imageSet, fm, scrollIcon).getHandle();
    }

    private bool disposing = false;
    private bool multi = false;

    private readonly Model treeM;
    private readonly TreeMM treeMM;
    private readonly Model menuOrNull;
    private readonly MultiDisposer disposer;
    private readonly MultiDisposer menuDisposer;
    /// <summary>
    /// Because the monitor is static, doStateChanged calls from every Tree instance serialize on
    /// one lock.
    /// </summary>
    private readonly static Monitor sync = new Monitor();

    /// <summary>
    /// Starts as a ConstModel holding true and is never reassigned in this class.
    /// </summary>
    private Model enabled = new ConstModel(true);

    private seeshell.comps.TreeManager manager;
    private global::seeshell.tree.intf.TreeFunctionsIntfFunc functions;
    private ImageSet imageSet;
    private global::seeshell.types.Icons icons;
    private global::seeshell.tree.intf.types.TreeContent treeContent;
    private CompHandle compHandle;
    /// <summary>
    /// Set by ExternalCmd.setContent and reset by the next doStateChanged. While it is true, that
    /// call does not move focus and anchor to the model's single selected node.
    /// </summary>
    private bool focNode = false;
    private bool isTreeEditable = false;
    /// <summary>
    /// Key and result of the last conversion in cacheConvertTreeNodes. Both start as EMPTY.
    /// </summary>
    private TreeViewNodes cachedNodesKey = TreeViewNodes.EMPTY;
    private global::seeshell.tree.intf.types.TreeNodes cachedNodes = global::seeshell.tree.intf.types.TreeNodes.EMPTY;

    /// <summary>
    /// Adds the manager's focus transfer to the handle built by CompHelper. dispose and getComp
    /// forward to that handle.
    /// </summary>
    private class CompHandleWithFocusTransfer : CompHandle {
        private readonly CompHandle baseHandle;
        private readonly Proc focusTransfer;

        public CompHandleWithFocusTransfer(CompHandle baseHandle, Proc focusTransfer) {
            this.baseHandle = baseHandle;
            this.focusTransfer = focusTransfer;
        }
        public void dispose() {
            baseHandle.dispose();
        }
        public Comp getComp() {
            return baseHandle.getComp();
        }
        public Proc getFocusTransfer() {
            return focusTransfer;
        }
    }

    /// <summary>
    /// Receives callbacks from the seeshell manager and translates seeshell pointers, keys and
    /// drags into TreeMM calls on the owning tree.
    /// </summary>
    private class ExternalCmd : TreeExtMMCmd.MMIntf {
        private Tree tree;

        public ExternalCmd(Tree tree) {
            this.tree = tree;
        }

        /// <summary>
        /// An edition selection leaves nodes empty, so no selection call reaches treeMM. A
        /// selection that is neither an edition nor nodes throws through Err.errM.
        /// </summary>
        public void setContent(global::seeshell.tree.intf.types.TreeContent content) {
            var selectionBefore = tree.treeContent.getSelection();

            var nodes = global::seeshell.tree.intf.types.TreeNodePtrs.EMPTY;
            var selection = content.getSelection();
            if (!selection.isEdition()) {
                if (selection.isNodes()) {
                    nodes = selection.asNodes();
                }
                else {
                    throw Err.errM(selection);
                }
            }

            // focNode ends up true only when both the focused node and the selection changed. For
            // example, a click on another node changes both, so the next doStateChanged keeps the
            // user's focus instead of resetting it.
            if (tree.treeContent.getFocusedNode().eq(content.getFocusedNode())) {
                tree.focNode = false;
            }
            else if (!tree.treeContent.getSelection().eq(content.getSelection())) {
                tree.focNode = true;
            }
            else {
                tree.focNode = false;
            }
            // treeContent is replaced before treeMM is called, so the state change that follows
            // compares against the user's content.
            tree.treeContent = content;

            // Several selected nodes go to setSelectedNodes as one converted list, and exactly one
            // goes to selectAsSingle. Zero nodes makes no call.
            if (nodes.size() > 1) {

                var ptrs = TreeNodesPtr.EMPTY;

                for (int i = 0 ; i < nodes.size(); i = checked(i + 1)) {
                    var ptr = TypesConverter.convertToCLTreeNodePtr(nodes.get(i));
                    ptrs = ptrs.add(ptr);
                }

                // With the selection unchanged, treeMM is not told. doStateChanged runs directly
                // on this thread to re-post the content.
                if (selectionBefore.eq(content.getSelection())) {
                    tree.doStateChanged();
                }
                else { tree.treeMM.setSelectedNodes(ptrs); }
            }
            else if (nodes.size() == 1) {
                var ptr = TypesConverter.convertToCLTreeNodePtr(nodes.get(0));
                if (selectionBefore.eq(content.getSelection())) {
                    tree.doStateChanged();
                }
                else { tree.treeMM.selectAsSingle(ptr); }
            }
        }

        public void accept(global::seeshell.tree.intf.types.TreeNodePtrs ptrs) {
            // Only the first pointer is forwarded, as a double-click.
            var ptr = TypesConverter.convertToCLTreeNodePtr(ptrs.get(0));
            tree.treeMM.handleDoubleClick(ptr);
        }

        /// <summary>
        /// A left drag asks treeMM.startDrag(false) and a right drag startDrag(true). A drag start
        /// with true is posted only when treeMM returns true. None posts false, and any other
        /// variant throws.
        /// </summary>
        public void startDrag(global::seeshell.types.Drag value) {
            if (value.isLeft()) {
                if (tree.treeMM.startDrag(false)) {
                    tree.manager.post(TrCmd.createDragStart(true));
                }
            }
            else if (value.isRight()) {
                if (tree.treeMM.startDrag(true)) {
                    tree.manager.post(TrCmd.createDragStart(true));
                }
            }
            else if (value.isNone()) {
                tree.manager.post(TrCmd.createDragStart(false));
            }
            else { throw Err.errM(value); }
        }

        public void setName(string text, global::seeshell.tree.intf.types.TreeNodePtr ptr) {
            var clPtr = TypesConverter.convertToCLTreeNodePtr(ptr);
            tree.treeMM.setName(clPtr, text);
        }

        public void keyPressed(global::seeshell.types.TreeKey key) {
            // Only delete, escape, F3 and save keys are forwarded; other keys are ignored.
            if (key.isDelete()) {
                tree.treeMM.keyPressed(TreeKey.createDelete());
            }
            else if (key.isEscape()) {
                tree.treeMM.keyPressed(TreeKey.createEscape());
            }
            else if (key.isF3()) {
                tree.treeMM.keyPressed(TreeKey.createF3());
            }
            else if (key.isSave()) {
                tree.treeMM.keyPressed(TreeKey.createCtrlS());
            }
        }

        public void expand(global::seeshell.tree.intf.types.TreeNodePtr ssPtr) {
            var ptr = TypesConverter.convertToCLTreeNodePtr(ssPtr);
            tree.treeMM.expand(ptr);
        }

        public void showContextMenu(global::seeshell.types.Point value) {
            tree.setMenu(value);
        }

        public void collapse(global::seeshell.tree.intf.types.TreeNodePtr ptr) {
            tree.treeMM.collapse(TypesConverter.convertToCLTreeNodePtr(ptr));
        }

    }

    /// <summary>
    /// The order matters. functions, multi, treeM and icons must be set before getTreeIsEditable
    /// and initTreeContent read them. The manager is built from that initial content.
    /// </summary>
    public Tree(Dim prefSize, bool multi, Model m, TreeMM treeMM, Model menuOrNull,
        ImageSet imageSet, FontMS fm, int scrollIcon) {

        functions = global::seeshell.tree.fact.TreeFunctionsFunc.createTreeFunctions(new FontMSImpl(fm));
        this.multi = multi;
        treeM = m;
        this.treeMM = treeMM;
        this.menuOrNull = menuOrNull;
        this.imageSet = imageSet;
        icons = TypesConverter.convertIcons(imageSet);
        isTreeEditable = getTreeIsEditable();
        treeContent = initTreeContent();

        manager = seeshell.comps.TreeManager.create(treeContent, prefSize, imageSet, icons,
            fm, new ExternalCmd(this), multi, scrollIcon, isTreeEditable);
        compHandle = manager.getCompHandle();

        disposer = new MultiDisposer();
        menuDisposer = new MultiDisposer();

        Proc stateChangedProc = new ProcDelegate(doStateChanged);
        Proc enabledChangedProc = new ProcDelegate(doEnabledChanged);
        // Both listeners are wrapped by WinFormsHelper for the manager's native control.
        disposer.add(treeM.addListener(WinFormsHelper.createWinFormsProc(manager.getCompHandle().getComp().icomp.getNativeComp(),
            stateChangedProc)));
        disposer.add(enabled.addListener(WinFormsHelper.createWinFormsProc(manager.getCompHandle().getComp().icomp.getNativeComp(),
            enabledChangedProc)));
        // menuDisposer is nested in disposer, so any menu still held is released together with the
        // component.
        disposer.add(menuDisposer);

        // The first run posts content that includes the model's selection and expanded set.
        stateChangedProc.run();
    }

    /// <summary>
    /// Single-selection trees are never editable; multi-selection trees read the flag from the
    /// model.
    /// </summary>
    private bool getTreeIsEditable() {
        if (multi) {
            var model = (MultiSelTreeView)treeM.get();
            return model.getIsTreeEditable();
        }
        return false;
    }

    private void doEnabledChanged() {
        if (disposing) { return; }
        var e = (bool)enabled.get();
        manager.post(TrCmd.createEnable(e));
    }

    private global::seeshell.tree.intf.types.TreeNodes cacheConvertTreeNodes(TreeViewNodes nodes) {
        // Conversion reruns only when the nodes differ by eq from the cached key; otherwise the
        // previous result is returned.
        if (!nodes.eq(cachedNodesKey)) {
            cachedNodes = TypesConverter.convertTreeViewNodes(nodes, icons);
            cachedNodesKey = nodes;
        }
        return cachedNodes;
    }

    private void doStateChanged() {
        lock (sync) {
            if (disposing) { return; }

            var nodes = TreeViewNodes.EMPTY;
            var ptrs = TreeNodesPtr.EMPTY;

            global::seeshell.tree.intf.types.TreeNodePtrSet expanded;


            if (multi) {
                var m = (MultiSelTreeView)treeM.get();
                // The manager receives an editability command only when the model's flag differs
                // from the stored one.
                if (isTreeEditable != m.getIsTreeEditable()) {
                    isTreeEditable = m.getIsTreeEditable();
                    manager.post(TrCmd.createSetIsEditabel(m.getIsTreeEditable()));
                }
                ptrs = m.getNodesPtr();
                nodes = m.getNodes();
                expanded = TypesConverter.convertTreeNodePtrSet(m.getExpandedNodes());
            }
            else {
                var m = (TreeView)treeM.get();
                // A single-selection model contributes exactly one pointer.
                ptrs = ptrs.add(m.getNodePtr());
                nodes = m.getNodes();
                expanded = TypesConverter.convertTreeNodePtrSet(m.getExpandedNodes());
            }
            var ssNodes = cacheConvertTreeNodes(nodes);

            // If nothing has focus yet and the model selects something, focus moves to the first
            // selected node.
            if (treeContent.getFocusedNode().eq(global::seeshell.tree.intf.types.TreeNodePtr.EMPTY) && ptrs.size() > 0) {
                treeContent = treeContent.setFocusedNode(
                    TypesConverter.convertTreeNodePtr(ptrs.get(0)));
            }
            // This must come before updateNodes, which reads the expanded set from treeContent.
            treeContent = treeContent.setExpandedNodes(expanded);

            // With init false, children of any node whose path is not expanded are replaced by a
            // collapsed marker.
            ssNodes = updateNodes(ssNodes, global::seeshell.tree.intf.types.TreeNodePtr.EMPTY, false);

            var newPtrs = global::seeshell.tree.intf.types.TreeNodePtrs.EMPTY;
            var ptr = global::seeshell.tree.intf.types.TreeNodePtr.EMPTY;
            for (int i = 0; i < ptrs.size(); i = checked(i + 1)) {
                ptr = TypesConverter.convertTreeNodePtr(ptrs.get(i));
                newPtrs = newPtrs.add(ptr);
            }

            // Suppose the model selects node B while A is selected and focNode is false. Focus and
            // anchor both move to B. When focNode is true, it is only cleared, which keeps the
            // user's focus.
            if (!focNode) {
                if (newPtrs.size() == 1 && !treeContent.getSelection().eq(
                    global::seeshell.tree.intf.types.TreeSelection.createNodes(newPtrs))) {
                    treeContent = treeContent.setFocusedNode(newPtrs.get(0));
                    treeContent = treeContent.setSelectionAnchor(newPtrs.get(0));
                }
            }
            else focNode = false;

            // functions.getTreeContent merges the stored state with the new nodes and pointers.
            // The expanded set is reapplied, and only the resulting selection is copied back
            // before posting.
            var newContent = functions.getTreeContent(treeContent,ssNodes, newPtrs);
            newContent = newContent.setExpandedNodes(expanded);
            treeContent = treeContent.setSelection(newContent.getSelection());

            manager.post(TrCmd.createSetContent(newContent));
        }
    }

    /// <summary>
    /// Does nothing without a menu model. The previous menu's resources are disposed first. The new
    /// menu is assigned to the native control, shown at the given position, and then unassigned.
    /// </summary>
    private void setMenu(global::seeshell.types.Point pos) {
        if (menuOrNull != null) {
            menuDisposer.dispose();
            var m = (genrap.ui.compLib.@base.Menu)menuOrNull.get();
            var context = ContextMenuHelper.createContextMenu(m, imageSet,
                menuDisposer, manager.getCompHandle().getComp().icomp.getNativeComp());
            compHandle.getComp().icomp.getNativeComp().ContextMenu = context;
            context.Show(compHandle.getComp().icomp.getNativeComp(),
                new System.Drawing.Point(pos.getX(), pos.getY()));
            compHandle.getComp().icomp.getNativeComp().ContextMenu = null;
        }
    }

    private CompHandle getHandle() {
        // The handle gets a constant preferred size, the shared disposer and gotoClose, then gains
        // the manager's focus transfer.
        var size = CompHelper.getConstPreferredSizeModel(compHandle.getComp().icomp.getNativeComp());
        var handle = CompHelper.createHandleWithDisposer(compHandle.getComp().icomp.getNativeComp(),
            size, disposer, gotoClose);
        return new CompHandleWithFocusTransfer(handle, compHandle.getFocusTransfer());
    }

    private void gotoClose() {
        disposing = true;
    }

    private global::seeshell.tree.intf.types.TreeContent initTreeContent() {

        TreeViewNodes nodes = TreeViewNodes.EMPTY;
        TreeNodePtr ptr = TreeNodePtr.EMPTY;
        TreeNodesPtr ptrs = TreeNodesPtr.EMPTY;

        global::seeshell.tree.intf.types.TreeNodePtrs cPtrs = global::seeshell.tree.intf.types.TreeNodePtrs.EMPTY;
        global::seeshell.tree.intf.types.TreeNodePtrSet expanded;

        if (multi) {
            var m = (MultiSelTreeView)treeM.get();
            nodes = m.getNodes();
            ptrs = m.getNodesPtr();
            cPtrs = TypesConverter.convertComplibPtrs(ptrs);
            expanded = TypesConverter.convertTreeNodePtrSet(m.getExpandedNodes());
        }
        else {
            var m = (TreeView)treeM.get();
            nodes = m.getNodes();
            ptr = m.getNodePtr();
            cPtrs = TypesConverter.convertComplibPtr(ptr);
            expanded = TypesConverter.convertTreeNodePtrSet(m.getExpandedNodes());
        }

        global::seeshell.tree.intf.types.TreeNodes ssNodes;
        // An empty node list skips the converter and yields EMPTY.
        if (nodes.size() == 0) {
            ssNodes = global::seeshell.tree.intf.types.TreeNodes.EMPTY;
        }
        else {
            ssNodes = TypesConverter.convertTreeViewNodes(nodes, icons);
        }

        // Focus goes to the first selected pointer when there is one; otherwise it goes to
        // functions.getFirstNodePtr of the nodes.
        var focPtr = functions.getFirstNodePtr(ssNodes);
        if (cPtrs.size() > 0) {
            focPtr = cPtrs.get(0);
        }
        // The field is assigned before updateNodes runs, since updateNodes reads treeContent.
        treeContent = global::seeshell.tree.intf.types.TreeContent.create(ssNodes, global::seeshell.tree.intf.types.TreeSelection.createNodes(cPtrs),
            null, focPtr, expanded);

        // With init true, every node with children keeps them and is visited recursively.
        ssNodes = updateNodes(ssNodes, global::seeshell.tree.intf.types.TreeNodePtr.EMPTY, true);
        return global::seeshell.tree.intf.types.TreeContent.create(ssNodes, global::seeshell.tree.intf.types.TreeSelection.createNodes(cPtrs),
            null, focPtr, expanded);
    }

    /// <summary>
    /// Returns a copy of the node list with each node's children rebuilt recursively. Each node's
    /// path is the parent path with its key appended, so a top-level node with key k has path
    /// EMPTY.add(k). None and collapsed children stay as they are. Real children are kept only when
    /// init is true or the path is in treeContent's expanded set. Otherwise they become collapsed
    /// and are not visited.
    /// </summary>
    private global::seeshell.tree.intf.types.TreeNodes updateNodes(global::seeshell.tree.intf.types.TreeNodes ssNodes,
        global::seeshell.tree.intf.types.TreeNodePtr parent, bool init)
    {
        var newSsNodes = global::seeshell.tree.intf.types.TreeNodes.EMPTY;
        var funcs = global::seeshell.tree.fact.TreeNodePtrsSetFuncsFunc.createTreeNodePtrsSetFuncs();

        for (int i = 0; i < ssNodes.size(); i = checked(i + 1)) {
            var node = ssNodes.get(i);
            Err.errN(node);

            var ssChildren = node.getChildren();
            global::seeshell.tree.intf.types.TreeChildren children;
            if (ssChildren.isNone()) {
                children = global::seeshell.tree.intf.types.TreeChildren.createNone();
            }
            else if (ssChildren.isCollapsed()) {
                children = global::seeshell.tree.intf.types.TreeChildren.createCollapsed();
            }
            else if (ssChildren.isChildren()) {
                var p = parent.add(node.getKey());
                if (!init && !funcs.contains(treeContent.getExpandedNodes(), p)) {
                    children = global::seeshell.tree.intf.types.TreeChildren.createCollapsed();
                }
                else {
                    children = global::seeshell.tree.intf.types.TreeChildren.createChildren(
                        updateNodes(ssChildren.asChildren(), p, init));
                }
            }
            else { throw Err.errM(ssChildren); }
            node = node.setChildren(children);
            newSsNodes = newSsNodes.add(node);
        }
        return newSsNodes;
    }
}
