/*
 * Implements keyboard navigation, single and multiple selection, collapsing, checkbox toggling and
 * scrolling for a tree control. Each node is addressed by a TreeNodePtr, a path of keys that each
 * name a node within its parent's list. Methods that change something take the current TreeState
 * or node list and return a new TreeContent, TreeState or node list. They reassign the values
 * returned by set and create calls as they go. Navigation rests on a display-order walk over
 * expanded nodes only: tryGetFollowingNodePtr and getPrecedingNodePtr step through it, built on
 * trySearch, tryGetSiblings and the sibling helpers, and paging adds pixel positions from
 * TreeCursorParserFunc. The class has no fields, so one instance from create can serve any number
 * of trees.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using seeshell.intf;
using seeshell.textbox.intf.types;
using seeshell.tree.intf;
using seeshell.tree.intf.types;
using seeshell.types;

namespace seeshell.tree.impl
{
    /// <summary>
    /// Manages the E-tree Model and the E-tree View
    /// </summary>
    public class TreeManipFunc
    {
        /// <summary>
        /// Instances come only from create; with no fields, every instance behaves the same.
        /// </summary>
        private TreeManipFunc()
        {
        }

        // MODEL ---------------------------------------------------------------
        /// <summary> creates a new E-tree Model </summary>
        public static TreeManipFunc create()
        {
            return new TreeManipFunc();
        }

        /// <summary> sets whether it is not, it is all or some select </summary>
        public virtual TreeContent changeSingleMoveSelection(TreeSelectionMoveCmd cmd, TreeState state, int elemHeight,
            int linkWidth, FontMSFunc fonts)
        {
            // Moves the focus for one command and, unless the command is focus-only, rebuilds the
            // selection around the newly focused node. The result always sets both the anchor and
            // the focus to the same pointer and keeps the expanded set.
            bool isMove = cmd.getFocusOnly();
            var content = state.getContent();
            TreeNodePtr focused = content.getFocusedNode();
            TreeNodes nodes = content.getNodes();
            TreeSelection sel = content.getSelection();

            // An in-place edit counts as having no selected nodes; any selection kind other than
            // edition or nodes is rejected.
            TreeNodePtrs oldSelect = TreeNodePtrs.EMPTY;
            if (sel.isEdition())
            {
            }
            else if (sel.isNodes())
            {
                oldSelect = sel.asNodes();
            }
            else
            {
                throw Err.errM(sel);
            }

            TreeNodePtrs select = TreeNodePtrs.EMPTY;

            // Each branch only computes the new focus; the selection is rebuilt once after the
            // chain.
            Direction dir = cmd.getDirection();
            if (dir.isNone())
            {
                // With no direction the focus stays put, and the focused node is collected into
                // select only if it was not already selected.
                if (oldSelect.find(focused) == -1)
                {
                    select = select.add(focused);
                }
            }
            else if (dir.isUp())
            {
                // Up at the first top-level node returns the same pointer, so the focus stays.
                focused = getPrecedingNodePtr(nodes, focused);
            }
            else if (dir.isDown())
            {
                // A null result means the focus is already on the last displayed node, so it is
                // kept.
                TreeNodePtr newFocused = tryGetFollowingNodePtr(nodes, focused);
                if (newFocused != null)
                {
                    focused = newFocused;
                }
            }
            else if (dir.isHome())
            {
                focused = getFirstNodePtr(nodes);
            }
            else if (dir.isEnd())
            {
                focused = getLastNodePtr(nodes);
            }
            else if (dir.isPageUp())
            {
                // Paging turns a target y coordinate into whatever node sits at that height in the
                // view.
                int pointCorrection = getNewPagUpPtr(state, elemHeight, linkWidth);
                focused = TreeCursorParserFunc.getTreeNodePtrAtPosition(state, pointCorrection, elemHeight);
            }
            else if (dir.isPageDown())
            {
                int pointCorrection = getNewPageDownPtr(state, elemHeight, linkWidth);
                focused = TreeCursorParserFunc.getTreeNodePtrAtPosition(state, pointCorrection, elemHeight);
                // An empty pointer means no node lies at that height, for example when paging past
                // the end, so the focus jumps to the last displayed node.
                if (focused.size() == 0)
                {
                    focused = getLastNodePtr(state.getContent().getNodes());
                }
            }
            else if (dir.isLevelUp())
            {
                // A top-level node has an empty parent pointer, so the focus falls back to the
                // first node instead.
                focused = getParentPtr(focused);
                if (focused.size() == 0)
                {
                    focused = getFirstNodePtr(state.getContent().getNodes());
                }
            }
            else if (dir.isToChar())
            {
                // ToChar carries the typed text; getNodeAtChar searches from after the focus and
                // wraps around.
                string c = dir.asToChar();
                focused = getNodeAtChar(nodes, focused, c);
            }
            else if (dir.isIndex())
            {
                // An index direction carries the target pointer itself.
                focused = dir.asIndex();
            }
            else if (dir.isAll())
            {
            }
            else
            {
                throw Err.errM(dir);
            }

            // Focus-only commands leave the old selection object untouched, even an edition.
            if (!isMove)
            {
                sel = TreeSelection.createNodes(select.add(focused));
            }

            return TreeContent.create(nodes, sel, focused, focused, content.getExpandedNodes());
        }

        /// <summary>
        /// Returns the y coordinate one viewport height below the top of the row band that holds
        /// the focused node. cc ends as the smallest count of at least 1 with focusedY -
        /// cc*elemHeight &lt;= viewportY. Example: elemHeight 20, viewport top 100, height 200,
        /// focused at y 170: the loop stops at cc 4, so the result is 100 + 60 + 200 = 360. A
        /// focused node at or above the top leaves cc at 1 and gives viewport top plus height.
        /// </summary>
        private int getNewPageDownPtr(TreeState state, int elemHeight, int linkWidth)
        {
            Point pPtr = TreeCursorParserFunc.getPtrLoc(state.getContent().getNodes(),
                state.getContent().getFocusedNode(), elemHeight, linkWidth);
            // The loop body is empty; all the work happens in the condition.
            int cc = 1;
            for (; pPtr.getY() - cc * elemHeight > state.getViewportLoc().getY(); cc++)
            {
            }
            Point viewportLoc = state.getViewportLoc();
            viewportLoc = viewportLoc.setY(viewportLoc.getY() + cc*elemHeight - elemHeight);
            viewportLoc = viewportLoc.setY(viewportLoc.getY() + state.getViewportSize().getH());
            int result = viewportLoc.getY();
            return result;
        }

        /// <summary>
        /// Returns the viewport top moved up by count - 1 rows, clamped at 0. count ends as the
        /// smallest value of at least 1 with focusedY + (count+1)*h &gt;= viewport bottom, so it
        /// grows with the gap between the focused row and the bottom. Example: h 20, viewport top
        /// 400, height 200, focused at y 470: the loop stops at count 6 and the result is 400 - 120
        /// + 20 = 300.
        /// </summary>
        private int getNewPagUpPtr(TreeState state, int h, int w)
        {
            Point ptrLoc = TreeCursorParserFunc.getPtrLoc(state.getContent().getNodes(), state.getContent().getFocusedNode(), h, w);
            int count = 1;
            for (; ptrLoc.getY() + (count + 1)*h < state.getViewportLoc().getY() + state.getViewportSize().getH();
                count++)
            {
            }
            ptrLoc = ptrLoc.setY((ptrLoc.getY() - (count*h)) + h);
            Point viewportLoc = state.getViewportLoc();
            viewportLoc = (viewportLoc.setY((viewportLoc.getY() - (count*h)) + h));
            // Near the top the subtraction can go negative; clamping keeps the target inside the
            // content.
            if (viewportLoc.getY() < 0)
            {
                viewportLoc = viewportLoc.setY(0);
            }
            int result = viewportLoc.getY();
            return result;
        }

        /// <summary>
        /// Type-ahead search: starting after the focused node in display order and wrapping from
        /// the end to the first node, it returns the first displayed node whose text starts with
        /// toChar, ignoring case. The focused node's own text is never tested, and if no other node
        /// matches, the focus is returned unchanged.
        /// </summary>
        private TreeNodePtr getNodeAtChar(TreeNodes nodes, TreeNodePtr focusedPtr, string toChar)
        {
            TreeNodePtr ptr = this.tryGetFollowingNodePtr(nodes, focusedPtr);
            // Null means the focus is the last displayed node, so the search wraps to the top.
            if (ptr == null)
            {
                ptr = this.getFirstNodePtr(nodes);
            }
            TreeNode node = trySearch(nodes, ptr);
            // Stopping on return to the starting pointer keeps a full wrap from looping forever.
            while (!(focusedPtr.eq(ptr)))
            {
                // A pointer that cannot be resolved ends the search, leaving the focus where it
                // was.
                if (node == null)
                {
                    break;
                }
                String c = node.getText();
                // Example: toChar "b" matches node texts "Beta" and "bin" but not "abc".
                if (StringImpl.startsWith(StringImpl.toLowerCase(c), StringImpl.toLowerCase(toChar)))
                {
                    return ptr;
                }
                ptr = this.tryGetFollowingNodePtr(nodes, ptr);
                if (ptr == null)
                {
                    ptr = this.getFirstNodePtr(nodes);
                }
                node = trySearch(nodes, ptr);
            }
            return focusedPtr;
        }

        /// <summary>
        /// Returns a one-key pointer to the first top-level node, which is also the first displayed
        /// node.
        /// </summary>
        private TreeNodePtr getFirstNodePtr(TreeNodes nodes)
        {
            TreeNodePtr empty = TreeNodePtr.EMPTY;
            TreeNode first = nodes.get(0);
            return empty.add(first.getKey());
        }

        /// <summary> gets the pointer to the last node </summary>
        public virtual TreeNodePtr getLastNodePtr(TreeNodes nodes)
        {
            TreeNode last;
            TreeNodePtr result;
            // An empty tree yields the empty pointer instead of reading a node.
            if (nodes.size() == 0)
            {
                result = TreeNodePtr.EMPTY;
            }
            else
            {
                last = nodes.get((nodes.size() - 1));
                // The last displayed node is the deepest last descendant of the last top-level
                // node, followed through expanded levels only; its relative path is prefixed with
                // that top node's key. Example: top-level B expanded with a collapsed last child
                // B2 gives [B,B2].
                result = (this.getLastDescendantPtr(last).insert(0, last.getKey()));
            }
            return result;
        }

        public virtual TreeContent changeRangeMoveSelection(TreeSelectionMoveCmd cmd, TreeState state)
        {
            // Returns the current content unchanged for every command.
            return state.getContent();
        }

        /// <summary> sets whether it is not, it is all or some select for multiple node select </summary>
        /// <note> the bool input is to tell whether to expand or shrink selections. </note>
        public virtual TreeContent changeMultipleMoveSelection(TreeSelectionMoveCmd cmd, TreeState state, int elemHeight,
            int linkWidth, FontMSFunc fonts)
        {
            // Handles navigation with multi-select. No direction toggles the focused node. Other
            // directions compute newFocused, then either select it alone, extend a range from the
            // anchor, or move only the focus, depending on expandSelections and focusOnly. Index
            // and All can return early with their own results.
            Direction dir = cmd.getDirection();
            bool expandSelections = cmd.getExpandSelections();
            bool focusOnly = cmd.getFocusOnly();
            TreeContent content = state.getContent();
            TreeNodes nodes = content.getNodes();
            TreeNodePtr focused = content.getFocusedNode();
            TreeSelection sel = content.getSelection();
            TreeNodePtrSet expanded = content.getExpandedNodes();
            // As in single mode, an edition counts as an empty selection.
            TreeNodePtrs oldSelect = TreeNodePtrs.EMPTY;
            if (sel.isEdition())
            {
            }
            else if (sel.isNodes())
            {
                oldSelect = sel.asNodes();
            }
            else
            {
                throw Err.errM(sel);
            }
            TreeNodePtrs select = TreeNodePtrs.EMPTY;
            // Every direction branch below sets newFocused, except All, which returns early, and
            // unknown directions, which throw.
            TreeNodePtr newFocused = TreeNodePtr.EMPTY;
            if (dir.isNone())
            {
                // Toggle: an unselected focused node is added and becomes the anchor.
                if (oldSelect.find(focused) == -1)
                {
                    TreeNodePtrs added = oldSelect.add(focused);
                    TreeSelection addedSel = TreeSelection.createNodes(added);
                    return TreeContent.create(nodes, addedSel, focused, focused, expanded);
                }
                else if ((oldSelect.size() == 1))
                {
                    // Removing the only selected node leaves an empty selection and sets the
                    // anchor to null, while the focus stays.
                    TreeSelection emptySel = TreeSelection.createNodes(select);
                    return TreeContent.create(nodes, emptySel, null, focused, expanded);
                }
                else
                {
                    // Otherwise the focused node is dropped from the list and becomes the anchor.
                    TreeNodePtrs removed = oldSelect.remove(oldSelect.find(focused));
                    TreeSelection removedSel = TreeSelection.createNodes(removed);
                    return TreeContent.create(nodes, removedSel, focused, focused, expanded);
                }
            }
            else
            {
                if (dir.isUp())
                {
                    newFocused = this.getPrecedingNodePtr(nodes, focused);
                }
                else if (dir.isDown())
                {
                    newFocused = this.tryGetFollowingNodePtr(nodes, focused);
                    // At the last displayed node the focus stays instead of becoming null.
                    if (newFocused == null)
                    {
                        newFocused = focused;
                    }
                }
                else if (dir.isHome())
                {
                    newFocused = this.getFirstNodePtr(nodes);
                }
                else if (dir.isEnd())
                {
                    newFocused = this.getLastNodePtr(nodes);
                }
                else if (dir.isPageUp())
                {
                    // Paging uses the same position helpers as single mode.
                    int pageUpPos = this.getNewPagUpPtr(state, elemHeight, linkWidth);
                    newFocused = TreeCursorParserFunc.getTreeNodePtrAtPosition(state, pageUpPos, elemHeight);
                }
                else if (dir.isPageDown())
                {
                    int pageDownPos = this.getNewPageDownPtr(state, elemHeight, linkWidth);
                    newFocused = TreeCursorParserFunc.getTreeNodePtrAtPosition(state, pageDownPos, elemHeight);
                    // PageDown past the end falls back to the last displayed node, as in single
                    // mode.
                    if (newFocused.size() == 0)
                    {
                        newFocused = getLastNodePtr(state.getContent().getNodes());
                    }
                }
                else if (dir.isLevelUp())
                {
                    newFocused = this.getParentPtr(focused);
                    // A top-level node falls back to the first node.
                    if (newFocused.size() == 0)
                    {
                        newFocused = this.getFirstNodePtr(nodes);
                    }
                }
                else if (dir.isToChar())
                {
                    String toChar = dir.asToChar();
                    newFocused = this.getNodeAtChar(nodes, focused, toChar);
                }
                else if (dir.isIndex())
                {
                    newFocused = dir.asIndex();
                    // Without range extension, a focus-only index command toggles the target's
                    // membership and returns at once, keeping the anchor and moving the focus to
                    // the target. Other index combinations fall through to the shared cases below.
                    if (!expandSelections)
                    {
                        if (focusOnly)
                        {
                            TreeNodePtrs toggled = TreeNodePtrs.EMPTY;
                            toggled = oldSelect;
                            if (toggled.find(newFocused) == -1)
                            {
                                toggled = toggled.add(newFocused);
                            }
                            else
                            {
                                toggled = toggled.remove(toggled.find(newFocused));
                            }
                            TreeSelection toggledSel = TreeSelection.createNodes(toggled);
                            return TreeContent.create(nodes, toggledSel, content.tryGetSelectionAnchor(), newFocused, expanded);
                        }
                    }
                }
                else if (dir.isAll())
                {
                    // Select-all keeps the focus; the anchor becomes the existing anchor or, if
                    // there is none, the focused node.
                    TreeNodePtr anchor = content.tryGetSelectionAnchor();
                    if (anchor == null)
                    {
                        anchor = focused;
                    }
                    // Walking from the last displayed node to the first collects every displayed
                    // node in bottom-up order; nodes inside collapsed subtrees are not included.
                    oldSelect = this.getSelectionBetweenAnchorAndFocusedNode(nodes
                        , this.getLastNodePtr(nodes), this.getFirstNodePtr(nodes)
                        , state.getLookSettings().getFont()
                        , fonts
                        , state.getLookSettings().getScreenResolution());
                    TreeSelection allSel = TreeSelection.createNodes(oldSelect);
                    return TreeContent.create(nodes, allSel, anchor, focused, expanded);
                }
                else
                {
                    throw Err.errM(dir);
                }
                // Plain move: the new focus becomes both the sole selection and the anchor.
                if ((!expandSelections) && (!focusOnly))
                {
                    TreeNodePtrs single = select.add(newFocused);
                    TreeSelection singleSel = TreeSelection.createNodes(single);
                    return TreeContent.create(nodes, singleSel, newFocused, newFocused, expanded);
                }
                else if ((expandSelections) && (!focusOnly))
                {
                    // Range extension replaces the old selection with every displayed node between
                    // the anchor and the new focus, both included. The anchor falls back to the
                    // old focus when none is set, and old selections outside the range are
                    // dropped.
                    TreeNodePtr anchor = content.tryGetSelectionAnchor();
                    if (anchor == null)
                    {
                        anchor = focused;
                    }
                    oldSelect = this.getSelectionBetweenAnchorAndFocusedNode(nodes
                        , anchor
                        , newFocused
                        , state.getLookSettings().getFont()
                        , fonts
                        , state.getLookSettings().getScreenResolution());
                    TreeSelection rangeSel = TreeSelection.createNodes(oldSelect);
                    return TreeContent.create(nodes, rangeSel, anchor, newFocused, expanded);
                }
                else
                {
                    // Focus-only moves keep both the selection and the anchor and change only the
                    // focus.
                    TreeSelection keptSel = content.getSelection();
                    TreeNodePtr keptAnchor = content.tryGetSelectionAnchor();
                    return TreeContent.create(nodes, keptSel, keptAnchor, newFocused, expanded);
                }
            }
        }

        /// <summary>
        /// Picks the walk direction by comparing the two nodes' vertical positions: an anchor below
        /// the focus walks upwards, otherwise it walks downwards, including when the positions are
        /// equal. Only y is compared. The link width is fixed here rather than passed in, and the
        /// element height is recomputed from the look settings' font. Both walks include both end
        /// nodes.
        /// </summary>
        private TreeNodePtrs getSelectionBetweenAnchorAndFocusedNode(TreeNodes nodes, TreeNodePtr anchor,
            TreeNodePtr focusedNode, SSFont font, FontMSFunc fonts, int screenResolution)
        {
            int elemHeight = GeomHelperFunc.getElemHeight(font, fonts, screenResolution);
            int linkWidth = 21;
            Point anchorLoc = TreeCursorParserFunc.getPtrLoc(nodes, anchor, elemHeight, linkWidth);
            Point focusedLoc = TreeCursorParserFunc.getPtrLoc(nodes, focusedNode, elemHeight, linkWidth);
            TreeNodePtrs result;
            if ((anchorLoc.getY() > focusedLoc.getY()))
            {
                result = this.getSelectionsUpWards(nodes, anchor, focusedNode);
            }
            else
            {
                result = this.getSelectionsDownWards(nodes, anchor, focusedNode);
            }
            return result;
        }

        private TreeNodePtrs getSelectionsDownWards(TreeNodes nodes, TreeNodePtr anchor, TreeNodePtr focusedNode)
        {
            // The anchor is always the first entry, and each following displayed node is appended
            // until the focus is reached. If the focus is never met, the walk stops at the last
            // displayed node. Example: anchor [A] and focus [B], with A expanded to A1 and A2,
            // give [A], [A,A1], [A,A2], [B].
            TreeNodePtrs selection = TreeNodePtrs.EMPTY.add(anchor);
            TreeNodePtr current = anchor;
            while (!(current.eq(focusedNode)))
            {
                current = this.tryGetFollowingNodePtr(nodes, current);
                if (current == null)
                {
                    break;
                }
                selection = selection.add(current);
            }
            return selection;
        }

        private TreeNodePtrs getSelectionsUpWards(TreeNodes nodes, TreeNodePtr anchor, TreeNodePtr focusedNode)
        {
            TreeNodePtrs selection = TreeNodePtrs.EMPTY.add(anchor);
            TreeNodePtr current = anchor;
            // getPrecedingNodePtr returns its input at the first top-level node, so an unchanged
            // pointer marks the top and ends the walk; entries come in bottom-up order.
            while (!(current.eq(focusedNode)))
            {
                TreeNodePtr preceding = this.getPrecedingNodePtr(nodes, current);
                if (preceding.eq(current))
                {
                    break;
                }
                current = preceding;
                selection = selection.add(current);
            }
            return selection;
        }

        public virtual TreeNode trySearch(TreeNodes nodes, TreeNodePtr ptr)
        {
            int i;
            TreeNode node;
            TreeChildren children;
            TreeNode result;
            // Resolves a pointer level by level. Each key but the last is looked up in the current
            // list, and only an expanded node moves the search into its children. A key that is
            // missing, or that names a collapsed or leaf node, leaves the search in the same list
            // for the next key. The last key is then looked up in the list reached. The result is
            // null when that key is absent or the pointer is empty.
            if ((ptr.size() > 0))
            {
                for (i = 0; (i < (ptr.size() - 1)); i++)
                {
                    node = NodesArrayHelperFunc.tryGet(nodes, ptr.get(i));
                    if (node != null)
                    {
                        children = node.getChildren();
                        if (children.isChildren())
                        {
                            nodes = children.asChildren();
                        }
                        else
                        {
                            if (children.isCollapsed() || children.isNone())
                            {
                                continue;
                            }
                            // Any children kind other than none, collapsed or expanded is
                            // rejected.
                            throw Err.errM(children);
                        }
                    }
                }
                result = NodesArrayHelperFunc.tryGet(nodes, ptr.get((ptr.size() - 1)));
            }
            else
            {
                result = null;
            }
            return result;
        }

        private TreeNodes tryGetSiblings(TreeNodes nodes, TreeNodePtr sibling)
        {
            TreeNodePtr parentPtr;
            TreeNode parent;
            TreeChildren children;
            TreeNodes result;
            // Returns the list that holds the pointed node: the root list for a one-key pointer,
            // or the parent's expanded children otherwise. It is null for an empty pointer, a
            // missing parent, or a collapsed or leaf parent, and callers then treat the node as
            // having no siblings to step to.
            if ((sibling.size() == 0))
            {
                result = null;
            }
            else
            {
                parentPtr = this.getParentPtr(sibling);
                if ((parentPtr.size() == 0))
                {
                    result = nodes;
                }
                else
                {
                    parent = trySearch(nodes, parentPtr);
                    if (parent != null)
                    {
                        children = parent.getChildren();
                        if (children.isNone() || children.isCollapsed())
                        {
                            result = null;
                        }
                        else if (children.isChildren())
                        {
                            result = children.asChildren();
                        }
                        else
                        {
                            throw Err.errM(children);
                        }
                    }
                    else
                    {
                        result = null;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Drops the last key, so [A,A1] gives [A]. An empty pointer is returned as is, so callers
        /// test for size 0 to detect the parent of a top-level node.
        /// </summary>
        private TreeNodePtr getParentPtr(TreeNodePtr ptr)
        {
            TreeNodePtr result;
            if ((ptr.size() > 0))
            {
                result = ptr.remove(ptr.size() - 1);
            }
            else
            {
                result = ptr;
            }
            return result;
        }

        /// <summary>
        /// If the node at <value>foc</value> shows its children it is collapsed and removed from the expanded nodes.
        /// </summary>
        public virtual TreeContent collapseNode(TreeState state, TreeNodePtr foc)
        {
            TreeContent content = state.getContent();
            TreeNodes nodes = content.getNodes();
            TreeNodePtrSet expanded = content.getExpandedNodes();
            TreeNode node = trySearch(nodes, foc);
            if (node != null)
            {
                // Only an expanded node changes: its children become collapsed, the rewritten node
                // goes back into the tree through putNodeAtPtr, and its pointer leaves the
                // expanded set. Selection, anchor and focus are carried over unchanged, even if
                // they lay inside the collapsed subtree.
                TreeChildren children = node.getChildren();
                if (children.isNone() || children.isCollapsed())
                {
                }
                else if (children.isChildren())
                {
                    node = node.setChildren(TreeChildren.createCollapsed());
                    nodes = this.putNodeAtPtr(nodes, node, foc);
                    // A fresh set helper is created per call; the set returned by remove replaces
                    // the old one.
                    TreeNodePtrsSetFuncIntfFunc ptrSetFunc = new TreeNodePtrsSetFuncImplFunc();
                    expanded = ptrSetFunc.remove(expanded, foc);
                }
                else
                {
                    throw Err.errM(children);
                }
            }
            return TreeContent.create(nodes, content.getSelection(), content.tryGetSelectionAnchor(), content.getFocusedNode(), expanded);
        }

        /// <summary> Adds the TextBox Node to the influenced Node </summary>
        /// <example>
        /// e.g. <value> putNodeAtPtr(nodes, node, new TreeNodePtr("b1p1"))</value>
        /// </example>
        /// <returns> new nodes array where the input node is added to ptr location </returns>
        public virtual TreeNodes putNodeAtPtr(TreeNodes nodes, TreeNode newNode, TreeNodePtr ptr)
        {
            // Rebuilds the path from this level down. If the pointer ends here and newNode has
            // that key, newNode is passed to nodes.add directly. Otherwise the node is rebuilt
            // with updated children and passed to nodes.add, the same call used to write each
            // rebuilt level back. Only expanded children are descended into; under a leaf or
            // collapsed node the node is rewritten with a fresh children value of the same kind
            // and newNode is not placed.
            TreeNode node = NodesArrayHelperFunc.tryGet(nodes, ptr.get(0));
            if ((node == null))
            {
                // An unknown first key returns the list unchanged, so a stale pointer leaves the
                // tree as it was.
                return nodes;
            }
            TreeChildren children = node.getChildren();
            TreeChildren newChildren;
            if (children.isNone())
            {
                if (((ptr.size() == 1) && StringImpl.equals(ptr.get(0), newNode.getKey())))
                {
                    return nodes.add(newNode);
                }
                newChildren = TreeChildren.createNone();
            }
            else if (children.isCollapsed())
            {
                if (((ptr.size() == 1) && StringImpl.equals(ptr.get(0),
                    newNode.getKey())))
                {
                    return nodes.add(newNode);
                }
                newChildren = TreeChildren.createCollapsed();
            }
            else if (children.isChildren())
            {
                if (((ptr.size() == 1) &&
                    StringImpl.equals(ptr.get(0),
                    newNode.getKey())))
                {
                    return nodes.add(newNode);
                }
                // Recursion strips the first key, so each level sees the pointer relative to
                // itself. Example: for [A,A2], this level handles A and the call below handles
                // [A2].
                newChildren = TreeChildren.createChildren(this.putNodeAtPtr(children.asChildren(), newNode, ptr.remove(0)));
            }
            else
            {
                throw Err.errM(children);
            }
            TreeNode updated = node.setChildren(newChildren);
            return nodes.add(updated);
        }

        /// <summary> checks if the node in a certain pointer is leaf  </summary>
        public virtual bool isLeaf(TreeNodes nodes, TreeNodePtr foc)
        {
            // Only a node with no children counts as a leaf; a collapsed node is not one, and a
            // missing node gives false.
            TreeNode node = trySearch(nodes, foc);
            if ((node != null))
            {
                TreeChildren children = node.getChildren();
                if (children.isNone())
                {
                    return true;
                }
                else if ((children.isCollapsed() || children.isChildren()))
                {
                    return false;
                }
                else
                {
                    throw Err.errM(children);
                }
            }
            else
            {
                return false;
            }
        }

        // View ---------------------------------------------------------------

        /// <summary>
        /// sets the new state with the new calculated (by getContent methods) content, if the nodes has changed the size is recalculated.
        /// </summary>
        public virtual TreeState setContent(TreeState state, TreeContent content, FontMSFunc fonts)
        {
            // The old node list must be read before setContent replaces it, because the comparison
            // decides whether the size calculation runs. Changing only the focus or selection over
            // the same nodes keeps the stored size.
            TreeNodes oldNodes = state.getContent().getNodes();
            state = state.setContent(content);
            if ((!oldNodes.eq(content.getNodes())))
            {
                Size size = GeomHelperFunc.calculateSize(state.getContent().getNodes(), fonts
                    , state.getLookSettings().getFont(), Size.create(0, 0), 0, state.getLookSettings().getScreenResolution());
                state = state.setSize(size);
            }
            return state;
        }

        /// <summary> checks if in a certain cursor the node is collapsed </summary>
        public virtual bool isCollapsed(TreeNodes nodes, TreeNodePtr ptr)
        {
            // A leaf also reports true here, so isCollapsed and isLeaf can both be true. Only an
            // expanded node gives false, and a missing node gives false as well.
            TreeNode node = trySearch(nodes, ptr);
            if (node == null)
            {
                return false;
            }
            TreeChildren children = node.getChildren();
            if (children.isNone() || children.isCollapsed())
            {
                return true;
            }
            else if ((children.isChildren()))
            {
                return false;
            }
            else
            {
                throw Err.errM(children);
            }
        }

        /// <summary> puts the nodes checkbox according to the ptr given passed
        /// The next sequence of states: None -> True -> False -> None is repeated infinitely. </summary>
        public virtual TreeContent toggleCheckBox(TreeState state, TreeNodePtr ptr)
        {
            TreeNodes nodes = state.getContent().getNodes();
            TreeNode node = this.trySearch(nodes, ptr);
            // A missing node returns the current content. A node whose checkbox is null keeps it,
            // yet is still written back through putNodeAtPtr. Example: three toggles on a None box
            // give True, then False, then None.
            if (node == null)
            {
                return state.getContent();
            }
            BoolOption checkBox = node.tryGetCheckBox();
            if (checkBox != null)
            {
                if (checkBox.isNone())
                {
                    checkBox = BoolOption.createTrue();
                }
                else if (checkBox.isTrue())
                {
                    checkBox = BoolOption.createFalse();
                }
                else if (checkBox.isFalse())
                {
                    checkBox = BoolOption.createNone();
                }
                else
                {
                    throw Err.errM(checkBox);
                }
                node = node.setCheckBox(checkBox);
            }
            // Writing back through putNodeAtPtr rebuilds each level on the path; selection,
            // anchor, focus and expanded set are carried over unchanged.
            nodes = putNodeAtPtr(nodes, node, ptr);
            return TreeContent.create(nodes, state.getContent().getSelection(), state.getContent().tryGetSelectionAnchor(), state.getContent().getFocusedNode(), state.getContent().getExpandedNodes());
        }

        /// <summary> gets the point it is on </summary>
        public virtual Point getPtrLoc(TreeNodes nodes, TreeNodePtr ptr, int h, int w)
        {
            // Same computation as TreeCursorParserFunc.getPtrLoc, with h as the element height and
            // w as the link width, in the argument order the paging helpers use.
            return TreeCursorParserFunc.getPtrLoc(nodes, ptr, h, w);
        }

        /// <summary> gets the text out of the new editable TextBox </summary>
        public virtual string getRenameText(TreeNodes nodes, TreeNodePtr focusedNode)
        {
            // The text to edit comes from the node's editable option. Non-editable and missing
            // nodes give an empty string, so callers cannot tell them apart from an editable node
            // with empty text.
            TreeNode node = trySearch(nodes, focusedNode);
            if (node != null)
            {
                EditOption editable = node.getEditable();
                if (editable.isYes())
                {
                    return editable.asYes();
                }
                else if (editable.isNo())
                {
                    return "";
                }
                else
                {
                    throw Err.errM(editable);
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary> checks if in a certain cursor the node is editable </summary>
        public virtual bool isEditable(TreeNodes nodes, TreeNodePtr ptr)
        {
            // Agrees with getRenameText: true exactly when that method returns the option's own
            // text.
            TreeNode node = trySearch(nodes, ptr);
            if (node != null)
            {
                EditOption editable = node.getEditable();
                if (editable.isYes())
                {
                    return true;
                }
                else if (editable.isNo())
                {
                    return false;
                }
                else
                {
                    throw Err.errM(editable);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary> scrolls the E-tree Screen vertically</summary>
        public virtual TreeState scrollVertical(TreeState state, int i)
        {
            // When the requested offset equals the largest scroll offset (content height minus
            // viewport height), 4 is added to it before it is applied.
            if (((state.getSize().getH() - state.getViewportSize().getH()) == i))
            {
                i += 4;
            }
            // delta is computed before the viewport moves, as the old top minus the new top. An
            // open input field is shifted by delta so it stays over its node. Example: scrolling
            // from 100 to 140 gives delta -40, which moves a field at y 300 to 260.
            int delta = state.getViewportLoc().getY() - i;
            state = state.setViewportLoc(state.getViewportLoc().setY(i));
            // Only an active edit that has a field state is adjusted; otherwise only the viewport
            // moves.
            if (state.getEditMode().getIsInEditMode())
            {
                InputFieldState fieldState = state.getEditMode().tryGetState();
                if (fieldState != null)
                {
                    Point location = fieldState.getLocation();
                    fieldState = fieldState.setLocation(location.setY(location.getY() + delta));
                    state = state.setEditMode(state.getEditMode().setState(fieldState));
                }
            }
            return state;
        }

        //scrolls the E-tree Screen horizontally
        public virtual TreeState scrollHorizontal(TreeState newState, int i)
        {
            // Same as scrollVertical but for x, without the end adjustment. Example: moving from x
            // 0 to 30 shifts an open field from x 50 to 20.
            int delta = newState.getViewportLoc().getX() - i;
            newState = newState.setViewportLoc(newState.getViewportLoc().setX(i));
            if (newState.getEditMode().getIsInEditMode())
            {
                InputFieldState fieldState = newState.getEditMode().tryGetState();
                if (fieldState != null)
                {
                    Point location = fieldState.getLocation();
                    fieldState = fieldState.setLocation(location.setX(location.getX() + delta));
                    newState = newState.setEditMode(newState.getEditMode().setState(fieldState));
                }
            }
            return newState;
        }

        private TreeNodePtr tryGetPrecedingSiblingPtr(TreeNodes siblings, TreeNodePtr siblingPtr)
        {
            // Scans the siblings while remembering the previous key; when the pointer's last key
            // is found, that key is swapped for the remembered one. The result is null when the
            // node is first among its siblings or is not found. Example: siblings A1, A2, A3 and
            // pointer [A,A3] give [A,A2].
            int last = (siblingPtr.size() - 1);
            if (last < -1)
            {
                return null;
            }

            String key = siblingPtr.get(last);
            String precedingKey = "";
            for (int i = 0; i < siblings.size(); i++)
            {
                TreeNode sibling = siblings.get(i);
                if ((StringImpl.equals(sibling.getKey(), key)))
                {
                    if (i == 0)
                    {
                        return null;
                    }
                    return siblingPtr.put(last, precedingKey);
                }
                precedingKey = sibling.getKey();
            }
            return null;
        }

        private TreeNodePtr tryGetFollowingFocusedPtr(TreeNodes nodes, TreeNodePtr ptr)
        {
            // Finds where display order continues after a node's subtree: its next sibling, or
            // else the next sibling of the nearest ancestor that has one. Recursion drops one key
            // per level and gives null once the pointer is empty, which means past the last
            // displayed node. Example: [A,A2] as A's last child gives [B] if B follows A.
            TreeNodePtr following = this.tryGetFollowingSiblingPtr(nodes, ptr);
            TreeNodePtr result;
            if (following != null)
            {
                result = following;
            }
            else if (ptr.size() == 0)
            {
                result = null;
            }
            else
            {
                result = this.tryGetFollowingFocusedPtr(nodes, ptr.remove(ptr.size() - 1));
            }
            return result;
        }

        private TreeNodePtr tryGetFollowingSiblingPtr(TreeNodes nodes, TreeNodePtr focusedPtr)
        {
            // The result is null when the siblings list is unavailable, the key is the last
            // sibling, or the key is absent; otherwise the last key is replaced by the next
            // sibling's. The last-sibling check up front keeps i + 1 in range.
            TreeNodes siblings = this.tryGetSiblings(nodes, focusedPtr);
            String key;
            TreeNode lastSibling;
            String lastKey;
            int i;
            String siblingKey;
            TreeNodePtr result;
            if (siblings != null)
            {
                key = focusedPtr.get(focusedPtr.size() - 1);
                lastSibling = siblings.get(siblings.size() - 1);
                lastKey = lastSibling.getKey();
                if ((!(StringImpl.equals(lastKey, key))))
                {
                    for (i = 0; i < siblings.size(); i++)
                    {
                        siblingKey = siblings.get(i).getKey();
                        if (StringImpl.equals(siblingKey, key))
                        {
                            result = focusedPtr.put(focusedPtr.size() - 1, siblings.get((i + 1)).getKey());
                            return result;
                        }
                    }
                }
            }
            return null;
        }

        private TreeNodePtr getLastDescendantPtr(TreeNode node)
        {
            // Returns the path, relative to node, of its deepest last displayed descendant,
            // following the last child at each expanded level. It is empty when node is a leaf or
            // collapsed. Example: A expanded with last child A2, and A2 expanded with last child
            // A2b, give [A2,A2b].
            TreeChildren children = node.getChildren();
            TreeNodes childNodes;
            TreeNode lastChild;
            TreeNodePtr result;
            if (children.isNone() || children.isCollapsed())
            {
                result = TreeNodePtr.EMPTY;
            }
            else if (children.isChildren())
            {
                childNodes = children.asChildren();
                // An expanded node must have at least one child; Err.ensure enforces that before
                // the last child is read.
                Err.ensure((childNodes.size() > 0));
                lastChild = childNodes.get(childNodes.size() - 1);
                result = this.getLastDescendantPtr(lastChild).insert(0, lastChild.getKey());
            }
            else
            {
                throw Err.errM(children);
            }
            return result;
        }

        private TreeNodePtr getLastDescendant(TreeNodes nodes, TreeNodePtr act)
        {
            // Absolute variant: appends keys to act while descending and, unlike
            // getLastDescendantPtr, includes the key of the list's last node itself. Example:
            // nodes A and B, with B a leaf and act empty, give [B].
            TreeNode last = nodes.get(nodes.size() - 1);
            TreeChildren children = last.getChildren();
            TreeNodePtr result;

            if (children.isNone() || children.isCollapsed())
                result = act.add(last.getKey());
            else if (children.isChildren())
                result = this.getLastDescendant(children.asChildren(), act.add(last.getKey()));
            else
                throw Err.errM(children);

            return result;
        }

        private TreeNode getNodeAtPos(TreeNodes newNodes, int i)
        {
            return newNodes.get(i);
        }

        /// <summary> Gets the Node Position asked
        /// NOTE: returns -1 if not found
        /// </summary>
        private int getPos(TreeNodes nodes, TreeNodePtr search)
        {
            // Matches only the pointer's last key against this one list, so the caller must pass
            // the list that holds the node.
            if (search.size() == 0)
            {
                return -1;
            }
            for (int i = 0; i < nodes.size(); i++)
            {
                TreeNode node = nodes.get(i);
                if ((StringImpl.equals(node.getKey(), search.get((search.size() - 1)))))
                {
                    return i;
                }
            }
            return -1;
        }

        private TreeNodePtr getPrecedingNodePtr(TreeNodes nodes, TreeNodePtr focusedPtr)
        {
            // Steps back one node in display order: to the previous sibling's deepest last
            // displayed descendant, or to the parent when the node is first among its siblings. A
            // first top-level node, or one whose siblings cannot be listed, returns the same
            // pointer, which callers read as no movement. Example: with A expanded to A1 and A2,
            // [B] gives [A,A2] and [A,A1] gives [A].
            TreeNodePtr precedingSibling = null;
            TreeNodes siblings = this.tryGetSiblings(nodes, focusedPtr);
            TreeNode precedingNode;
            TreeNodePtr result;
            if (siblings != null)
            {
                precedingSibling = this.tryGetPrecedingSiblingPtr(siblings, focusedPtr);
                if (precedingSibling == null)
                {
                    if ((focusedPtr.size() == 1))
                    {
                        result = focusedPtr;
                    }
                    else
                    {
                        result = focusedPtr.remove(focusedPtr.size() - 1);
                    }
                }
                else
                {
                    precedingNode = this.trySearch(nodes, precedingSibling);
                    // If the sibling pointer cannot be resolved, it is returned without
                    // descending.
                    if (precedingNode == null)
                    {
                        result = precedingSibling;
                    }
                    else
                    {
                        result = precedingSibling.concat(this.getLastDescendantPtr(precedingNode));
                    }
                }
            }
            else
            {
                result = focusedPtr;
            }
            return result;
        }

        private TreeNodePtr tryGetFollowingNodePtr(TreeNodes nodes, TreeNodePtr focusedPtr)
        {
            TreeNodePtr following = null;
            // Steps forward one node in display order: an expanded node goes to its first child,
            // and any other goes to its next sibling or an ancestor's next sibling. The result is
            // null past the last displayed node, while an unresolvable pointer is returned
            // unchanged rather than null.
            TreeNode node = trySearch(nodes, focusedPtr);
            TreeChildren children;
            TreeNodes childNodes;
            TreeNode firstChild;
            TreeNodePtr result;
            if (node != null)
            {
                children = node.getChildren();
                if (children.isNone() || children.isCollapsed())
                {
                    following = this.tryGetFollowingFocusedPtr(nodes, focusedPtr);
                    if (following == null)
                    {
                        result = null;
                    }
                    else
                    {
                        result = following;
                    }
                }
                else if (children.isChildren())
                {
                    childNodes = children.asChildren();
                    // Reading index 0 needs the expanded list to hold at least one child.
                    firstChild = childNodes.get(0);
                    result = focusedPtr.add(firstChild.getKey());
                }
                else
                {
                    throw Err.errM(children);
                }
            }
            else
            {
                result = focusedPtr;
            }
            return result;
        }
    }
}
