/*
 * Applies one tree command to an immutable tree state and returns the resulting state. Side
 * requests go out through the supplied external-command sink: expand, collapse, accept, new
 * content, scroll-bar positions, rename, input-field viewport and context menu. invoke dispatches
 * on the command kind. Content changes and viewport resizes go through checkViewPort, which either
 * scrolls a target node into view (scrollToPtr) or pulls the viewport back over empty space past
 * the end of the tree (checkEmptySpace). scrollHorizontally then handles the X axis after the
 * focus moves. Several commands leave the state unchanged and only post an external command, such
 * as a recomputed content, for the caller to act on.
 */
namespace seeshell.tree.impl
{
    /// <summary>
    /// Holds only the font service, through which every element-height and text-width measurement
    /// in this class passes; instances are built with create.
    /// </summary>
    public class TreeLogicFunc
    {
        /// <summary>
        /// Passed to every element-height and text-width calculation, to the selection-move helpers
        /// and to the input-field functions created for renaming.
        /// </summary>
        private readonly seeshell.intf.FontMSFunc fonts;

        private TreeLogicFunc(seeshell.intf.FontMSFunc fonts)
        {
            this.fonts = fonts;
        }

        /// <summary>
        /// Factory for the private constructor; each call builds a new instance around the given
        /// font service.
        /// </summary>
        public static seeshell.tree.impl.TreeLogicFunc create(seeshell.intf.FontMSFunc fonts)
        {
            TreeLogicFunc result = new TreeLogicFunc(fonts);

            return result;
        }

