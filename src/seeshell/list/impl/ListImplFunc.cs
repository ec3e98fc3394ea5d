/*
 * Turns raw list commands from the host (keyboard and mouse events, content, scroll, viewport,
 * enabled and focus changes, and an initial draw) into ListLogicCmd values. It hands them to a
 * fresh ListLogicFunc, which returns the next immutable ListState. Side effects leave only through
 * the externalMM sink: focus transfers and context-menu requests are posted here directly, while
 * logic notifications pass through ExternalCmdsAdapter, which rewraps each ListLogicExtCmd as a
 * ListExternalCmd. After the logic step, invoke re-posts scrollbar settings when the total or
 * viewport size changed, and posts a redraw when the state differs. Unknown variants throw through
 * Err.errM.
 */
using System;
using ocean.common;
using seeshell.list.intf;
using seeshell.intf;
using seeshell.types;
using seeshell.list.intf.types;

namespace seeshell.list.impl {
    /// <summary>
    /// Keeps no list state of its own: every call takes a ListState and returns one, so the caller
    /// owns the state between calls.
    /// </summary>
    public class ListImplFunc : ListIntfFunc {

        //===================================
        // 1. private data structures
        //===================================

        private readonly FontMSFunc fonts;
        /// <summary>
        /// Passed unchanged to ListRendererFunc.draw on each redraw; this class never calls into it
        /// itself.
        /// </summary>
        private readonly RendererIntfFunc rendererOrNull;

        private ListImplFunc(FontMSFunc fonts, RendererIntfFunc rendererOrNull) {
            this.fonts = fonts;
            this.rendererOrNull = rendererOrNull;
        }
    
        /// <summary>
        /// Only way to construct the class, since the constructor is private.
        /// </summary>
        public static ListImplFunc create(FontMSFunc fonts, RendererIntfFunc rendererOrNull) {
            return new ListImplFunc(fonts, rendererOrNull);
        }

        //==========================
        // 2. public static interface
        //==========================

        //----------------------
        // 2.1 public static func
        //----------------------

        public virtual ListState invoke(ListState state, ListCmd cmd, ListExternalCmds.AccIntfFunc externalMM) {

            // ret starts as the input state, so a command that yields no logic command (ignored
            // gesture, key up, ignored key) returns the state unchanged and the final comparisons
            // find nothing to redraw.
            ListState ret = state;
            ListLogicCmd ToolTipCmd = null;
            // A new logic object is built on every call; it carries only the font service, so
            // nothing survives between invocations.
            ListLogicFunc logic = ListLogicFunc.create(fonts);

            // When validation fails, nothing is posted and the input state is returned as is.
            if (ListValidatorFunc.validateState(state)) {

                // One adapter per call, shared by whichever logic invocation the branch below
                // makes.
                ListLogicExtCmds.AccIntfFunc logicExtCmds
                    = this.createExternalCmds(state, externalMM);

                if (cmd.isKeyboardEvent()) {

                    // Can return null (key up, typed keys, ignored keys) yet may already have
                    // posted a focus transfer or context menu straight to externalMM.
                    ToolTipCmd = this.tryCreateKeyboardCmd(
                        cmd.asKeyboardEvent(), externalMM);

                    if (ToolTipCmd != null) {

                        ret = logic.invoke(state, ToolTipCmd, logicExtCmds);
                    }
                } else if (cmd.isMouseEvent()) {
                    // The mouse path needs the state itself, because hit-testing and the enabled
                    // and focus checks read it.
                    ToolTipCmd = this.tryCreateMouseCmd(
                        state, cmd.asMouseEvent(), externalMM);

                    if (ToolTipCmd != null) {

                        ret = logic.invoke(ret, ToolTipCmd, logicExtCmds);
                    }
                } else if (cmd.isSetContent()) {

                    ret = logic.invoke(
                        state, ListLogicCmd.createSetContent(cmd.asSetContent()),
                        logicExtCmds);
                } else if (cmd.isTrySetContent()) {

                    // The try variant is rebuilt as a logic command from its item and content; the
                    // logic then scrolls the focused item to the top of the viewport.
                    TrySetContentListCmd tlc = cmd.asTrySetContent();
                    ListLogicCmd plc = ListLogicCmd.createTrySetContent(
                        TrySetContentListLogicCmd.create(tlc.getItem(),
                                                         tlc.getContent()));

                    ret = logic.invoke(state, plc, logicExtCmds);
                } else if (cmd.isScrollHorizontal()) {

                    ret = logic.invoke(ret,
                                       ListLogicCmd.createScrollHorizontal(
                                           cmd.asScrollHorizontal()),
                                       logicExtCmds
                                       );
                } else if (cmd.isScrollVertical()) {

                    ret = logic.invoke(ret,
                                       ListLogicCmd.createScrollVertical(
                                           cmd.asScrollVertical()),
                                       logicExtCmds
                                       );
                } else if (cmd.isSetViewportSize()) {

                    ret = logic.invoke(ret,
                                       ListLogicCmd.createSetViewPortSize(
                                           cmd.asSetViewportSize()),
                                       logicExtCmds
                                       );
                } else if (cmd.isSetEnabled()) {

                    ret = logic.invoke(ret,
                                       ListLogicCmd.createSetEnabled(
                                           cmd.asSetEnabled()),
                                       logicExtCmds
                                       );
                } else if (cmd.isSetFocus()) {

                    ret = logic.invoke(ret,
                                       ListLogicCmd.createSetFocus(
                                           cmd.asSetFocus()),
                                       logicExtCmds
                                       );
                } else if (cmd.isInitDraw()) {
                    // InitDraw skips the logic step: ret still equals state, so the change-driven
                    // redraw below would not fire, and scrollbars and a redraw are posted here
                    // unconditionally.
                    this.maybeShowScrollBar(externalMM, state);
                    externalMM.post(ListExternalCmd.createRedraw(ListRendererFunc.draw(ret, fonts, rendererOrNull)));

                } else {
                    // Any command variant not matched above is a programming error, not an input
                    // to ignore.
                    throw Err.errM(cmd);
                }

                // Scrollbars are recomputed only when total or viewport size moved; for example,
                // content growing from 10 to 12 items changes the total height and re-posts the
                // vertical bar.
                if (!ret.getSize().eq(state.getSize())
                    || !ret.getViewportSize().eq(state.getViewportSize())) {
                
                    this.maybeShowScrollBar(externalMM, ret);
                }

                // Redraw is requested only when the logic produced a state that differs from the
                // input.
                if (!ret.eq(state)) {
                    externalMM.post(ListExternalCmd.createRedraw(ListRendererFunc.draw(ret, fonts, rendererOrNull)));
                }
            }

            return ret;
        }
        
