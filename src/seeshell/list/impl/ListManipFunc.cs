/*
 * Computes new list states from navigation and selection commands: it measures the list, scrolls
 * the viewport, moves the focused item, and rebuilds the selection under single, range and
 * multiple selection modes. It also resolves tooltips and type-to-find content. Each change* entry
 * reads focus, anchor and selection from the ListState's content and turns the command's Direction
 * into a new focus index through the shared moveUp, moveDown, page and char helpers. It then
 * builds a fresh ListContent from the result. Row height for paging is the list's total height
 * divided by the item count, so the helpers assume equal rows. The selection predicates treat a
 * ListSelection as an ordered list of indices whose first and last entries mark its ends.
 */
namespace seeshell.list.impl {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using seeshell;
    using seeshell.list;
    using seeshell.helpers;
    using seeshell.intf;
    using seeshell.list.intf;
    using seeshell.list.intf.types;
    using ocean.common;
    using seeshell.types;
    
    /// <summary>
    /// Has no fields, and the private constructor means instances come only from create. Every
    /// instance method works only on its arguments.
    /// </summary>
    public class ListManipFunc {
        
        private ListManipFunc() {
        }
        
        public static ListManipFunc create() {
            return new ListManipFunc();
        }
        
        /// <summary>
        /// Derives one row's height from font, resolution and icon size. It then passes that
        /// height, with the content, border thickness and label offset, to
        /// GeomHelperFunc.calculateSize, so the result reflects both the look settings and the
        /// current items.
        /// </summary>
        public virtual Size getSize(ListLookSettings laf, FontMSFunc fonts, ListContent content) {
            int elem_height = GeomHelperFunc.getElemHeight(laf.getFont(), fonts, laf.getResolution(), laf.getIconDim());
            return GeomHelperFunc.calculateSize(elem_height, content, laf.getResolution(), fonts, laf.getFont(), laf.getBorderThickness(), laf.getLabelXOffset(), laf.getIconDim());
        }
        
        /// <summary>
        /// Replaces only the viewport's Y coordinate and keeps X. i is an absolute offset, not a
        /// delta, and this method does not clamp it.
        /// </summary>
        public virtual ListState scrollVertical(ListState newState, int i) {
            return newState.setViewportLoc(newState.getViewportLoc().setY(i));
        }
        
        /// <summary>
        /// Mirror of scrollVertical for the X coordinate; Y is kept and i is an absolute offset.
        /// </summary>
        public virtual ListState scrollHorizontal(ListState newState, int i) {
            newState = newState.setViewportLoc(newState.getViewportLoc().setX(i));
            return newState;
        }
        
