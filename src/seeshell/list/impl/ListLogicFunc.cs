/*
 * Applies one ListLogicCmd to a ListState and returns the new state, reporting effects (selection,
 * focused item, anchor, scroll positions, tooltip, context menu) through a ListLogicExtCmds sink.
 * Content changes go through invokeSetContent, which may resize the state and then settle vertical
 * and horizontal scroll positions. maybeScrollVertical, scrollVertical and checkEmptySpace compute
 * pixel offsets as item index times element height plus the border. Selection moves are delegated
 * to ListManipFunc by selection kind, and their resulting content is posted as notifications but
 * not written into the returned state.
 */
using ocean.common;
using seeshell.list.intf;
using seeshell.list.intf.types;
using seeshell.intf;
using seeshell.types;

namespace seeshell.list.impl {
    /// <summary>
    /// Holds only the font service, which is needed to measure element height.
    /// </summary>
    public class ListLogicFunc {

        //===============================
        // 1. private static data structures
        //===============================

        private readonly seeshell.intf.FontMSFunc fonts;

        private ListLogicFunc(seeshell.intf.FontMSFunc fonts) {
            this.fonts = fonts;
        }
    
        public static ListLogicFunc create(seeshell.intf.FontMSFunc fonts) {
            return new ListLogicFunc(fonts);
        }

        //===========================
        // 2. public static interface
        //===========================

        //------------------------
        // 2.1 public static func
        //------------------------

        public virtual ListState invoke(ListState state, ListLogicCmd cmd, ListLogicExtCmds.AccIntfFunc logicExtCmds) {

            // Branches that do not reassign ret return the input state, so the caller sees no
            // change and does not redraw.
            ListState ret = state;
            ListManipFunc manip = ListManipFunc.create();
            ListLookSettings lookSettings = state.getLookSettings();

            // Equal content is a no-op: no state change and no posts.
            if (cmd.isSetContent()) {

                ListContent c = cmd.asSetContent();

                ListContent old_c = state.getContent();

                if (!(state.getContent()).eq(c)) {
                 
                    ret = this.invokeSetContent(c, old_c, ret, state, manip, logicExtCmds, false);
                    
                }
                
            } else if (cmd.isTrySetContent()) {

                // ListManipFunc builds the candidate content, and only a real difference is
                // applied, with scrollItemToTop set so the focused item lands at the viewport top.
                ListContent c = manip.invokeTrySetContent(cmd.asTrySetContent());

                if (!(c.eq(state.getContent()))) {

                    ret = this.invokeSetContent(c, state.getContent(), ret, state, manip, logicExtCmds, true);                    
                }
                
            } else if (cmd.isScrollVertical()) {

                ret = manip.scrollVertical(ret, cmd.asScrollVertical());
            } else if (cmd.isScrollHorizontal()) {

                ret = manip.scrollHorizontal(ret, cmd.asScrollHorizontal());

                int elem_h = GeomHelperFunc.getElemHeight(
                    lookSettings.getFont(),
                    this.fonts, lookSettings.getResolution(),
                    lookSettings.getIconDim());

                // After a horizontal scroll, the vertical offset is rechecked so the viewport does
                // not extend past the last item.
                this.checkEmptySpace(logicExtCmds, ret, elem_h);
            } else if (cmd.isSetViewPortSize()) {

                ret = manip.setViewportSize(ret, cmd.asSetViewPortSize());
            } else if (cmd.isSetEnabled()) {

                ret = ret.setEnabled(cmd.asSetEnabled());
            } else if (cmd.isSetFocus()) {

                // Gaining focus needs an enabled list, while losing focus is always applied. A
                // disabled list that receives a true flag keeps its old focus value.
                if (state.getEnabled() || !cmd.asSetFocus()) {
                    ret = ret.setHasFocus(cmd.asSetFocus());
                }

                if (cmd.asSetFocus()) {
                    int elem_h = GeomHelperFunc.getElemHeight(lookSettings.getFont(), this.fonts, lookSettings.getResolution(), lookSettings.getIconDim());                    

                    // Old and new content are the same object here, so the removed-items
                    // adjustment is zero and only the focused item's visibility matters.
                    this.maybeScrollVertical(logicExtCmds, ret, state.getContent(), state.getContent(), elem_h, false, false, true, false);
                }
            } else if (cmd.isMoveSelection()) {

                ListSelectionCmd moveCmd = cmd.asMoveSelection();

                ListContent oldContentOnlyForNotify = state.getContent();

                // Each field below is posted only if it changed, so a move that lands on the same
                // item and selection posts nothing.
                ListContent retContentOnlyForNotify = this.moveSelection(state, moveCmd, manip);

                if (retContentOnlyForNotify.getFocusedItem() != oldContentOnlyForNotify.getFocusedItem()) {

                    logicExtCmds.post(ListLogicExtCmd.createSetFocusedItem(retContentOnlyForNotify.getFocusedItem()));
                }

                if (!retContentOnlyForNotify.getSelection().eq(oldContentOnlyForNotify.getSelection())) {

                    logicExtCmds.post(ListLogicExtCmd.createSetSelection(retContentOnlyForNotify.getSelection()));
                }

                if (retContentOnlyForNotify.getSelAnchor() != oldContentOnlyForNotify.getSelAnchor()) {

                    logicExtCmds.post(ListLogicExtCmd.createSetSelAnchor(retContentOnlyForNotify.getSelAnchor()));
                }

            } else if (cmd.isOpenContextMenun()) {

                logicExtCmds.post(ListLogicExtCmd.createShowContextMenu(cmd.asOpenContextMenun()));
            } else if (cmd.isSetToolTip()) {

                // A null tooltip leaves the state unchanged and posts nothing.
                string s = manip.tryGetToolTip(ret, cmd.asSetToolTip());

                if (s != null) {

                    ret = ret.setActualToolTip(s);

                    logicExtCmds.post(ListLogicExtCmd.createSetToolTip(s));
                } else {
                    //ignore
                }
            } else {
                throw Err.errM(cmd);
            }

            return ret;
        }