        /// <summary>
        /// Maps one mouse gesture to at most one logic command. Pointer moves over an element ask
        /// for a tooltip, left clicks on an enabled list become selection moves, and right clicks
        /// open the context menu at the pointer. Every other gesture returns null, and an unknown
        /// gesture throws.
        /// </summary>
        private ListLogicCmd tryCreateMouseCmd(ListState state, MouseEvent @event, ListExternalCmds.AccIntfFunc externalMM) {

            bool ctrl = @event.getCtrl();
            bool shift = @event.getShift();
            MouseGesture gesture = @event.getGesture();
            Point loc = @event.getLoc();

            if (gesture.isLeave()
                || gesture.isEnter()
                || gesture.isDragStart()
                || gesture.isDragMove()
                || gesture.isDragEnd()

                ) {

                //ignore

            } else if (gesture.isMove()) {

                // Tooltips are requested only while the pointer's y lies over an element; moves
                // over empty space produce nothing.
                if (ListCursorParserFunc.isOverElem(state, loc.getY())) {

                    return ListLogicCmd.createSetToolTip(loc.getY());
                } else {

                    //ignore
                }

            } else if (gesture.isLeftClick()) {

                if (state.getEnabled()) {

                    // The focus request goes out directly and before the selection command is
                    // returned, so the host sees it ahead of any selection notifications from the
                    // logic.
                    if (!state.getHasFocus()) {
                        externalMM.post(ListExternalCmd.createSetFocus(ChangeFocus.createRequest(true)));
                    }

                    // A result of -1 means the click point is not on any item, and the click is
                    // then dropped.
                    int index = ListCursorParserFunc.getIndexForMouseClick(state, loc, fonts);

                    if (index != -1) {

                        // A click on another item moves focus to that index. A click on the
                        // already focused item uses a None direction, so shift and ctrl still act
                        // on it without moving focus.
                        if (index != state.getContent().getFocusedItem()) {

                            return ListLogicCmd
                                .createMoveSelection(
                                    ListSelectionCmd
                                    .create(shift,
                                            ctrl,
                                            Direction.createIndex(index)
                                            )
                                    );
                        } else {

                            return ListLogicCmd
                                .createMoveSelection(
                                    ListSelectionCmd
                                    .create(shift,
                                            ctrl,
                                            Direction.createNone()
                                            )
                                    );
                        }
                    } else {
                        //ignore
                    }

                } else {
                    //ignore;
                }

            } else if (gesture.isRightClick()) {

                // Unlike the left click, this is not gated on the enabled flag.
                return ListLogicCmd.createOpenContextMenun(loc);
            } else if (gesture.isMiddleClick()) {

                //ignore

            } else if (gesture.isDoubleClick()) {
                //ignore
            } else if (gesture.isMulticlick()) {
                //ignore
            } else {
                // Throws for any gesture kind not listed, so a new gesture type must be handled
                // here.
                throw Err.errM(gesture);
            }

            return null;
        }

