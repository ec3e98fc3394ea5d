/*
 * Applies one input-field command to an immutable InputFieldState and returns the resulting state,
 * while posting notifications through externalMM. Each call builds a fresh InFdManipFunc over the
 * shared fonts and hands it the edit, caret, clipboard or setting change. Text edits both return
 * the edited state and post its content as a SetContent command. Caret, selection and most mouse
 * commands compute the moved caret but return the input state (changing at most its drag flag), so
 * the new caret reaches the owner only through the posted SetContent. Commands of unknown kind
 * throw through Err.errM.
 */
using System;
using seeshell.textbox.intf.types;
using seeshell.intf;
using ocean.common;
namespace seeshell.textbox.impl
{
    public class InFdLogicFunc
    {

    /// <summary>
    /// Passed to every InFdManipFunc created in invoke, so measuring and cutting text use the same
    /// fonts.
    /// </summary>
    private readonly FontMSFunc fonts;

    private InFdLogicFunc(FontMSFunc fonts) {
        this.fonts = fonts;
    }

    public static InFdLogicFunc create(FontMSFunc fonts) {
        InFdLogicFunc self = new InFdLogicFunc(fonts);

        return self;
    }

    /// <summary>
    /// Dispatches on the command's kind; only one branch runs, and newState stays equal to the
    /// input state unless that branch replaces it.
    /// </summary>
    public virtual InputFieldState invoke(InputFieldState state, InFdLogicCmd cmd, InFdExternalLogicCmds.AccIntfFunc externalMM) {
        InputFieldState newState = state;
        InFdManipFunc  manipFunc = InFdManipFunc.create(fonts);

        if (cmd.isBackspace()) {
            // True deletes the character before the caret (backspace); false, as in the Delete
            // branch, deletes the one after it.
            newState = manipFunc.deleteText(state, true);
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState.getContent()));
        }
        else if (cmd.isDelete()) {
            newState = manipFunc.deleteText(state, false);
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState.getContent()));
        }
        else if (cmd.isEnabled()) {
            newState = manipFunc.enable(state, cmd.asEnabled());
        }
        else if (cmd.isInsertText()) {
            newState = manipFunc.insertText(state, cmd.asInsertText());
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState.getContent()));
        }
        else if (cmd.isMouseDragEnd()) {
            InputFieldState newState1 = state;
            // The caret moves to an absolute index with selection on, but the returned state only
            // clears the drag flag; the moved caret is delivered through the posted content.
            newState1 = manipFunc.changeCaret(state, true,  MoveDirection.createIndex(IDX.create(cmd.asMouseDragEnd(), false)));
            newState = state.setDragStart(false);
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
        }
        else if (cmd.isMouseDragStart()) {
            InputFieldState newState1 = state;
            // Select is false here, so the press collapses any selection to a caret at the pressed
            // index, which later drag moves extend.
            newState1 = manipFunc.changeCaret(state, false, MoveDirection.createIndex(IDX.create(cmd.asMouseDragStart(), false)));
            newState = state.setDragStart(true);
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
        }
        else if (cmd.isMouseMove()) {
            // Plain mouse moves extend the selection only while the drag flag set by a drag start
            // is on; otherwise nothing changes or is posted.
            if (state.getDragStart()) {
                InputFieldState newState1 = state;
                newState1 = manipFunc.changeCaret(state, true, MoveDirection.createIndex(IDX.create(cmd.asMouseMove(), false)));
                externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
            }
        }
        else if (cmd.isMouseDragMove()) {
            // Unlike a plain move, a drag move extends the selection without checking the drag
            // flag.
            InputFieldState newState1 = state;
            newState1 = manipFunc.changeCaret(state, true, MoveDirection.createIndex(IDX.create(cmd.asMouseDragMove(), false)));
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
        }
        else if (cmd.isMoveCaret()) {
            MoveDirection  direction = cmd.asMoveCaret().getDirection();
            InputFieldState newState1 = state;
            newState1 = manipFunc.changeCaret(state, cmd.asMoveCaret().getSelect(), direction);
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
        }
        else if (cmd.isSelectAll()) {
            // Collapsing to Home first gives a caret before 0, so extending to End yields
            // Selection(0, length), e.g. (0, 5) for "hello", whatever the old caret was.
            InputFieldState newStateBefore = manipFunc.changeCaret(state, false, MoveDirection.createHome());

            InputFieldState newState1 = state;
            newState1= manipFunc.changeCaret(newStateBefore, true,MoveDirection.createEnd());
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
        }
        else if (cmd.isSelectWord()) {
            InputFieldState newState1 = state;
            newState1 = manipFunc.wordSelection(state, cmd.asSelectWord());
            // Clearing the drag flag stops later mouse moves from stretching the word selection.
            newState = state.setDragStart(false);
            externalMM.post(InFdExternalLogicCmd.createSetContent(newState1.getContent()));
        }
        else if (cmd.isSetContent()) {
            // Set content is applied to the returned state and not posted, unlike the edit
            // commands.
            newState = manipFunc.setContent(state, cmd.asSetContent());
        }
        else if (cmd.isSetFocus()) {
            newState = manipFunc.focus(state, cmd.asSetFocus());
        }

        else if (cmd.isSetSize()) {
            newState = manipFunc.setSize(state, cmd.asSetSize());
        }
        else if (cmd.isSetInFdViewPort()) {
            // newState still equals state at this point, since no earlier branch ran.
            newState = manipFunc.setViewPort(newState, cmd.asSetInFdViewPort());
        }
    else if (cmd.isSetDragStart()) {
        newState = newState.setDragStart(cmd.asSetDragStart());
    }
    else if (cmd.isAccept()) {
            // Accept posts the current text and leaves the state unchanged.
            externalMM.post(InFdExternalLogicCmd.createAccept(state.getContent().getText()));
        }
        else if (cmd.isClip()) {
            ClipboardCmd  clCmd = cmd.asClip();
            if (clCmd.isPaste()) {
                // Paste changes nothing here; the request is only forwarded outward.
                externalMM.post(InFdExternalLogicCmd.createClip(seeshell.types.ClipboardExtCmd.createPaste()));
            }
            else if (clCmd.isCut()) {
                // Both the cut content and the selected text are taken from the same unchanged
                // state; with only a caret the text is "" and nothing is posted.
                InputFieldContent  newContent = manipFunc.cut(state);
                string  sText = manipFunc.getSelText(state);
                if (!string.Equals(sText, "")) {
                    // The Send is posted before the shortened content.
                    externalMM.post(InFdExternalLogicCmd.createClip(seeshell.types.ClipboardExtCmd.createSend(sText)));
                    externalMM.post(InFdExternalLogicCmd.createSetContent(newContent));
                }
            }
            else if (clCmd.isCopy()) {
                // Copy posts the selected text only and never changes content or state.
                string  sText = manipFunc.getSelText(state);
                if (!string.Equals(sText, "")) {

                    externalMM.post(InFdExternalLogicCmd.createClip(seeshell.types.ClipboardExtCmd.createSend(sText)));
                }


            }
            else {
                throw Err.errM(clCmd);
            }
        }
        else {
            throw Err.errM(cmd);
        }

        return newState;
    }
    }
}