        /// <summary>
        /// Stores the new content, resizes the state unless cells are fixed, and, when items, size
        /// or focused item changed, posts vertical and horizontal scroll settings for the new
        /// layout.
        /// </summary>
        private ListState invokeSetContent(ListContent c, ListContent old_c, ListState newState, ListState state, ListManipFunc manip, ListLogicExtCmds.AccIntfFunc logicExtCmds, bool scrollItemToTop) {

            newState = newState.setContent(c);

            ListLookSettings lookSettings = state.getLookSettings();

            int elem_h = GeomHelperFunc.getElemHeight(lookSettings.getFont(), this.fonts, lookSettings.getResolution(), lookSettings.getIconDim());

            // The size the new content needs; it is compared with the state's current size to
            // decide whether to resize.
            Size newSize = manip.getSize(lookSettings, this.fonts, c);

            bool items_change = !(c.getItems()).eq((state.getContent()).getItems());
            bool size_change = !newSize.eq(newState.getSize());
            bool focus_change = !(c.getFocusedItem() == (state.getContent()).getFocusedItem());

            // With fixed cell size, the size stays as it is even when the content would need
            // another, but the change flags still drive scrolling below.
            if (state.getHasFixedCellSize()) {

                //fixed size, so we don't change the size, only the
                //scroll bar

            } else if (size_change) {

                //resize, since size has to change
                newState = newState.setSize(newSize);
            }

            if (items_change || size_change || focus_change) {

                this.maybeScrollVertical(logicExtCmds, newState, c, old_c, elem_h, items_change, size_change, focus_change, scrollItemToTop);

                this.maybeScrollHorizontal(logicExtCmds, newState, c, elem_h);
            }

            return newState;
        }