        /// <summary>
        /// Only key-down events produce commands; up and typed events are consumed with no effect.
        /// </summary>
        private ListLogicCmd tryCreateKeyboardCmd(KeyboardEvent @event, ListExternalCmds.AccIntfFunc externalMM) {

            KeyEvent kev = @event.getEvent();

            if (kev.isDown()) {

                return this.tryCreateKeyDownCmd(@event, externalMM);
            } else if (kev.isUp() || kev.isTyped()) {

                return null;
            } else {
                throw Err.errM(kev);
            }
        }
        private ListLogicCmd tryCreateKeyDownCmd(KeyboardEvent @event, ListExternalCmds.AccIntfFunc externalMM) {

            Key k = @event.getKey();

            // An ordinary key jumps by character, and both modifier flags are passed as false.
            if (k.isOrdinary()) {
                Direction dir = Direction.createToChar(k.asOrdinary());

                return ListLogicCmd.createMoveSelection(ListSelectionCmd.create(false, false, dir));
            } else if (k.isSpecial()) {
                return this.tryCreateSpecialKeyCmd(k.asSpecial(), externalMM);
            } else {
                throw Err.errM(k);
            }
        }

        /// <summary>
        /// Maps a special key plus its alt, shift and ctrl flags to a selection move, a focus
        /// transfer, a context-menu request or nothing. It returns null whenever it posts directly
        /// or ignores the key.
        /// </summary>
        private ListLogicCmd tryCreateSpecialKeyCmd(ELSpecialKey key, ListExternalCmds.AccIntfFunc externalMM) {

            bool alt = key.getAlt();
            bool shift = key.getShift();
            bool ctrl = key.getCtrl();

            SpecialKey k = key.getKey();

            // These keys are consumed without effect, so they return null.
            if (k.isEnter()
                || k.isInsert()
                || k.isDelete()
                || k.isBackspace()
                || k.isF1()
                || k.isF2()
                || k.isF3()
                || k.isF4()
                || k.isF5()
                || k.isF6()
                || k.isF7()
                || k.isF8()
                || k.isF9()
                || k.isF10()
                || k.isF11()
                || k.isF12()
                || k.isEscape()
                ) {
                //ignore
            } else if (k.isOrdinary()) {

                string s = k.asOrdinary();

                // The match ignores case, so "A" behaves the same as "a".
                if (string.Equals(s, "a", StringComparison.OrdinalIgnoreCase)) {

                    return this.getMoveCmd(shift, ctrl, Direction.createAll());
                } else if (string.Equals(s, "\\", StringComparison.OrdinalIgnoreCase)) {

                    // Backslash maps to the Empty direction.
                    return this.getMoveCmd(shift, ctrl, Direction.createEmpty());
                } else {
                    //ignore
                }

            } else if (k.isTab()) {

                // Tab with no modifiers moves focus forward and shift+Tab moves it backward. Any
                // tab with ctrl or alt held posts nothing.
                if (!ctrl && !alt && !shift) {
                    externalMM.post(ListExternalCmd.createSetFocus(ChangeFocus.createTransfer(Transfer.createForward())));
                } else if (!ctrl && !alt) {
                    if (shift) {
                        externalMM.post(ListExternalCmd.createSetFocus(ChangeFocus.createTransfer(Transfer.createBackward())));
                    }
                }

            } else if (k.isHome()) {

                return this.getMoveCmd(shift, ctrl, Direction.createHome());
            } else if (k.isEnd()) {

                return this.getMoveCmd(shift, ctrl, Direction.createEnd());
            } else if (k.isPageUp()) {

                return this.getMoveCmd(shift, ctrl, Direction.createPageUp());
            } else if (k.isPageDown()) {

                return this.getMoveCmd(shift, ctrl, Direction.createPageDown());
            } else if (k.isLeft()) {

                // Left and Right reuse the Up and Down directions, so horizontal arrows move the
                // selection like vertical ones.
                return this.getMoveCmd(shift, ctrl, Direction.createUp());
            } else if (k.isRight()) {

                return this.getMoveCmd(shift, ctrl, Direction.createDown());
            } else if (k.isUp()) {

                return this.getMoveCmd(shift, ctrl, Direction.createUp());
            } else if (k.isDown()) {

                return this.getMoveCmd(shift, ctrl, Direction.createDown());
            } else if (k.isSpacebar()) {

                // Space keeps focus where it is, so the modifiers act on the focused item in
                // place.
                return this.getMoveCmd(shift, ctrl, Direction.createNone());
            } else if (k.isContextMenu() || shift && k.isF10()) {

                // The keyboard context menu is posted directly at point (0, 0) instead of going
                // through the logic as a right click does.
                externalMM.post(ListExternalCmd.createShowContextMenu(Point.create(0, 0)));
            } else {
                throw Err.errM(k);
            }

            return null;
        }