        /// <summary>
        /// Single-selection mode, where the anchor is passed through unchanged in every result.
        /// Outside the None case the new selection starts empty and only newFoc is added, so it
        /// holds at most the new focus. The exception is focusOnly without expandSelection, which
        /// moves focus and keeps the old selection.
        /// </summary>
        public static ListContent changeSingleSel(ListSelectionCmd moveCmd, ListState state, FontMSFunc fonts) {
            bool focusOnly = moveCmd.getFocusOnly();
            bool expandSelection = moveCmd.getExpandSelection();
            Direction dir = moveCmd.getDirection();
            ListContent content = state.getContent();
            ListItems items = content.getItems();
            ListSelection selection = content.getSelection();
            ListSelection newSelection = ListSelection.EMPTY;
            int anchor = content.getSelAnchor();
            int foc = content.getFocusedItem();
            int newFoc = 0;
            // An empty list has nothing to focus or select, so the content is returned as is. This
            // return also keeps the row-height division below from dividing by zero.
            if (content.getItems().size() == 0) {
                return content;
            }
            // Row height used for paging. For example, a 200-pixel list of 10 items gives h = 20,
            // and the integer division also turns 205/10 into 20.
            int h = (state.getSize().getH() / items.size());
            ListContent res = content;
            // A non-empty list is expected to have a focused item, and Err.err reports the case
            // where it has none (foc is -1).
            if (content.getItems().size() != 0 && content.getFocusedItem() == -1) {
                Err.err("ListItems size > 0 but no focused item!");
            }
            if (content.getItems().size() <= 0) {
                return res;
            }
            // None re-applies the action on the current focus. An unselected focus becomes the
            // only selected index. A focus that is already selected keeps the old selection,
            // unless focusOnly clears the selection entirely.
            if (dir.isNone()) {
                newFoc = foc;
                newSelection = selection;
                int posInSel = getPosInSelection(newFoc, selection);
                if (posInSel == -1) {
                    newSelection = ListSelection.EMPTY.add(newFoc);
                }
                else {
                    if (focusOnly) {
                        newSelection = ListSelection.EMPTY;
                    }
                }
                return ListContent.create(items, newSelection, anchor, newFoc);
            }
            // Maps the direction to a new focus. Up and Down step by one and stop at the ends,
            // Home and End jump to 0 or the last index, and PageUp and PageDown use the viewport
            // helpers. ToChar searches item text, and Index takes the given value as is.
            if (dir.isUp()) {
                newFoc = moveUp(foc);
            }
            else {
                if (dir.isDown()) {
                    newFoc = moveDown(foc, items.size());
                }
                else {
                    if (dir.isHome()) {
                        newFoc = 0;
                    }
                    else {
                        if (dir.isEnd()) {
                            newFoc = (items.size() - 1);
                        }
                        else {
                            if (dir.isPageUp()) {
                                newFoc = moveToFirstItemOnViewPage(foc, h, state);
                            }
                            else {
                                if (dir.isPageDown()) {
                                    newFoc = moveToLastItemOnViewPage(foc, h, state);
                                }
                                else {
                                    if (dir.isToChar()) {
                                        newFoc = moveToChar(dir.asToChar(), foc, items);
                                    }
                                    else {
                                        if (dir.isIndex()) {
                                            newFoc = dir.asIndex();
                                        }
                                        else {
                                            // All and Empty fall through with newFoc left at 0, so
                                            // the tail below selects index 0. Any other direction
                                            // throws.
                                            if (!dir.isAll() && !dir.isEmpty()) {
                                                throw Err.errM(dir);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // focusOnly without expandSelection moves only the focus. Every other combination
            // replaces the selection with the new focus alone.
            if (!expandSelection && focusOnly) {
                newSelection = selection;
                return ListContent.create(items, newSelection, anchor, newFoc);
            }
            else {
                return ListContent.create(items, newSelection.add(newFoc), anchor, newFoc);
            }
        }
        
        /// <summary>
        /// Range-selection mode keeps the selection as a run of neighbouring indices. A plain move
        /// selects only the new focus and makes it the anchor. With expandSelection, everything
        /// between the anchor and the new focus is selected. focusOnly toggles grow or shrink the
        /// run only at its ends, so a contiguous run stays contiguous.
        /// </summary>
        public static ListContent changeRangeSel(ListSelectionCmd moveCmd, ListState state, FontMSFunc fonts) {
            bool expandSelection = moveCmd.getExpandSelection();
            bool focusOnly = moveCmd.getFocusOnly();
            Direction dir = moveCmd.getDirection();
            ListContent content = state.getContent();
            ListItems items = content.getItems();
            ListSelection selection = content.getSelection();
            ListSelection newSelection = ListSelection.EMPTY;
            int anchor = content.getSelAnchor();
            int foc = content.getFocusedItem();
            int newFoc = 0;
            if (content.getItems().size() == 0) {
                return content;
            }
            int h = (state.getSize().getH() / content.getItems().size());
            if (items.size() != 0 && foc == -1) {
                Err.err("ListItems size > 0 but no focused item!");
            }
            if (items.size() <= 0) {
                return content;
            }
            if (dir.isNone()) {
                newFoc = foc;
                int posInSel = getPosInSelection(newFoc, selection);
                if (focusOnly) {
                    if (posInSel == -1) {
                        // When the focus is outside the selection, only an index directly before
                        // the first entry or after the last is joined (any index if nothing is
                        // selected). It goes at the front or back so the order is kept. For
                        // example, with [3,4,5], focus 2 gives [2,3,4,5], and focus 7 leaves the
                        // selection unchanged.
                        if (isFirstBevoreFirstOfSel(newFoc, selection) || isLastAfterLastOfSel(newFoc, selection) || selection.size() == 0) {
                            newSelection = isFirstBevoreFirstOfSel(newFoc, selection) ? selection.insert(0, newFoc) : selection.add(newFoc);
                        }
                        else {
                            newSelection = selection;
                        }
                    }
                    else {
                        // When the focus is inside the selection, only an end entry is dropped. A
                        // middle entry stays, because removing it would split the run.
                        if (isFirsOfSel(newFoc, selection) || isLastOfSel(newFoc, selection)) {
                            newSelection = selection.remove(posInSel);
                        }
                        else {
                            if (isInsideSel(newFoc, selection)) {
                                newSelection = selection;
                            }
                        }
                    }
                }
                else {
                    // Without focusOnly, the None case collapses the selection to just the current
                    // focus.
                    newSelection = newSelection.add(newFoc);
                }
                return ListContent.create(items, newSelection, anchor, newFoc);
            }
            if (dir.isUp()) {
                newFoc = moveUp(foc);
            }
            else {
                if (dir.isDown()) {
                    newFoc = moveDown(foc, items.size());
                }
                else {
                    if (dir.isHome()) {
                        newFoc = 0;
                    }
                    else {
                        if (dir.isEnd()) {
                            newFoc = (items.size() - 1);
                        }
                        else {
                            if (dir.isPageUp()) {
                                newFoc = moveToFirstItemOnViewPage(foc, h, state);
                            }
                            else {
                                if (dir.isPageDown()) {
                                    newFoc = moveToLastItemOnViewPage(foc, h, state);
                                }
                                else {
                                    if (dir.isToChar()) {
                                        newFoc = moveToChar(dir.asToChar(), foc, items);
                                    }
                                    else {
                                        if (dir.isIndex()) {
                                            newFoc = dir.asIndex();
                                            // Index with focusOnly and without expandSelection
                                            // applies the same end-only toggle as the None case
                                            // and returns at once. For example, with [3,4,5],
                                            // clicking 3 gives [4,5] and clicking 4 keeps [3,4,5].
                                            // Other Index combinations go on to the shared tail
                                            // below.
                                            if (expandSelection == false) {
                                                if (focusOnly) {
                                                    if (isFirsOfSel(newFoc, selection)) {
                                                        newSelection = selection.remove(0);
                                                    }
                                                    else {
                                                        if (isLastOfSel(newFoc, selection)) {
                                                            newSelection = selection.remove(selection.size() - 1);
                                                        }
                                                        else {
                                                            if (isInsideSel(newFoc, selection)) {
                                                                newSelection = selection;
                                                            }
                                                            else {
                                                                if (isFirstBevoreFirstOfSel(newFoc, selection)) {
                                                                    newSelection = selection.insert(0, newFoc);
                                                                }
                                                                else {
                                                                    if (isLastAfterLastOfSel(newFoc, selection)) {
                                                                        newSelection = selection.add(newFoc);
                                                                    }
                                                                    else {
                                                                        newSelection = selection;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    return ListContent.create(items, newSelection, anchor, newFoc);
                                                }
                                            }
                                        }
                                        else {
                                            // All selects every item and focuses index 0, while
                                            // Empty focuses index 0 with an empty selection. Both
                                            // keep the stored anchor and return before the anchor
                                            // logic below.
                                            if (dir.isAll()) {
                                                newFoc = 0;
                                                newSelection = selectAll(items);
                                                return ListContent.create(items, newSelection, anchor, newFoc);
                                            }
                                            else {
                                                if (dir.isEmpty()) {
                                                    newFoc = 0;
                                                    return ListContent.create(items, newSelection, anchor, newFoc);
                                                }
                                                else {
                                                    throw Err.errM(dir);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A plain move selects only the new focus and makes it the anchor. For example, with
            // anchor 2, moving focus to 5 under expandSelection selects [2,3,4,5] and keeps anchor
            // 2. Any other flag combination moves the focus only.
            if ((expandSelection == false) && (focusOnly == false)) {
                content = ListContent.create(items, newSelection.add(newFoc), newFoc, newFoc);
            }
            else {
                if ((expandSelection == true) && (focusOnly == false)) {
                    // With no anchor set (-1), the old focus is the starting point. For example,
                    // with old focus 4, Down to 5 gives anch = 4 and selection [4,5], while the
                    // stored anchor stays -1.
                    int anch = foc;
                    if (anchor != -1) {
                        anch = anchor;
                    }
                    newSelection = getSelectionBetweenAnchorAndFocusedItem(items, anch, newFoc);
                    content = ListContent.create(items, newSelection, anchor, newFoc);
                }
                else {
                    newSelection = selection;
                    content = ListContent.create(items, newSelection, anchor, newFoc);
                }
            }
            return content;
        }
        
        /// <summary>
        /// Multi-selection mode lets the selection hold any set of indices. In the None case, an
        /// unselected focus is added to the existing selection. A selected focus is removed under
        /// focusOnly; otherwise the selection collapses to that focus alone. Moves share the same
        /// anchor-based tail as range mode.
        /// </summary>
        public static ListContent changeMultiSel(ListSelectionCmd moveCmd, ListState state, FontMSFunc fonts) {
            bool expandSelection = moveCmd.getExpandSelection();
            bool focusOnly = moveCmd.getFocusOnly();
            Direction dir = moveCmd.getDirection();
            ListContent content = state.getContent();
            ListItems items = content.getItems();
            ListSelection selection = content.getSelection();
            ListSelection newSelection = ListSelection.EMPTY;
            int anchor = content.getSelAnchor();
            int foc = content.getFocusedItem();
            int newFoc = 0;
            if (content.getItems().size() == 0) {
                return content;
            }
            int h = (state.getSize().getH() / content.getItems().size());
            if (items.size() != 0 && foc == -1) {
                Err.err("ListItems size > 0 but no focused item!");
            }
            if (items.size() <= 0) {
                return content;
            }
            if (dir.isNone()) {
                newFoc = foc;
                newSelection = selection;
                int posInSel = getPosInSelection(newFoc, selection);
                if (posInSel == -1) {
                    newSelection = newSelection.add(newFoc);
                }
                else {
                    if (focusOnly) {
                        newSelection = newSelection.remove(posInSel);
                    }
                    else {
                        newSelection = ListSelection.EMPTY.add(newFoc);
                    }
                }
                return ListContent.create(items, newSelection, anchor, newFoc);
            }
            if (dir.isUp()) {
                newFoc = moveUp(foc);
            }
            else {
                if (dir.isDown()) {
                    newFoc = moveDown(foc, items.size());
                }
                else {
                    if (dir.isHome()) {
                        newFoc = 0;
                    }
                    else {
                        if (dir.isEnd()) {
                            newFoc = (items.size() - 1);
                        }
                        else {
                            if (dir.isPageUp()) {
                                newFoc = moveToFirstItemOnViewPage(foc, h, state);
                            }
                            else {
                                if (dir.isPageDown()) {
                                    newFoc = moveToLastItemOnViewPage(foc, h, state);
                                }
                                else {
                                    if (dir.isToChar()) {
                                        newFoc = moveToChar(dir.asToChar(), foc, items);
                                    }
                                    else {
                                        if (dir.isIndex()) {
                                            newFoc = dir.asIndex();
                                            if (expandSelection == false) {
                                                if (focusOnly) {
                                                    // Toggles the clicked index at any position, not
                                                    // only at the ends. Adding an index also makes it
                                                    // the anchor, so a later expanding move starts from
                                                    // it. Removing an index keeps the old anchor.
                                                    int idx = isInsideSelIncludingFirstLast(newFoc, selection);
                                                    if (idx != -1) {
                                                        newSelection = selection.remove(idx);
                                                    }
                                                    else {
                                                        newSelection = selection.add(newFoc);
                                                        anchor = newFoc;
                                                    }
                                                    return ListContent.create(items, newSelection, anchor, newFoc);
                                                }
                                            }
                                        }
                                        else {
                                            if (dir.isAll()) {
                                                newFoc = 0;
                                                newSelection = selectAll(items);
                                                return ListContent.create(items, newSelection, anchor, newFoc);
                                            }
                                            else {
                                                if (dir.isEmpty()) {
                                                    newFoc = 0;
                                                    return ListContent.create(items, newSelection, anchor, newFoc);
                                                }
                                                else {
                                                    throw Err.errM(dir);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A plain move resets both selection and anchor to the new focus, and an expanding
            // move selects from the anchor (or the old focus) to the new focus.
            if ((expandSelection == false) && (focusOnly == false)) {
                content = ListContent.create(items, newSelection.add(newFoc), newFoc, newFoc);
            }
            else {
                if ((expandSelection == true) && (focusOnly == false)) {
                    int anch = foc;
                    if (anchor != -1) {
                        anch = anchor;
                    }
                    newSelection = getSelectionBetweenAnchorAndFocusedItem(items, anch, newFoc);
                    content = ListContent.create(items, newSelection, anchor, newFoc);
                }
                else {
                    newSelection = selection;
                    content = ListContent.create(items, newSelection, anchor, newFoc);
                }
            }
            return content;
        }
        
        /// <summary>
        /// Linear search that returns the position of newFoc within the selection list (not the
        /// item index), or -1 when it is absent. This position is what remove receives.
        /// </summary>
        private static int getPosInSelection(int newFoc, ListSelection sel) {
            for (int i = 0; i < sel.size(); i++) {
                int idx = sel.get(i);
                if (idx == newFoc) {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Builds the selection from each item's own getIndex value, in item order.
        /// </summary>
        private static ListSelection selectAll(ListItems items) {
            ListSelection sel = ListSelection.EMPTY;
            for (int i = 0; i < items.size(); i++) {
                sel = sel.add(items.get(i).getIndex());
            }
            return sel;
        }
        
        /// <summary>
        /// True only when newFoc is exactly one past the last entry, such as 6 for [3,4,5]. It is
        /// always false for an empty selection.
        /// </summary>
        private static bool isLastAfterLastOfSel(int newFoc, ListSelection sel) {
            if (sel.size() > 0 && ((sel.get(sel.size() - 1) + 1) == newFoc)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// True only when newFoc is exactly one before the first entry, such as 2 for [3,4,5]. It
        /// is always false for an empty selection.
        /// </summary>
        private static bool isFirstBevoreFirstOfSel(int newFoc, ListSelection sel) {
            if (sel.size() > 0 && ((sel.get(0) - 1) == newFoc)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Scans only positions 1 to size-2, so the first and last entries never count as inside.
        /// With fewer than three entries it always returns false.
        /// </summary>
        private static bool isInsideSel(int newFoc, ListSelection sel) {
            for (int i = 1; i < (sel.size() - 1); i++) {
                int idx = sel.get(i);
                if (idx == newFoc) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Position search over every entry, the ends included. It returns the position of the
        /// first match, or -1, and callers pass that position to remove.
        /// </summary>
        private static int isInsideSelIncludingFirstLast(int newFoc, ListSelection sel) {
            for (int i = 0; i < sel.size(); i++) {
                int idx = sel.get(i);
                if (idx == newFoc) {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Compares newFoc with the last entry and returns false for an empty selection.
        /// </summary>
        private static bool isLastOfSel(int newFoc, ListSelection sel) {
            if (sel.size() > 0 && (newFoc == sel.get(sel.size() - 1))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// An empty selection returns false before get(0) is reached.
        /// </summary>
        private static bool isFirsOfSel(int newFoc, ListSelection sel) {
            if (sel.size() == 0) {
                return false;
            }
            else {
                if ((sel.get(0) == newFoc)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Picks the walk direction so the result starts at the anchor and runs toward the new
        /// focus. Equal values take the downward walk and yield just the anchor.
        /// </summary>
        private static ListSelection getSelectionBetweenAnchorAndFocusedItem(ListItems items, int a, int newFoc) {
            if (a > newFoc) {
                return getSelectionUpWards(items, a, newFoc);
            }
            else {
                return getSelectionDownWards(items, a, newFoc);
            }
        }
        
        /// <summary>
        /// Adds the anchor, then each following index up to newFoc, in ascending order. For
        /// example, anchor 2 and newFoc 5 give [2,3,4,5]. A newFoc beyond the items ends the walk
        /// at the last index.
        /// </summary>
        private static ListSelection getSelectionDownWards(ListItems items, int anchor, int newFoc) {
            ListSelection result = ListSelection.EMPTY.add(anchor);
            int tmp = anchor;
            while (tmp != newFoc) {
                if (tmp != (items.size() - 1)) {
                    tmp++;
                }
                else {
                    break;
                }
                result = result.add(tmp);
            }
            return result;
        }
        
        /// <summary>
        /// Mirror of the downward walk that stops at index 0. For example, anchor 5 and newFoc 2
        /// give [5,4,3,2], in descending order.
        /// </summary>
        private static ListSelection getSelectionUpWards(ListItems items, int anchor, int newFoc) {
            ListSelection result = ListSelection.EMPTY.add(anchor);
            int tmp = anchor;
            while (tmp != newFoc) {
                if (tmp != 0) {
                    tmp--;
                    result = result.add(tmp);
                }
                else {
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Case-insensitive prefix search that starts just after the focus, wraps to index 0 and
        /// stops before the old focus, so the focused item itself is never matched. If nothing
        /// matches, the old focus comes back. For example, in [apple, banana, avocado], "a" from
        /// focus 0 gives 2, and from focus 2 it wraps to 0.
        /// </summary>
        private static int moveToChar(string str, int foc, ListItems items) {
            bool foundMatch = false;
            int i = (foc + 1);
            while (i < items.size()) {
                ListItem item = items.get(i);
                if (StringImpl.startsWith(StringImpl.toLowerCase(item.getText()), StringImpl.toLowerCase(str))) {
                    foundMatch = true;
                    foc = i;
                    break;
                }
                i++;
            }
            if (foundMatch == false) {
                i = 0;
                while (i < foc) {
                    ListItem item = items.get(i);
                    if (StringImpl.startsWith(StringImpl.toLowerCase(item.getText()), StringImpl.toLowerCase(str))) {
                        foundMatch = true;
                        foc = i;
                        break;
                    }
                    i++;
                }
            }
            return foc;
        }
        
        /// <summary>
        /// If the focus is already the last fully visible row, it jumps down by a page minus one
        /// row and steps back once if it lands past the visible area. Otherwise it goes to the row
        /// at the viewport's bottom; for example, viewport y 40, height 100 and row 20 give
        /// (40+100-20)/20 = 6. Both results are clamped to the last item.
        /// </summary>
        private static int moveToLastItemOnViewPage(int foc, int elem_h, ListState state) {
            if (GeomHelperFunc.isLastFullyVisibleItemOnViewPage(foc, state)) {
                int delta_yf = ((state.getViewportSize().getH() / elem_h) - 1);
                foc += delta_yf;
                if ((GeomHelperFunc.isLastFullyVisibleItemOnViewPage(foc, state) == false)) {
                    foc--;
                }
                if (foc > (state.getContent().getItems().size() - 1)) {
                    foc = (state.getContent().getItems().size() - 1);
                }
            }
            else {
                foc = ((state.getViewportLoc().getY() + state.getViewportSize().getH()) - elem_h) / elem_h;
                if (foc > (state.getContent().getItems().size() - 1)) {
                    foc = (state.getContent().getItems().size() - 1);
                }
            }
            return foc;
        }
        
        /// <summary>
        /// If the focus is the first visible row, it jumps up by the viewport's row count minus
        /// one, clamped at 0; for example, focus 10, height 100 and row 20 give 10-4 = 6. Otherwise
        /// it focuses the row at the viewport's top edge; for example, y 45 gives 45/20 = 2.
        /// </summary>
        private static int moveToFirstItemOnViewPage(int foc, int elem_h, ListState state) {
            if (GeomHelperFunc.isFirstItemOnViewPage(foc, state)) {
                int delta_yf = ((state.getViewportSize().getH() / elem_h) - 1);
                foc -= delta_yf;
                if (foc < 0) {
                    foc = 0;
                }
            }
            else {
                foc = state.getViewportLoc().getY() / elem_h;
            }
            return foc;
        }
        
        /// <summary>
        /// items is the item count. The focus stays put on the last index, with no wrap.
        /// </summary>
        private static int moveDown(int foc, int items) {
            if (foc != (items - 1)) {
                return foc + 1;
            }
            return foc;
        }
        
        /// <summary>
        /// The focus stays at 0 rather than wrapping.
        /// </summary>
        private static int moveUp(int foc) {
            if (foc != 0) {
                return foc - 1;
            }
            return foc;
        }
        
        /// <summary>
        /// Maps y to a row using the same total-height over item-count row size, then returns that
        /// item's tryGetTooltip result. For example, height 200, 10 items and y 45 give row 2.
        /// </summary>
        public virtual string tryGetToolTip(ListState newState, int y) {
            ListContent content = newState.getContent();
            int h = newState.getSize().getH() / content.getItems().size();
            int idx = y / h;
            ListItem item = content.getItems().get(idx);
            return item.tryGetTooltip();
        }
        
        public virtual ListState setViewportSize(ListState newState, Size vSize) {
            vSize = vSize.setH(vSize.getH());
            vSize = vSize.setW(vSize.getW());
            return newState.setViewportSize(vSize);
        }
        
        /// <summary>
        /// Type-to-find for new content. Starting from -1 makes the search cover every item from
        /// index 0, and the selection is always cleared. On a match, both focus and anchor move to
        /// it; on no match, moveToChar returns -1 and focus and anchor stay as they were.
        /// </summary>
        public virtual ListContent invokeTrySetContent(TrySetContentListLogicCmd cmd) {
            string item = cmd.getItem();
            ListContent content = cmd.getContent();
            int result = moveToChar(item, -1, content.getItems());
            content = content.setSelection(ListSelection.EMPTY);
            if (result != -1) {
                content = content.setFocusedItem(result).setSelAnchor(result);
            }
            return content;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