        /// <summary>
        /// Only when content is taller than the viewport. freeSpace is the pixel height of all
        /// items, and viewportEnd is the viewport bottom less 2. A negative difference scrolls up
        /// by that amount: 10 items at 20 px give 200, a viewport at y 150 and height 100 gives
        /// 248, so fixOffset is -48 and the new offset is 102.
        /// </summary>
        private void checkEmptySpace(ListLogicExtCmds.AccIntfFunc logicExtCmds,
                                     ListState newState, int elem_h) {
            // Check free space
            if (newState.getViewportSize().getH() < newState.getSize().getH()) {
                int freeSpace = (newState.getContent().getItems().size()
                                 * elem_h);
                int viewportEnd = (newState.getViewportLoc().getY()
                                   + newState.getViewportSize().getH() - 2);

                int fixOffset = freeSpace - viewportEnd;

                if (fixOffset < 0) {
                    logicExtCmds.post(ListLogicExtCmd.createSetVScroll(
                                          SetScrollCmd.createScroll(
                                              Scroll.create(newState.getSize().getH(), newState.getViewportLoc().getY() + fixOffset, newState.getViewportSize().getH(), elem_h))));
                }
            }
        }

        /// <summary>
        /// When content is wider than the viewport and already scrolled sideways, horizontal
        /// scrolling resets to offset 0. When it is not scrolled, nothing is posted, and when the
        /// content fits, the bar is removed.
        /// </summary>
        private void maybeScrollHorizontal(ListLogicExtCmds.AccIntfFunc logicExtCmds, ListState newState, ListContent c, int elem_h) {

            Size viewSize = newState.getViewportSize();

            Point viewLoc = newState.getViewportLoc();

            Size s = newState.getSize();

            if (s.getW() > viewSize.getW()) {

                if (viewLoc.getX() != 0) {

                    this.scrollHorizontal(c.getFocusedItem(),
                                          viewLoc,
                                          viewSize, s, elem_h,
                                          logicExtCmds
                                          );
                }
            } else {

                logicExtCmds.post(ListLogicExtCmd.createSetHScroll(
                                      SetScrollCmd.createNone()));
            }
        }

        /// <summary>
        /// Posts a horizontal scroll at offset 0 with the total width, the visible width and elem_h
        /// as the step.
        /// </summary>
        private void scrollHorizontal(int focusedItem,Point viewLoc, Size viewSize, Size s, int elem_h, ListLogicExtCmds.AccIntfFunc logicExtCmds) {

            Scroll scroll = Scroll
                .create(s.getW(),
                        ( 0 ),
                        viewSize.getW(), elem_h);

            logicExtCmds.post(ListLogicExtCmd.createSetHScroll(
                                  SetScrollCmd.createScroll(scroll)));

        }

        /// <summary>
        /// For content taller than the viewport, brings the focused item into view if it is
        /// outside. Otherwise it re-posts the current offset, adjusted for removed items, and then
        /// guards against empty space at the bottom. When the content fits, it removes the vertical
        /// bar.
        /// </summary>
        private void maybeScrollVertical(ListLogicExtCmds.AccIntfFunc logicExtCmds, ListState newState, ListContent c, ListContent old_c, int elem_h, bool items_change, bool size_change, bool focus_change, bool scrollItemToTop) {

            Size viewSize = newState.getViewportSize();

            Point viewLoc = newState.getViewportLoc();

            Size s = newState.getSize();

            if (s.getH() > viewSize.getH()) {

                if (!GeomHelperFunc.itemInsideViewport(c.getFocusedItem(), viewLoc, viewSize, elem_h)) {

                    this.scrollVertical(newState,
                                        c.getFocusedItem(),
                                        viewLoc,
                                        viewSize,
                                        s,
                                        elem_h,
                                        logicExtCmds, scrollItemToTop
                                        );
                } else {
                    // Negative when items were removed. If the viewport reached or passed the
                    // content end, it moves up by the removed rows: 3 removed at 20 px shifts the
                    // offset up 60.
                    int numItems = c.getItems().size() - old_c.getItems().size();

                    if (numItems < 0 && (viewSize.getH() + viewLoc.getY() >= s.getH())) {
                        viewLoc = viewLoc.setY(viewLoc.getY()
                            + numItems * elem_h);
                    }

                    Scroll scroll = Scroll.create(s.getH(), viewLoc.getY(), viewSize.getH(), elem_h);

                    logicExtCmds.post(ListLogicExtCmd.createSetVScroll(SetScrollCmd.createScroll(scroll)));

                    this.checkEmptySpace(logicExtCmds, newState,
                                         elem_h);
                }
            } else {

                logicExtCmds.post(ListLogicExtCmd.createSetVScroll(SetScrollCmd.createNone()));
            }
        }
        