        /// <summary>
        /// Shift takes precedence over ctrl, and at most one flag is set: shift+ctrl+Down yields
        /// mkMoveSelection(true, false, Down). The mouse path instead passes both flags through.
        /// </summary>
        private ListLogicCmd getMoveCmd(bool shift,
                                        bool ctrl,
                                        Direction direction) {
            if (shift) {

                return ListLogicCmd.mkMoveSelection(true, false, direction);
            } else if (ctrl) {

                return ListLogicCmd.mkMoveSelection(false, true, direction);
            } else {

                return ListLogicCmd.mkMoveSelection(false, false,
                                                    direction);
            }
        }

        /// <summary>
        /// Wraps the host sink so that the logic posts ListLogicExtCmd values without knowing the
        /// external command types.
        /// </summary>
        private ListLogicExtCmds.AccIntfFunc createExternalCmds(
            ListState state, ListExternalCmds.AccIntfFunc externalMM) {

            return new ListImplFunc.ExternalCmdsAdapter(this, externalMM);
        }
        
        /// <summary>
        /// For each axis, posts a scroll described by total length, current viewport offset,
        /// visible length and the element height h, or None when the content fits. For example, a
        /// total height of 400 against a viewport of 300 posts a vertical scroll, while 300 against
        /// 300 posts None because the test is strictly greater.
        /// </summary>
        private void maybeShowScrollBar(ListExternalCmds.AccIntfFunc logicExtCmd, ListState state) {

            ListLookSettings lk = state.getLookSettings();
            // Element height from font, resolution and icon size; both axes below use it as the
            // scroll step.
            int h = GeomHelperFunc.getElemHeight(lk.getFont(), this.fonts, lk.getResolution(), lk.getIconDim());

            Size ctrSize = state.getSize();
            Size vieSize = state.getViewportSize();

            if (ctrSize.getH() > vieSize.getH()) {

                logicExtCmd.post(ListExternalCmd.createSetVScroll(SetScrollCmd.createScroll(Scroll.create(ctrSize.getH(), state.getViewportLoc().getY(), vieSize.getH(), h))));
            } else {
                logicExtCmd.post(ListExternalCmd.createSetVScroll(SetScrollCmd.createNone()));
            }

            if (ctrSize.getW() > vieSize.getW()) {

                logicExtCmd.post(ListExternalCmd.createSetHScroll(SetScrollCmd.createScroll(Scroll.create(ctrSize.getW(), state.getViewportLoc().getX(), vieSize.getW(), h))));
            } else {

                logicExtCmd.post(ListExternalCmd.createSetHScroll(SetScrollCmd.createNone()));
            }
        }

        /// <summary>
        /// Translates each logic-side notification into the matching external command, one variant
        /// at a time, and throws for unknown variants.
        /// </summary>
        public class ExternalCmdsAdapter : ListLogicExtCmds.AccIntfFunc {

            public readonly ListExternalCmds.AccIntfFunc externalMM;

            public virtual void post(ListLogicExtCmd cmd) {
                if (cmd.isSetSelection()) {

                    externalMM.post(ListExternalCmd.createSetSelection(cmd.asSetSelection()));
                } else if (cmd.isSetFocusedItem()) {

                    externalMM.post(ListExternalCmd.createSetFousedItem(cmd.asSetFocusedItem()));
                } else if (cmd.isSetSelAnchor()) {

                    externalMM.post(ListExternalCmd.createSetSelAnchor(cmd.asSetSelAnchor()));
                } else if (cmd.isShowContextMenu()) {

                    externalMM.post(ListExternalCmd.createShowContextMenu(cmd.asShowContextMenu()));
                } else if (cmd.isSetVScroll()) {

                    externalMM.post(ListExternalCmd.createSetVScroll(cmd.asSetVScroll()));
                } else if (cmd.isSetHScroll()) {

                    externalMM.post(ListExternalCmd.createSetHScroll(cmd.asSetHScroll()));
                } else if (cmd.isSetFocus()) {

                    // The logic side carries a plain flag; here it becomes a focus request, unlike
                    // Tab, which posts a transfer.
                    externalMM.post(ListExternalCmd.createSetFocus(ChangeFocus.createRequest(cmd.asSetFocus())));
                } else if (cmd.isSetToolTip()) {

                    externalMM.post(ListExternalCmd.createSetToolTip(cmd.asSetToolTip()));
                } else {
                    throw Err.errM(cmd);
                }
            }

            /// <summary>
            /// Stores only the sink; every post forwards to it immediately.
            /// </summary>
            public ExternalCmdsAdapter(ListImplFunc owner, ListExternalCmds.AccIntfFunc externalMM) {

                this.externalMM = externalMM;
            }
        }
    }
}
