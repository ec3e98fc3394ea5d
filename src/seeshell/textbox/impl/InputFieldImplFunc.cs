/*
 * Turns each InputFieldCmd (enable, keyboard, mouse, content, text, caret, focus, size, viewport
 * or initial draw) into an InFdLogicCmd and runs it through InFdLogicFunc, then checks the result
 * with ValidatorFunc. If the check passes, it posts follow-up commands to the caller's sink:
 * blinking cursor, redraw and cancel. The nested ExM adapter lets the logic layer report content,
 * accept and clipboard events through that same sink. An invalid incoming state is returned
 * untouched, and a rejected new state makes invoke return the old state without posting anything
 * from validate.
 */
using System;
using ocean.common;
using seeshell.intf;
using seeshell.textbox.intf;
using seeshell.textbox.intf.types;
using seeshell.types;

namespace seeshell.textbox.impl
{
  /// <summary>
  /// Apart from the font measurer, this class keeps no state between calls. Each invoke builds its
  /// own renderer and logic function.
  /// </summary>
  public class InputFieldImplFunc : InputFieldIntfFunc
  {
    /// <summary>
    /// Shared by the renderer, the logic function and mouse-position parsing, so all three measure
    /// text with the same fonts.
    /// </summary>
    readonly FontMSFunc fonts;

    private InputFieldImplFunc(FontMSFunc fonts)
    {
      this.fonts = fonts;
    }

    /// <summary>
    /// The constructor is private, so this factory is the only way to obtain an instance.
    /// </summary>
    public static InputFieldImplFunc create(FontMSFunc fonts)
    {
      InputFieldImplFunc res = new InputFieldImplFunc(fonts);

      return res;
    }