        /// <summary>
        /// Reads the incoming state for most decisions and accumulates changes in a separate
        /// variable, so a branch that only posts external commands returns the state unchanged. The
        /// Rename branch returns early with the state from prepareRenaming, and any unrecognised
        /// command throws.
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeState invoke(seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeLogicCmd cmd, seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd)
        {
            // Starts as the incoming state and is replaced by each immutable setter below; it is
            // the return value unless Rename returns early.
            seeshell.tree.intf.types.TreeState a = state;
            TreeManipFunc manip = TreeManipFunc.create();
            // Element height depends on the tree font and screen resolution; it and the fixed
            // element width of 21 are handed to every location and selection helper.
            int elemHeight = GeomHelperFunc.getElemHeight(state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
            int elemWidth = 21;
            if (cmd.isSetContent()) {
                // Identical content is ignored entirely, so no viewport check or scrolling happens
                // for it.
                if (!state.getContent().eq(cmd.asSetContent())) {
                    a = manip.setContent(state, cmd.asSetContent(),
                            fonts);
                    seeshell.tree.intf.types.TreeNodePtr newFoc = a.getContent().getFocusedNode();
                    seeshell.tree.intf.types.TreeNodePtr oldFoc = state.getContent().getFocusedNode();
                    // When the focused node changed, the viewport is first scrolled vertically to
                    // the new focus, then horizontally. The new state supplies the content and the
                    // old state supplies the viewport geometry.
                    if (!newFoc.eq(oldFoc)) {
                        seeshell.tree.intf.types.TreeState newState = checkViewPort(logicExtCmd, a, state,
                                newFoc, false, false);
                        a = scrollHorizontally(logicExtCmd, newState, a, newFoc);
                    }
                    else {
                        // With the focus unchanged, the old and new expanded sets are compared,
                        // starting from the empty root pointer, to find a node that has just been
                        // expanded.
                        seeshell.tree.intf.types.TreeNodePtr expandedNode = tryGetExpandedNode(
                                cmd.asSetContent().getNodes(), state.getContent().getExpandedNodes(),
                                cmd.asSetContent().getExpandedNodes(),
                                seeshell.tree.intf.types.TreeNodePtr.EMPTY);
                        if (expandedNode != null) {
                            // Passing true makes scrollToPtr try to bring the newly expanded
                            // node's children into view rather than just the node.
                            a = checkViewPort(logicExtCmd, a, state, expandedNode, true,
                                    false);
                        }
                        else {
                            // A null target makes checkViewPort only trim empty space, which
                            // matters when the content has shrunk.
                            a = checkViewPort(logicExtCmd, a, state, null, false,
                                    false);
                        }
                    }
                }
            }
            else if (cmd.isScrollHorizontal()) {
                a = manip.scrollHorizontal(a,
                        cmd.asScrollHorizontal());
            }
            else if (cmd.isScrollVertical()) {
                a = manip.scrollVertical(a,
                        cmd.asScrollVertical());
            }
            else if (cmd.isSetViewPortSize()) {
                // Besides storing the size, this re-checks empty space and may reposition an open
                // rename field.
                a = setViewPortSize(a, cmd.asSetViewPortSize(),
                        logicExtCmd);
            }
            else if (cmd.isEnabled()) {
                a = a.setEnabled(cmd.asEnabled());
            }
            else if (cmd.isSetFocus()) {
                a = a.setHasFocus(cmd.asSetFocus());
            }
            else if (cmd.isExpand()) {
                seeshell.tree.intf.types.Expand ex = cmd.asExpand();
                seeshell.tree.intf.types.FocusOpt foc = ex.getFoc();
                seeshell.types.Drag drag = ex.getSetDragStart();
                // The drag start from the Expand command is stored even when no expand or collapse
                // is posted.
                a = a.setDragStart(drag);
                // For the focused node, Expand only ever posts an expand, and only for a non-empty
                // pointer to a non-leaf node. An explicit pointer instead toggles between expand
                // and collapse.
                if (foc.isFocusedNode()) {
                    seeshell.tree.intf.types.TreeNodePtr p = state.getContent().getFocusedNode();
                    if (p.size() > 0 && !manip.isLeaf(state.getContent().getNodes(), p)) {
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createExpand(p));
                    }
                }
                else if (foc.isPtr()) {
                    seeshell.tree.intf.types.TreeNodePtr p = foc.asPtr();
                    if (!manip.isLeaf(state.getContent().getNodes(), p)) {
                        if (manip.isCollapsed(state.getContent().getNodes(), p)) {
                            logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createExpand(p));
                        }
                        else {
                            logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createCollapse(p));
                        }
                    }
                }
                else {
                    // A focus option that is neither the focused node nor a pointer is rejected.
                    throw ocean.common.Err.errM(foc);
                }
            }
            else if (cmd.isCollapse()) {
                // Collapse acts only on a non-empty focused pointer; with an empty focus nothing
                // is posted.
                seeshell.tree.intf.types.TreeNodePtr p = state.getContent().getFocusedNode();
                if (p.size() > 0) {
                    seeshell.tree.intf.types.TreeContent newContent = state.getContent();
                    if (!manip.isLeaf(state.getContent().getNodes(), p)) {
                        // The collapsed content is computed only to test whether collapsing would
                        // change anything; the collapse request itself is posted below in every
                        // case.
                        newContent = manip.collapseNode(state, p);
                    }
                    // When nothing would change (a leaf, or a node already collapsed), the
                    // selection is also moved one level up, so repeated Collapse walks toward the
                    // root.
                    if (newContent.eq(state.getContent())) {
                        seeshell.tree.intf.types.TreeSelectionMoveCmd m = seeshell.tree.intf.types.TreeSelectionMoveCmd.create(
                                false, false, seeshell.types.Drag.createNone(),
                                seeshell.tree.intf.types.Direction.createLevelUp());
                        seeshell.tree.intf.types.TreeContent cont = moveSelection(m, state, manip,
                                elemHeight, elemWidth);
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetContent(cont));
                    }
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createCollapse(p));
                }
            }
            else if (cmd.isDelete()) {
            }
            else if (cmd.isAccept()) {
                // Accept resolves its target from the focus option. A leaf is accepted as a
                // one-element pointer list, a collapsed node is expanded, and an expanded node is
                // collapsed. Accepting a collapsed folder therefore opens it rather than reporting
                // it.
                seeshell.tree.intf.types.FocusOpt optFoc = cmd.asAccept();
                seeshell.tree.intf.types.TreeNodePtrs nodes = seeshell.tree.intf.types.TreeNodePtrs.EMPTY;
                seeshell.tree.intf.types.TreeNodePtr foc = seeshell.tree.intf.types.TreeNodePtr.EMPTY;
                if (optFoc.isFocusedNode()) {
                    foc = state.getContent().getFocusedNode();
                }
                else if (optFoc.isPtr()) {
                    foc = optFoc.asPtr();
                }
                else {
                    throw ocean.common.Err.errM(optFoc);
                }
                if (manip.isLeaf(state.getContent().getNodes(), foc)) {
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createAccept(nodes.add(foc)));
                }
                else if (manip.isCollapsed(state.getContent().getNodes(), foc)) {
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createExpand(foc));
                }
                else {
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createCollapse(foc));
                }
            }
            else if (cmd.isToggleCheckBox()) {
                // The toggled content is not stored here; it is posted as new content, and any
                // state change arrives through a later SetContent command.
                seeshell.tree.intf.types.TreeContent cont = manip.toggleCheckBox(
                        state, cmd.asToggleCheckBox());
                logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetContent(cont));
            }
            else if (cmd.isRename()) {
                // Renaming starts only when the whole tree is editable and the focused node itself
                // is editable; otherwise the state is returned unchanged.
                seeshell.tree.intf.types.TreeContent cont = a.getContent();
                seeshell.tree.intf.types.TreeNodePtr f = cont.getFocusedNode();
                if (a.getEditable() && manip.isEditable(cont.getNodes(), f)) {
                    return prepareRenaming(state, f, cont, elemHeight,
                            elemWidth, logicExtCmd);
                }
            }
            else if (cmd.isSetLookAndFeel()) {
                a = a.setLookSettings(cmd.asSetLookAndFeel());
            }
            else if (cmd.isMoveSelection()) {
                seeshell.tree.intf.types.TreeSelectionMoveCmd move = cmd.asMoveSelection();
                a = a.setDragStart(move.getSetDragStart());
                // Like the other selection moves, the new content is posted rather than applied.
                // The drag start, however, is stored in the state at once.
                seeshell.tree.intf.types.TreeContent cont = moveSelection(move, state, manip,
                        elemHeight, elemWidth);
                logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetContent(cont));
            }
            else if (cmd.isSetInFdState()) {
                a = a.setEditMode(a.getEditMode().setState(cmd.asSetInFdState()));
            }
            else if (cmd.isOpenContextMenu()) {
                // Opening a context menu on a node first posts a selection of that node through an
                // Index move. A menu without a location is placed relative to the current
                // selection.
                seeshell.tree.intf.types.ContexMenuLocation loc = cmd.asOpenContextMenu();
                seeshell.tree.intf.types.TreeNodePtr nodePtr = loc.tryGetNodePtr();
                if (nodePtr != null) {
                    seeshell.tree.intf.types.TreeContent c = moveSelection(
                            seeshell.tree.intf.types.TreeSelectionMoveCmd.create(
                                    false, false, seeshell.types.Drag.createNone(),
                                    seeshell.tree.intf.types.Direction.createIndex(nodePtr)), state,
                            manip, elemHeight, elemWidth);
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetContent(c));
                }
                seeshell.types.Point p = loc.tryGetLocation();
                if (p != null) {
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createShowContextMenu(p));
                }
                else {
                    // The position is computed from the selection before any re-selection posted
                    // above takes effect.
                    seeshell.tree.intf.types.TreeSelection sel = state.getContent().getSelection();
                    seeshell.tree.intf.types.TreeNodePtr f = seeshell.tree.intf.types.TreeNodePtr.EMPTY;
                    if (sel.isEdition()) {
                    }
                    else if (sel.isNodes()) {
                        seeshell.tree.intf.types.TreeNodePtrs fs = sel.asNodes();
                        // The last element of the node selection is used as the anchor; an empty
                        // selection leaves the anchor empty.
                        if (fs.size() > 0) {
                            f = fs.get(fs.size() - 1);
                        }
                    }
                    else {
                        throw ocean.common.Err.errM(sel);
                    }
                    // Example: a viewport at (10, 50) with preferred size 200×300 puts an anchor
                    // that lies outside the viewport at Y 50 + 300 / 2 = 200. X always becomes 10
                    // + 4 * 200 / 5 = 170; the multiplication happens before the integer division.
                    p = getPtrLoc(state.getContent().getNodes(),
                            f, elemHeight, elemWidth);
                    // This check uses the preferred viewport size, not the current one.
                    if (!isNodeInsideViewPort(state.getPreferredViewportSize(),
                            state.getViewportLoc(), p)) {
                        p = p.setY(state.getViewportLoc().getY() + state.getPreferredViewportSize().getH() / 2);
                    }
                    p = p.setX(state.getViewportLoc().getX() + 4 * state.getPreferredViewportSize().getW() / 5);
                    logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createShowContextMenu(p));
                }
            }
            else if (cmd.isSetEditMode()) {
                a = a.setEditMode(a.getEditMode().setIsInEditMode(cmd.asSetEditMode()));
            }
            else if (cmd.isSetDragStart()) {
                a = a.setDragStart(cmd.asSetDragStart());
            }
            else if (cmd.isSetTreeEditable()) {
                // The state is replaced only when the editable flag actually changes.
                if (state.getEditable() != cmd.asSetTreeEditable()) {
                    a = a.setEditable(cmd.asSetTreeEditable());
                }
            }
            else {
                // Any command kind not handled above is rejected.
                throw ocean.common.Err.errM(cmd);
            }
            return a;
        }

        /// <summary>
        /// Stores the new viewport size and re-checks the viewport against empty space, using the
        /// same state as both content and geometry source. While a rename field is open, it also
        /// posts a new input-field viewport.
        /// </summary>
        private seeshell.tree.intf.types.TreeState setViewPortSize(
                seeshell.tree.intf.types.TreeState newState, seeshell.types.Size size,
                seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd)
        {
            newState = newState.setViewportSize(size);
            seeshell.tree.intf.types.EditMode editMode = newState.getEditMode();
            // A 0×0 viewport skips the empty-space check.
            if (!newState.getViewportSize().eq(seeshell.types.Size.create(0,
                    0))) {
                newState = checkViewPort(logicExtCmd, newState,
                        newState, newState.getContent().getFocusedNode(), false, true);
            }
            if (editMode.getIsInEditMode()) {
                seeshell.textbox.intf.types.InputFieldState inFdState = newState.getEditMode().tryGetState();
                if (inFdState != null) {
                    seeshell.types.Point loc = inFdState.getLocation();
                    // Reads the field state again after the check above, since checkEmptySpace may
                    // have moved the field.
                    int inFdPrefViewSize = changeInFdPrefViewSize(newState, size, logicExtCmd);
                    // A result of zero posts nothing; a negative width, where the field starts
                    // right of the new viewport edge, is still posted. Example: width 300 and
                    // field X 120 give 180.
                    if (inFdPrefViewSize != 0) {
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetInFdViewPort(seeshell.textbox.intf.types.InFdViewPort.create(inFdPrefViewSize, loc)));
                    }
                }
            }
            return newState;
        }

        /// <summary>
        /// Returns the width left between the input field's X and the right edge of the given size,
        /// or 0 when no field state exists.
        /// </summary>
        private int changeInFdPrefViewSize(
                seeshell.tree.intf.types.TreeState newState, seeshell.types.Size size,
                seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd)
        {
            seeshell.textbox.intf.types.InputFieldState state = newState.getEditMode().tryGetState();
            if (state != null) {
                int cur = size.getW() - state.getLocation().getX();
                return cur;
            }
            return 0;
        }

        /// <summary>
        /// Places and opens the rename field over the node f. It converts the node location into
        /// viewport coordinates, measures the current text, creates a focused input-field state,
        /// switches the tree into edit mode with it and posts a Rename command.
        /// </summary>
        private seeshell.tree.intf.types.TreeState prepareRenaming(
                seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeNodePtr f,
                seeshell.tree.intf.types.TreeContent c, int h, int w,
                seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd)
        {
            seeshell.tree.intf.types.TreeState newState = state;
            TreeManipFunc manip = TreeManipFunc.create();
            seeshell.types.Point viewL = state.getViewportLoc();
            seeshell.types.Size viewS = state.getViewportSize();
            seeshell.types.Point p = manip.getPtrLoc(c.getNodes(), f, h, w);
            // Example: a node at (42, 60) with the viewport at (0, 40) gives (42, 21), and the
            // next step moves X by w + 18, so with w 21 the field starts at X 81.
            p = p.setX(p.getX() - viewL.getX()).setY(
                    p.getY() - viewL.getY() + 1);
            p = p.setX(p.getX() + w + 16 + 2);
            string text = manip.getRenameText(c.getNodes(),
                    f);
            seeshell.textbox.intf.InFdFunctionsIntfFunc inFdFun = seeshell.textbox.fact.InFdFunctionsFunc.createInputFieldFunctions(fonts);
            int vpLocPlusWidth = viewL.getX() + viewS.getW();
            // inFdX is the field's end in content coordinates: the viewport-relative X plus the
            // viewport X plus the text width, truncated to an int.
            int inFdX = (int)(p.getX() + viewL.getX() + seeshell.helpers.LengthHelperFunc.getTextWidth(text,
                    state.getLookSettings().getInputFieldLook().getFont(), fonts,
                    state.getLookSettings().getScreenResolution()));
            int mVScroll = 0;
            // When the text would run past the viewport's right edge, the initial scroll value
            // equals the field's visible width. Otherwise it stays 0.
            if (vpLocPlusWidth < inFdX) {
                mVScroll = viewS.getW() - p.getX();
            }
            seeshell.textbox.intf.types.InputFieldState newInFdState = inFdFun.createInitState(text, false, false, true,
                    state.getLookSettings().getInputFieldLook(),
                    p, fonts, true, viewS.getW() - p.getX(), mVScroll);
            newInFdState = newInFdState.setHasFocus(true);
            newState = newState.setEditMode(seeshell.tree.intf.types.EditMode.create(true,
                    newInFdState));
            logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createRename(newInFdState));
            return newState;
        }

        /// <summary>
        /// Chooses the selection-move helper by the tree's selection kind. The range variant gets
        /// no geometry or fonts, and an unknown kind throws. The returned content is not applied to
        /// the state here.
        /// </summary>
        private seeshell.tree.intf.types.TreeContent moveSelection(
                seeshell.tree.intf.types.TreeSelectionMoveCmd cmd, seeshell.tree.intf.types.TreeState state,
                TreeManipFunc manip, int h, int w)
        {
            seeshell.types.SelectionKind kind = state.getSelectionKind();
            seeshell.tree.intf.types.TreeContent cont;
            if (kind.isSingle()) {
                cont = manip.changeSingleMoveSelection(cmd, state, h,
                        w, fonts);
            }
            else if (kind.isRange()) {
                cont = manip.changeRangeMoveSelection(cmd,
                        state);
            }
            else if (kind.isMultipleRange()) {
                cont = manip.changeMultipleMoveSelection(cmd, state,
                        h, w, fonts);
            }
            else {
                throw ocean.common.Err.errM(kind);
            }
            return cont;
        }

        /// <summary>
        /// tmpState supplies the content and the state being updated; state supplies the viewport
        /// location, viewport size and tree size. onlyCheckEmptySpace takes priority over a scroll
        /// target, and a null target also falls back to checkEmptySpace.
        /// </summary>
        private seeshell.tree.intf.types.TreeState checkViewPort(
                seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd, seeshell.tree.intf.types.TreeState tmpState,
                seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeNodePtr scrollToOrNull,
                bool scrollChildrenVisible, bool onlyCheckEmptySpace)
        {
            seeshell.tree.intf.types.TreeState newState = tmpState;
            int elemHeight = GeomHelperFunc.getElemHeight(state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
            int elemWidth = 21;
            seeshell.types.Point viewL = state.getViewportLoc();
            seeshell.types.Size viewS = state.getViewportSize();
            seeshell.types.Size s = state.getSize();
            if (onlyCheckEmptySpace) {
                newState = checkEmptySpace(newState, tmpState, viewL,
                        viewS, s, elemHeight, elemWidth, logicExtCmd);
            }
            else if (scrollToOrNull != null) {
                seeshell.tree.intf.types.TreeNodePtr scrollTo = scrollToOrNull;
                newState = scrollToPtr(logicExtCmd, newState, tmpState, scrollTo, viewL, viewS, s, 
                        elemHeight, elemWidth, scrollChildrenVisible);
            }
            else {
                newState = checkEmptySpace(newState, tmpState, viewL,
                        viewS, s, elemHeight, elemWidth, logicExtCmd);
            }
            // Final guard so that no path leaves a negative viewport Y. The clamp rebuilds the
            // location from the original viewport X.
            if (newState.getViewportLoc().getY() < 0) {
                newState = newState.setViewportLoc(viewL.setY(0));
            }
            return newState;
        }

        /// <summary>
        /// Has two modes. With scrollChildrenVisible, it tries to show the target node together
        /// with all its direct children and posts a vertical scroll when it moves. Otherwise it
        /// scrolls just enough to show the node, aligning it to the bottom when it lies in the
        /// lower half and to the top otherwise. When nothing needs scrolling, it runs
        /// checkEmptySpace instead.
        /// </summary>
        private seeshell.tree.intf.types.TreeState scrollToPtr(
                seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd, seeshell.tree.intf.types.TreeState newState,
                seeshell.tree.intf.types.TreeState tmpState, seeshell.tree.intf.types.TreeNodePtr scrollTo, seeshell.types.Point viewL,
                seeshell.types.Size viewS, seeshell.types.Size size, int h, int w, bool scrollChildrenVisible)
        {
            bool changed = false;
            seeshell.types.Point p = getPtrLoc(newState.getContent().getNodes(),
                    scrollTo, h, w);
            if (scrollChildrenVisible) {
                TreeManipFunc manip = TreeManipFunc.create();
                // The node is looked up in tmpState's content, while its location p comes from
                // newState's content.
                seeshell.tree.intf.types.TreeNode n = manip.trySearch(
                        tmpState.getContent().getNodes(), scrollTo);
                if (n != null) {
                    seeshell.tree.intf.types.TreeChildren children = n.getChildren();
                    if (children.isChildren()) {
                        seeshell.tree.intf.types.TreeNodes nodes = children.asChildren();
                        int count = nodes.size();
                        // The block spans the node plus count children, each h high. Example: h
                        // 20, 3 children and p.Y 200 give a bottom of 280; with viewport Y 0 and
                        // height 220 this is not above 220, so scrolling is needed.
                        if (p.getY() + (count + 1) * h < viewL.getY() + viewS.getH()) {
                            return newState;
                        }
                        else if ((count + 1) * h > viewS.getH()) {
                            if (viewS.getH() >= size.getH() && viewS.getW() >= size.getH()) {
                                logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetVScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                        newState.getSize().getH(), p.getY(),
                                        viewS.getH(), h))));
                            }
                            else {
                                logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetVScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                        newState.getSize().getH(), p.getY(),
                                        viewS.getH(), h))));
                            }
                            return newState.setViewportLoc(seeshell.types.Point.create(
                                    viewL.getX(), p.getY()));
                        }
                        else {
                            // newPos is how far the block's bottom sticks out past the viewport's
                            // bottom; in the example above it is 280 − 220 = 60, giving viewport Y
                            // 60.
                            int newPos = p.getY() + (count + 1) * h
                            - (viewL.getY() + viewS.getH());
                            if (viewS.getH() >= size.getH() && viewS.getW() >= size.getW()) {
                                logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetVScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                        newState.getSize().getH(), viewL.getY()
                                        + newPos, viewS.getH(), h))));
                            }
                            else {
                                logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetVScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                        newState.getSize().getH(), viewL.getY()
                                        + newPos, viewS.getH(), h))));
                            }
                            return newState.setViewportLoc(seeshell.types.Point.create(
                                    viewL.getX(), viewL.getY() + newPos));
                        }
                    }
                    else if (children.isCollapsed() || children.isNone()) {
                        // OK
                    }
                    else {
                        throw ocean.common.Err.errM(children);
                    }
                }
                // Collapsed nodes, childless nodes and nodes that cannot be found leave the state
                // unchanged in this mode.
                return newState;
            }
            else {
                // A node below the vertical middle of the viewport is aligned to the bottom edge,
                // with 4 extra pixels past its element height.
                if (p.getY() > viewS.getH() / 2 + viewL.getY()) {
                    p = p.setY(p.getY() + h + 4);
                    if (!isNodeInsideYViewPort(viewS, viewL, p)) {
                        if (newState.getSize().getH() > viewS.getH()) {
                            logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetVScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                    newState.getSize()
                                    .getH(),
                                    p.getY() - viewS.getH(), viewS.getH(),
                                    h))));
                        }
                        // Example: viewport Y 0 and height 200, with h 20 and p.Y 190, give p.Y
                        // 214, which is outside, so the new viewport Y is 14. The scroll bar is
                        // told only when the tree is taller than the viewport.
                        newState = newState.setViewportLoc(viewL.setY(p.getY()
                                - viewS.getH()));
                    }
                    else {
                        changed = true;
                    }
                }
                else {
                    // Together these two steps move p down by one pixel before the top-half test.
                    p = p.setY(p.getY() - 3);
                    p = p.setY(p.getY() + 4);
                    // The Y test is strict, so a point lying exactly on the viewport's top edge
                    // counts as outside and scrolls to that Y.
                    if (!isNodeInsideYViewPort(viewS, viewL, p)) {
                        if (newState.getSize().getH() > viewS.getH()) {
                            logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetVScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                    newState.getSize()
                                    .getH(),
                                    p.getY(), viewS.getH(),
                                    h))));
                        }
                        newState = newState.setViewportLoc(viewL.setY(p.getY()));
                    }
                    else {
                        changed = true;
                    }
                }
                // Empty space is trimmed only when the node was already visible and no scroll was
                // made.
                if (changed) {
                    newState = checkEmptySpace(newState, tmpState, viewL, viewS,
                            size, h, w, logicExtCmd);
                }
                return newState;
            }
        }

        /// <summary>
        /// Scrolls horizontally so that the focused node's whole item, from its X to the end of its
        /// text, fits in the viewport. It uses newState's viewport location (after any vertical
        /// change) and the old state's viewport size. An item that is wider than the viewport, or a
        /// node that cannot be found, is handled as described below.
        /// </summary>
        private seeshell.tree.intf.types.TreeState scrollHorizontally(
                seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd,
                seeshell.tree.intf.types.TreeState newState, seeshell.tree.intf.types.TreeState state,
                seeshell.tree.intf.types.TreeNodePtr newFoc)
        {
            int elemHeight = GeomHelperFunc.getElemHeight(state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
            int elemWidth = 21;
            seeshell.types.Point viewL = newState.getViewportLoc();
            seeshell.types.Size viewS = state.getViewportSize();
            seeshell.types.Point p = getPtrLoc(newState.getContent().getNodes(),
                    newFoc, elemHeight, elemWidth);
            // With the +1, a node that starts exactly at the viewport's left edge passes the
            // strict left test in isNodeInsideXViewPort.
            p = p.setX(p.getX() + 1);
            seeshell.types.Point pText = p;
            TreeManipFunc manip = TreeManipFunc.create();
            seeshell.tree.intf.types.TreeNode n = manip.trySearch(
                    newState.getContent().getNodes(), newFoc);
            if (n != null) {
                string text = n.getText();
                seeshell.tree.intf.types.TreeLookSettings treeSet = newState.getLookSettings();
                // The text is measured in the node-specific font returned by the renderer, so its
                // width matches the drawn text.
                seeshell.types.SSFont font = TreeRendererFunc.getModFont(n,
                        treeSet.getFont());
                float lw = seeshell.helpers.LengthHelperFunc.getTextWidth(text, font, fonts,
                        state.getLookSettings().getScreenResolution());
                int textWidth = (int)lw;
                // The fixed parts add 44 pixels to the text width, plus 16 more when the node has
                // a checkbox. Example: text 100 wide without a checkbox gives an item width of
                // 144.
                int itemWidth = textWidth + 6 + 9 + 16 + 13;
                seeshell.types.BoolOption checkBox = n.tryGetCheckBox();
                if (checkBox != null) {
                    itemWidth += 16;
                }
                pText = pText.setX(pText.getX() + itemWidth);
                if (isNodeInsideXViewPort(viewS, viewL, pText)
                        && isNodeInsideXViewPort(viewS, viewL, p)) {
                    return newState;
                }
                else if (!isNodeInsideXViewPort(viewS, viewL, pText)) {
                    if (itemWidth <= viewS.getW()) {
                        // This shifts the view so the item's right end sits at the viewport's
                        // right edge. Example: p.X 301, item 144, viewport X 0 and width 400 give
                        // pText.X 445, delta 45 and new X 45.
                        int delta = pText.getX() - (viewL.getX() + viewS.getW());
                        int newPos = viewL.getX() + delta;
                        if (newPos < 0) {
                            newPos = 0;
                        }
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetHScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                newState.getSize().getW(), newPos,
                                viewS.getW(), elemWidth))));
                        return newState.setViewportLoc(viewL.setX(newPos));
                    }
                    else {
                        // An item wider than the viewport is aligned to its left end instead, so
                        // its text start stays visible.
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetHScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                newState.getSize().getW(), p.getX(),
                                viewS.getW(), elemWidth))));
                        return newState.setViewportLoc(viewL.setX(p.getX()));
                    }
                }
                else if (!isNodeInsideXViewPort(viewS, viewL, p)) {
                    if (itemWidth <= viewS.getW()) {
                        // The result simplifies to p.X, so the item's left end becomes the
                        // viewport's left edge, clamped at 0.
                        int delta = viewL.getX() - p.getX();
                        int newPos = viewL.getX() - delta;
                        if (newPos < 0) {
                            newPos = 0;
                        }
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetHScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                newState.getSize().getW(), newPos,
                                viewS.getW(), elemWidth))));
                        return newState.setViewportLoc(viewL.setX(newPos));
                    }
                    else {
                        logicExtCmd.post(seeshell.tree.intf.types.TreeLogicExtCmd.createSetHScroll(seeshell.types.SetScrollCmd.createScroll(seeshell.types.Scroll.create(
                                newState.getSize().getW(), p.getX(),
                                viewS.getW(), elemWidth))));
                        return newState.setViewportLoc(viewL.setX(p.getX()));
                    }
                }
            }
            return newState;
        }

        /// <summary>
        /// Pulls the viewport back when it shows space past the end of the tree, vertically and
        /// horizontally. If the tree is in edit mode, it then moves the rename field to follow the
        /// node. Each axis is checked only when the tree is larger than the viewport on that axis.
        /// </summary>
        private seeshell.tree.intf.types.TreeState checkEmptySpace(
                seeshell.tree.intf.types.TreeState state, seeshell.tree.intf.types.TreeState tmpState, seeshell.types.Point viewL,
                seeshell.types.Size viewS, seeshell.types.Size size, int h, int w, seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc ext)
        {
            seeshell.tree.intf.types.TreeState newState = state;
            seeshell.types.Point beg = seeshell.types.Point.create(0, 0);
            seeshell.textbox.intf.types.InputFieldState oldInFdState = newState.getEditMode().tryGetState();
            if (oldInFdState != null) {
                // Remembers where an open field currently sits, so it is replaced only if its
                // placement actually changes.
                beg = oldInFdState.getLocation();
            }
            if (viewS.getH() < size.getH()) {
                TreeManipFunc manip = TreeManipFunc.create();
                seeshell.tree.intf.types.TreeNodePtr f = manip.getLastNodePtr(
                        tmpState.getContent().getNodes());
                seeshell.types.Point l = getPtrLoc(tmpState.getContent().getNodes(),
                        f, h, w);
                // Triggers when the viewport's bottom lies past the tree height or below the last
                // node's bottom.
                if (size.getH() < viewL.getY() + viewS.getH() || l.getY() + h < viewL.getY() + viewS.getH()) {
                    // Example: viewport Y 300 and height 200 give a bottom of 500. A last node at
                    // Y 400 with h 20 gives mod 500 − 420 − 4 = 76, which is not above 300, so the
                    // new Y is 224 and the last node ends 4 pixels above the viewport bottom.
                    int mod = viewL.getY() + viewS.getH() - l.getY() - h - 4;
                    if (mod <= viewL.getY()) {
                        newState = newState.setViewportLoc(viewL.setY(viewL.getY()
                                - mod));
                    }
                }
            }
            if (viewS.getW() < size.getW()) {
                // Example: viewport X 150 and width 200 with tree width 300 give mod 50, so X
                // becomes 100 and the right edge meets the tree's right edge.
                int mod = viewL.getX() + viewS.getW() - size.getW();
                if (mod > 0) {
                    newState = newState
                    .setViewportLoc(viewL.setX(viewL.getX() - mod));
                }
            }
            if (newState.getEditMode().getIsInEditMode()) {
                TreeManipFunc manip = TreeManipFunc.create();
                seeshell.types.Point p = manip.getPtrLoc(newState.getContent().getNodes(),
                        newState.getContent().getFocusedNode(), h, w);
                // Same placement as prepareRenaming, using the viewport location after trimming.
                p = p.setX(p.getX() - newState.getViewportLoc().getX()).setY(
                        p.getY() - newState.getViewportLoc().getY() + 1);
                p = p.setX(p.getX() + w + 16 + 2);
                // The field is updated only when the recomputed location differs from where it
                // was; its text and other state are kept.
                if (!beg.eq(p)) {
                    seeshell.textbox.intf.types.InputFieldState newInFdState = newState.getEditMode()
                    .tryGetState();
                    if (newInFdState != null) {
                        newInFdState = newInFdState.setLocation(p);
                        return newState.setEditMode(newState.getEditMode().setState(
                                newInFdState));
                    }
                }
            }
            return newState;
        }

        /// <summary>
        /// Walks the new nodes in order while comparing the old and new expanded sets at the same
        /// level. It returns the pointer of the first node found expanded in the new set but not in
        /// the old one, or null. A node found collapsed at a level ends the search for that level
        /// with null, and the parent level then continues with its next node.
        /// </summary>
        private seeshell.tree.intf.types.TreeNodePtr tryGetExpandedNode(
                seeshell.tree.intf.types.TreeNodes newNds, seeshell.tree.intf.types.TreeNodePtrSet expanded,
                seeshell.tree.intf.types.TreeNodePtrSet newExpanded, seeshell.tree.intf.types.TreeNodePtr ptr)
        {
            for (int i = 0; i < newNds.size(); i++) {
                seeshell.tree.intf.types.TreeNode n = newNds.get(i);
                seeshell.tree.intf.types.TreeNodePtr p = ptr.add(n.getKey());
                seeshell.tree.intf.TreeNodePtrsSetFuncIntfFunc nptrs = new seeshell.tree.impl.TreeNodePtrsSetFuncImplFunc();
                // The sets are per level, so each key is looked up as a one-element pointer
                // relative to the current set rather than as the full pointer p.
                if (nptrs.contains(expanded, seeshell.tree.intf.types.TreeNodePtr.EMPTY.add(
                        n.getKey()))
                        && !nptrs.contains(newExpanded, seeshell.tree.intf.types.TreeNodePtr.EMPTY.add(
                                n.getKey()))) {
                    return null;
                }
                else if (!nptrs.contains(expanded, seeshell.tree.intf.types.TreeNodePtr.EMPTY.add(
                        n.getKey()))
                        && nptrs.contains(newExpanded, seeshell.tree.intf.types.TreeNodePtr.EMPTY.add(
                                n.getKey()))) {
                    // Example: old expanded {A} and new {A, A/B}. A is in both sets, so the search
                    // recurses into A's child sets, where B is new and the full pointer A/B is
                    // returned.
                    return p;
                }
                else {
                    seeshell.tree.intf.types.TreeChildren children = n.getChildren();
                    if (children.isChildren()) {
                        seeshell.tree.intf.types.TreeNodePtrSetElem set1 = expanded.tryGet(n.getKey());
                        seeshell.tree.intf.types.TreeNodePtrSetElem set2 = newExpanded.tryGet(n.getKey());
                        // The search descends only into nodes that are expanded in both sets and
                        // have loaded children.
                        if (set1 != null && set2 != null) {
                            seeshell.tree.intf.types.TreeNodePtr nPtr = tryGetExpandedNode(
                                    children.asChildren(), set1.getChildren(),
                                    set2.getChildren(), p);
                            if (nPtr != null) {
                                return nPtr;
                            }
                        }
                    }
                    else if (children.isCollapsed() || children.isNone()) {
                        // OK
                    }
                    else {
                        throw ocean.common.Err.errM(children);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the viewport rectangle in content coordinates and leaves the boundary rules to
        /// GeomHelperFunc.isInsideRect.
        /// </summary>
        private bool isNodeInsideViewPort(seeshell.types.Size viewSize, seeshell.types.Point viewLoc, seeshell.types.Point p)
        {
            seeshell.types.Rect viewNodesRec = seeshell.types.Rect.create(viewLoc.getX(), viewLoc.getY(), viewSize.getW(), viewSize.getH());
            return GeomHelperFunc.isInsideRect(viewNodesRec, p);
        }

        /// <summary>
        /// Both edges are exclusive. Example: with viewport X 0 and width 400, X 0 and X 400 are
        /// outside and 1 to 399 are inside.
        /// </summary>
        private bool isNodeInsideXViewPort(seeshell.types.Size viewSize, seeshell.types.Point viewLoc, seeshell.types.Point p)
        {
            if (p.getX() > viewLoc.getX()
                    && p.getX() < (viewLoc.getX() + viewSize.getW())) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Same exclusive test as the X version, applied to Y against the viewport's top and
        /// bottom.
        /// </summary>
        private bool isNodeInsideYViewPort(seeshell.types.Size viewSize, seeshell.types.Point viewLoc, seeshell.types.Point p)
        {
            if (p.getY() > viewLoc.getY()
                    && p.getY() < (viewLoc.getY() + viewSize.getH())) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Delegates to TreeCursorParserFunc; prepareRenaming and the edit-mode step of
        /// checkEmptySpace use TreeManipFunc.getPtrLoc instead.
        /// </summary>
        private seeshell.types.Point getPtrLoc(seeshell.tree.intf.types.TreeNodes nodes,
                seeshell.tree.intf.types.TreeNodePtr ptr, int h, int w)
        {
            return TreeCursorParserFunc.getPtrLoc(nodes, ptr, h, w);
        }
    }
}