        /// <summary>
        /// Computes a vertical offset that reveals focusedItem and posts it; the item's top is
        /// index times elem_h plus the border thickness.
        /// </summary>
        private void scrollVertical(ListState state, int focusedItem, Point viewLoc,
                                    Size viewSize, Size s, int elem_h,
                                    ListLogicExtCmds.AccIntfFunc logicExtCmds, bool scrollItemToTop) {
            bool above = true;
                
            int topOfFocusedItem = focusedItem * elem_h + state.getLookSettings().getBorderThickness();

            // Top alignment puts the offset at index times elem_h. checkEmptySpace then runs on a
            // copy of the state holding that offset and may post a second, corrective scroll.
            if (scrollItemToTop) {
                Scroll scroll = Scroll.create(s.getH(),
                                              topOfFocusedItem
                                              - state.getLookSettings().getBorderThickness(),
                                              viewSize.getH(), elem_h);

                logicExtCmds.post(ListLogicExtCmd
                                  .createSetVScroll(SetScrollCmd
                                                    .createScroll(scroll)));

                this.checkEmptySpace(logicExtCmds,
                                     state.setViewportLoc(viewLoc.setY(topOfFocusedItem
                                     - state.getLookSettings().getBorderThickness())), elem_h);
            } else {
                // Chooses the edge by comparing the item's top with the viewport midpoint. With y
                // 100 and height 200 the midpoint is 200, and item 20 at 20 px with border 1 (top
                // 401) counts as below.
                if (topOfFocusedItem > (viewLoc.getY() + viewSize.getH() / 2)) {
                    above = false;
                }
                
                int amount = 0;
                
                if (above) {
                    // Brings the offset to index times elem_h: item 2 at 20 px with border 1 and y
                    // 100 gives amount -60 and offset 40.
                    amount = - (viewLoc.getY() - topOfFocusedItem) - state.getLookSettings().getBorderThickness();
                } else {
                    // Aligns the item's bottom with the viewport bottom inside the border: item 20
                    // gives 421 - 299 = 122, so the offset becomes 222.
                    amount = topOfFocusedItem + elem_h
                        - (viewLoc.getY() + viewSize.getH() - state.getLookSettings().getBorderThickness());

                    ListState retHelp = state;
                    retHelp = retHelp
                        .setViewportLoc(Point.create(viewLoc.getX(),
                                                     viewLoc.getY() + amount));

                    // If the item is still not the last one fully on the page at the trial offset,
                    // one more row is added.
                    if (!(GeomHelperFunc
                          .isLastItemOnViewPage(focusedItem, retHelp,true, state.getLookSettings().getBorderThickness()))) {
                        amount = amount + elem_h;
                    }

                }

                Scroll scroll = Scroll
                    .create(s.getH(),
                            ( viewLoc.getY() )
                            + amount,
                            viewSize.getH(), elem_h);

                logicExtCmds.post(ListLogicExtCmd.createSetVScroll(SetScrollCmd.createScroll(scroll)));

            }
            
        }


        /// <summary>
        /// Dispatches on the state's selection kind to the matching static ListManipFunc routine
        /// and throws for an unknown kind.
        /// </summary>
        private ListContent moveSelection(ListState state, ListSelectionCmd moveCmd, ListManipFunc manip) {

            SelectionKind selectionKind = state.getSelectionKind();

            if (selectionKind.isSingle()) {
                return ListManipFunc.changeSingleSel(moveCmd, state, fonts);
            } else if (selectionKind.isRange()) {

                return ListManipFunc.changeRangeSel(moveCmd, state, fonts);
            } else if (selectionKind.isMultipleRange()) {

                return ListManipFunc.changeMultiSel(moveCmd, state, fonts);
            } else {
                throw Err.errM(selectionKind);
            }
        }
    }
}