    public virtual InputFieldState invoke(InputFieldState state, InputFieldCmd cmd, InputFieldExternalCmds.AccIntfFunc externalMM)
    {
      InFdRendererFunc renderer = new InFdRendererFunc();
      InFdLogicFunc inFdLogicFunc = InFdLogicFunc.create(fonts);

      // Precondition: if the incoming state already fails validation, the command is ignored and
      // nothing is posted.
      if(!ValidatorFunc.validateState(state)) {
        return state;
      }

      InputFieldState newState = state;
      // These flags feed validate. focusChanged and enabledChanged allow exactly those fields to
      // differ, redraw set to false suppresses the redraw post, and cancel makes validate post
      // Cancel afterwards.
      bool focusChanged = false;
      bool enabledChanged = false;
      bool redraw = true;
      bool cancel = false;

      // Wraps the caller's sink so the logic layer's own external commands are translated into
      // InputFieldExternalCmd before reaching it.
      InFdExternalLogicCmds.AccIntfFunc newExternalMM = new ExM(this, externalMM);

      if(cmd.isEnabled()) {
        enabledChanged = true;
        newState = inFdLogicFunc.invoke(state, InFdLogicCmd.createEnabled(cmd.asEnabled()), newExternalMM);
      }
      else if(cmd.isKeyboardEvent()) {
        KeyboardEvent keyboardEvent = cmd.asKeyboardEvent();

        Key key = keyboardEvent.getKey();
        KeyEvent keyEvent = keyboardEvent.getEvent();

        // On key down only special keys act. Ordinary characters are inserted on the typed event,
        // so a character is not inserted twice.
        if(keyEvent.isDown()) {
          if(key.isOrdinary()) {
          }
          else if(key.isSpecial()) {
            ELSpecialKey specialKey = key.asSpecial();

            // A null result means the key has no logic command; Escape and Tab post to the sink
            // directly and also return null.
            InFdLogicCmd newCmd = tryCreateSpecialKeyCmd(specialKey, state, externalMM);

            if(newCmd != null) {
              inFdLogicFunc.invoke(state, newCmd, newExternalMM);
            }
          }
          else {
            // A key that is neither ordinary nor special is raised through Err.errM.
            throw Err.errM(key);
          }
        }
        else if(keyEvent.isTyped()) {
          if(key.isOrdinary()) {
            inFdLogicFunc.invoke(state, InFdLogicCmd.createInsertText(key.asOrdinary()), newExternalMM);
          }
          else if(key.isSpecial()) {
          }
          else {
            throw Err.errM(key);
          }
        }
        else if(keyEvent.isUp()) {
        }
        else {
          throw Err.errM(keyEvent);
        }
      }
      else if(cmd.isMouseEvent()) {
        MouseEvent mouseEvent = cmd.asMouseEvent();

        // Null here means the gesture needs no logic step, for example a click outside the field
        // that only posted Cancel.
        InFdLogicCmd newCmd = tryCreateMouseCmd(mouseEvent, state, externalMM, fonts);

        if(newCmd != null) {
          newState = inFdLogicFunc.invoke(state, newCmd, newExternalMM);
        }
      }
      else if(cmd.isSetContent()) {
        newState = inFdLogicFunc.invoke(state, InFdLogicCmd.createSetContent(cmd.asSetContent()), newExternalMM);
      }
      else if(cmd.isInsertText()) {
        inFdLogicFunc.invoke(state, InFdLogicCmd.createInsertText(cmd.asInsertText()), newExternalMM);
      }
      else if(cmd.isMoveCursor()) {
        CursorMove move = cmd.asMoveCursor();
        inFdLogicFunc.invoke(state, InFdLogicCmd.createMoveCaret(MoveCmd.create(false,
          MoveDirection.createIndex(IDX.create(move.getChars(), move.getRelative())))), newExternalMM);
      }
      else if(cmd.isSetFocus()) {
        focusChanged = true;

        // Gaining focus without PreserveSelection first selects all text. Losing focus marks the
        // call so validate posts Cancel.
        if(cmd.asSetFocus() && !state.getPreserveSelection()) {
          newState = inFdLogicFunc.invoke(newState, InFdLogicCmd.createSelectAll(), newExternalMM);
          // The redraw decision is taken from checkRedraw on the state before the command.
          redraw = checkRedraw(state);
        }
        else if(!cmd.asSetFocus()) {
          cancel = true;
        }

        newState = inFdLogicFunc.invoke(state, InFdLogicCmd.createSetFocus(cmd.asSetFocus()), newExternalMM);
      }
      else if(cmd.isSetSize()) {
        Size size = cmd.asSetSize();
        newState = inFdLogicFunc.invoke(state, InFdLogicCmd.createSetSize(size), newExternalMM);
      }
      else if(cmd.isSetViewPort()) {
        newState = inFdLogicFunc.invoke(state, InFdLogicCmd.createSetInFdViewPort(cmd.asSetViewPort()), newExternalMM);
      }
      else if(cmd.isInitDraw()) {
        // InitDraw never goes through the logic function. It draws the current state and sets the
        // cursor from the old focus flag, whether or not anything changed.
        externalMM.post(InputFieldExternalCmd.createRedraw(renderer.draw(newState, fonts)));

        if(state.getHasFocus()) {
          externalMM.post(InputFieldExternalCmd.createSetBlinkingCursor(BlinkingCursor.createBlink(renderer.createCursorRect(newState, fonts))));
        }
        else {
          externalMM.post(InputFieldExternalCmd.createSetBlinkingCursor(BlinkingCursor.createNone()));
        }
      }
      else {
        throw Err.errM(cmd);
      }

      // The new state is kept only if validate accepts it; otherwise the caller gets the unchanged
      // old state back.
      if(validate(state, newState, focusChanged, enabledChanged, cancel, renderer, externalMM, redraw, fonts)) {
        return newState;
      }

      return state;
    }

    /// <summary>
    /// Returns true only when the new state is valid on its own and changes no guarded field
    /// (focus, enabled) unless the matching flag allows it. Only then are the cursor, redraw and
    /// cancel commands posted.
    /// </summary>
    private bool validate(
      InputFieldState state,
      InputFieldState newState,
      bool focusChanged,
      bool enabledChanged,
      bool cancel,
      InFdRendererFunc renderer,
      InputFieldExternalCmds.AccIntfFunc externalMM,
      bool redraw,
      FontMSFunc fonts)
    {
      bool b1 = ValidatorFunc.validateState(newState);
      bool b2 = ValidatorFunc.validateManipState(state, newState, focusChanged, enabledChanged);

      if(b1 && b2) {
        // If the state did not change, no cursor or redraw commands are posted, but Cancel is
        // still posted when requested.
        if(!state.eq(newState)) {
          if(newState.getHasFocus()) {
            externalMM.post(InputFieldExternalCmd.createSetBlinkingCursor(
              BlinkingCursor.createBlink(renderer.createCursorRect(newState, fonts))));
          }
          else {
            externalMM.post(InputFieldExternalCmd.createSetBlinkingCursor(BlinkingCursor.createNone()));
          }

          // The cursor command is always posted before the redraw, so the sink receives the cursor
          // rectangle first.
          if(redraw) {
            externalMM.post(InputFieldExternalCmd.createRedraw(renderer.draw(newState, fonts)));
          }
        }

        if(cancel) {
          externalMM.post(InputFieldExternalCmd.createCancel());
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Maps a pressed special key plus modifiers to a logic command. Any Alt combination yields
    /// null. Up and Down act as Left and Right, and Ctrl with Left or Right moves by word. For
    /// caret moves the Shift flag is passed as MoveCmd's first argument. Combinations not listed
    /// fall through to null.
    /// </summary>
    private InFdLogicCmd tryCreateSpecialKeyCmd(ELSpecialKey key, InputFieldState state, InputFieldExternalCmds.AccIntfFunc externalMM)
    {
      SpecialKey t = key.getKey();

      if(key.getAlt()) {
        return null;
      }
      else if(t.isUp()) {
        if(!key.getAlt() && !key.getCtrl()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createLeft()));
        }
      }
      else if(t.isLeft()) {
        if(!key.getAlt() && !key.getCtrl()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createLeft()));
        }
        else if(key.getCtrl() && !key.getAlt()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createPrevWord()));
        }
      }
      else if(t.isDown()) {
        if(!key.getAlt() && !key.getCtrl()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createRight()));
        }
      }
      else if(t.isRight()) {
        if(!key.getAlt() && !key.getCtrl()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createRight()));
        }
        else if(key.getCtrl() && !key.getAlt()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createNextWord()));
        }
      }
      else if(t.isHome()) {
        if(!key.getAlt() && !key.getCtrl()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createHome()));
        }
      }
      else if(t.isEnd()) {
        if(!key.getAlt() && !key.getCtrl()) {
          return InFdLogicCmd.createMoveCaret(MoveCmd.create(key.getShift(), MoveDirection.createEnd()));
        }
      }
      else if(t.isEnter()) {
        if(!key.getAlt() && !key.getCtrl() && !key.getShift()) {
          return InFdLogicCmd.createAccept();
        }
      }
      else if(t.isDelete()) {
        if(!key.getAlt() && !key.getCtrl() && !key.getShift()) {
          return InFdLogicCmd.createDelete();
        }
      }
      else if(t.isBackspace()) {
        if(!key.getAlt() && !key.getCtrl() && !key.getShift()) {
          return InFdLogicCmd.createBackspace();
        }
      }
      else if(t.isOrdinary()) {
        // Ctrl+A, C, X and V (either case, without Shift or Alt) become select all, copy, cut and
        // paste. Other Ctrl letters return null.
        if(key.getCtrl() && !key.getAlt() && !key.getShift()) {
          String c = t.asOrdinary();

          if(String.Equals(c, "a", StringComparison.OrdinalIgnoreCase)) {
            return InFdLogicCmd.createSelectAll();
          }
          else if(String.Equals(c, "c", StringComparison.OrdinalIgnoreCase)) {
            return InFdLogicCmd.createClip(ClipboardCmd.createCopy());
          }
          else if(String.Equals(c, "x", StringComparison.OrdinalIgnoreCase)) {
            return InFdLogicCmd.createClip(ClipboardCmd.createCut());
          }
          else if(String.Equals(c, "v", StringComparison.OrdinalIgnoreCase)) {
            return InFdLogicCmd.createClip(ClipboardCmd.createPaste());
          }
        }
      }
      else if(t.isEscape()) {
        // Escape posts Cancel straight to the sink and produces no logic command.
        if(!key.getCtrl() && !key.getAlt() && !key.getShift()) {
          externalMM.post(InputFieldExternalCmd.createCancel());
        }
      }
      else if(t.isTab()) {
        // Tab moves focus forward and Shift+Tab backward; both are only requests posted to the
        // sink.
        if(!key.getCtrl() && !key.getAlt()) {
          if(!key.getShift()) {
            externalMM.post(InputFieldExternalCmd.createSetFocus(ChangeFocus.createTransfer(Transfer.createForward())));
          }
          else {
            externalMM.post(InputFieldExternalCmd.createSetFocus(ChangeFocus.createTransfer(Transfer.createBackward())));
          }
        }
      }
      else if(
        t.isF1() ||
        t.isF10() ||
        t.isF11() ||
        t.isF12() ||
        t.isF2() ||
        t.isF3() ||
        t.isF4() ||
        t.isF5() ||
        t.isF6() ||
        t.isF7() ||
        t.isF8() ||
        t.isF9() ||
        t.isInsert() ||
        t.isPageDown() ||
        t.isPageUp() ||
        t.isContextMenu() ||
        t.isSpacebar()) {
        // Keys that the field deliberately ignores.
        return null;
      }
      else {
        // Any special key not covered above is raised through Err.errM.
        throw Err.errM(t);
      }

      return null;
    }

    /// <summary>
    /// Maps a mouse gesture to a logic command, or to null after possibly posting Cancel or a focus
    /// request. Positions are converted to content offsets, not display offsets.
    /// </summary>
    private InFdLogicCmd tryCreateMouseCmd(MouseEvent @event, InputFieldState state, InputFieldExternalCmds.AccIntfFunc externalMM, FontMSFunc fonts)
    {
      MouseGesture gesture = @event.getGesture();
      Point loc = @event.getLoc();

      // The parsed position is relative to the visible text, so the display start index is added.
      // For example, a parsed 3 with display text starting at 10 gives offset 13 in the full
      // content.
      int offset = CursorParserHelperFunc.parseMousePosition(state, loc, fonts) + state.getDisplayText().getStartIndex();

      // The bounds test is inclusive. With location (10,20) and size (100,30), x from 10 to 110
      // and y from 20 to 50 count as inside.
      bool inside = true;
      if(@event.getLoc().getX() < state.getLocation().getX() ||
        @event.getLoc().getY() < state.getLocation().getY() ||
        @event.getLoc().getX() > state.getLocation().getX() + state.getSize().getW() ||
        @event.getLoc().getY() > state.getLocation().getY() + state.getSize().getH()
        ) {
        inside = false;
      }

      // A left click outside the field only ends an active drag, or otherwise posts Cancel.
      if(gesture.isLeftClick()) {
        if(!inside) {
          if(state.getDragStart()) {
            return InFdLogicCmd.createSetDragStart(false);
          }
          else {
            externalMM.post(InputFieldExternalCmd.createCancel());
            return null;
          }
        }

        // Clicking an unfocused, enabled field requests focus. The caret is moved only if the
        // field already has focus and no drag is in progress.
        if(!state.getHasFocus() && state.getEnabled()) {
          externalMM.post(InputFieldExternalCmd.createSetFocus(ChangeFocus.createRequest(true)));
        }

        if(!state.getDragStart()) {
          if(state.getHasFocus()) {
            return InFdLogicCmd.createMoveCaret(MoveCmd.create(@event.getShift(), MoveDirection.createIndex(IDX.create(offset, false))));
          }
        }
      }
      else if(gesture.isMulticlick()) {
        if(!inside) {
          externalMM.post(InputFieldExternalCmd.createCancel());
          return null;
        }

        // A count of 2 selects the word at the offset and 3 selects all; any other count returns
        // null.
        int times = gesture.asMulticlick();

        if(times == 2) {
          return InFdLogicCmd.createSelectWord(offset);
        }

        if(times == 3) {
          return InFdLogicCmd.createSelectAll();
        }
      }
      else if(gesture.isDoubleClick()) {
        if(!inside) {
          externalMM.post(InputFieldExternalCmd.createCancel());
          return null;
        }

        return InFdLogicCmd.createSelectWord(offset);
      }
      else if(gesture.isDragStart()) {
        if(!inside) {
          externalMM.post(InputFieldExternalCmd.createCancel());
          return null;
        }

        // A drag starts only without modifier keys. With Shift, Ctrl or Alt held, the gesture
        // yields null.
        if(!@event.getAlt() && !@event.getCtrl() && !@event.getShift()) {
          return InFdLogicCmd.createMouseDragStart(offset);
        }
      }
      else if(gesture.isMove()) {
        // Move and drag-move are forwarded even outside the field, so a drag keeps tracking after
        // the pointer leaves.
        return InFdLogicCmd.createMouseMove(offset);
      }
      else if(gesture.isDragEnd()) {
        // A drag end without a started drag is ignored.
        if(state.getDragStart()) {
          return InFdLogicCmd.createMouseDragEnd(offset);
        }
      }
      else if(gesture.isDragMove()) {
        return InFdLogicCmd.createMouseDragMove(offset);
      }
      else if(gesture.isMiddleClick() || gesture.isRightClick() || gesture.isEnter() || gesture.isLeave()) {
        return null;
      }
      else {
        throw Err.errM(gesture);
      }

      return null;
    }

    /// <summary>
    /// A plain caret position gives false. A selection gives true when first is 0, last equals the
    /// text length, or first equals the length while last is 0. For example, with "hello" a
    /// selection 2..5 gives true and 1..3 gives false.
    /// </summary>
    private bool checkRedraw(InputFieldState state)
    {
      InFdSel sel = state.getContent().getCaret();

      if(sel.isBefore()) {
        return false;
      }
      else if(sel.isSelection()) {
        Selection selection = sel.asSelection();

        int sum = state.getContent().getText().Length;

        if(selection.getFirst() == 0 || selection.getFirst() == sum && selection.getLast() == 0 || selection.getLast() == sum) {
          return true;
        }
        else {
          return false;
        }
      }
      else {
        // Any caret kind other than a position or a selection is raised through Err.errM.
        throw Err.errM(sel);
      }
    }

    /// <summary>
    /// Only SetContent, Accept and Clip are translated; any other logic-layer external command is
    /// raised through Err.errM.
    /// </summary>
    public class ExM : InFdExternalLogicCmds.AccIntfFunc
    {
      InputFieldImplFunc outer;
      /// <summary>
      /// Receives every translated command, so the logic layer's reports reach the same sink as
      /// this class's own posts.
      /// </summary>
      public readonly InputFieldExternalCmds.AccIntfFunc externalMM;

      public virtual void post(InFdExternalLogicCmd cmd)
      {
        if(cmd.isSetContent()) {
          externalMM.post(InputFieldExternalCmd.createSetContent(cmd.asSetContent()));
        }
        else if(cmd.isAccept()) {
          externalMM.post(InputFieldExternalCmd.createAccept(cmd.asAccept()));
        }
        else if(cmd.isClip()) {
          externalMM.post(InputFieldExternalCmd.createClip(cmd.asClip()));
        }
        else {
          throw Err.errM(cmd);
        }
      }

      public ExM(InputFieldImplFunc outer, InputFieldExternalCmds.AccIntfFunc externalMM)
      {
        this.outer = outer;
        this.externalMM = externalMM;
      }
    }
  }
}
