/*
 * Checks InputFieldState values: the content's caret or selection lies within the text, and the
 * display text is no longer than the content and consists only of '*' for password fields.
 * Comparing an old and a new state, it also rejects a change of focus or enabled that the caller
 * did not allow. Each failure is logged with Err.info and reported as false.
 */
using System;
using ocean.common;
using seeshell.textbox.intf.types;

namespace seeshell.textbox.impl
{
  public class ValidatorFunc
  {
    /// <summary>
    /// Valid caret positions run from 0 to the text length inclusive; for "abc" that is 0 to 3. For
    /// a selection both ends are checked, but not their order.
    /// </summary>
    private static bool validateInputFieldContent(InputFieldContent content)
    {
      String str = content.getText();

      InFdSel sel = content.getCaret();

      if(sel.isBefore()) {
        int arg = sel.asBefore();

        if(arg > -1 && arg < str.Length + 1) {
          return true;
        }
      }
      else if(sel.isSelection()) {
        Selection selection = sel.asSelection();

        if(selection.getFirst() > -1 && selection.getFirst() < str.Length + 1 &&
          selection.getLast() > -1 && selection.getLast() < str.Length + 1) {
          return true;
        }
      }
      else {
        // A caret of any other kind is raised through Err.errM rather than reported as false.
        throw Err.errM(sel);
      }

      Err.info("Error: invalid InputFieldContent");
      return false;
    }

    /// <summary>
    /// The display text may be shorter than the content but never longer. In password mode every
    /// displayed character must be '*', and an empty display text passes.
    /// </summary>
    private static bool validateDisplayText(InputFieldState state)
    {
      String str1 = state.getDisplayText().getText();//z.B. bla zum Anzeigen
      String str2 = state.getContent().getText();//ist der ganze Text

      if(str1.Length > str2.Length) {
        Err.info("Error: invalid DisplayText (length greater than Content.Text)");

        return false;
      }

      if(state.getIsPassword()) {

        for(int i = 0; i < str1.Length; i++) {
          char[] charToCheck = {str1[i]};

          if(!new String(charToCheck).Equals("*")) {
            Err.info("Error: invalid DisplayText (no Password-Coding)");
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// The checks short-circuit, so the display-text check and its log message are skipped once the
    /// content is invalid.
    /// </summary>
    public static bool validateState(InputFieldState state)
    {
      bool b = true;
      b = b && validateInputFieldContent(state.getContent());
      b = b && validateDisplayText(state);

      return b;
    }

    /// <summary>
    /// Returns false if the focus changed although it was not allowed to.
    /// </summary>
    private static bool validateFocus(InputFieldState oldState, InputFieldState newState, bool focusCanChange)
    {
      if(focusCanChange) {
        if((oldState.getHasFocus() != newState.getHasFocus())) {
          return true;
        }

        return true;
      }
      else if(oldState.getHasFocus() != newState.getHasFocus()) {
        Err.info("Error: invalid HasFocus");
        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns false if Enabled changed although it was not allowed to.
    /// </summary>
    private static bool validateEnabled(InputFieldState oldState, InputFieldState newState, bool enabledCanChange)
    {
      if(enabledCanChange) {
        if(oldState.getEnabled() != newState.getEnabled()) {
          return true;
        }

        return true;
      }
      else if(oldState.getEnabled() != newState.getEnabled()) {
        Err.info("Error: invalid Enabled");
        return false;
      }

      return true;
    }

    /// <summary>
    /// Both checks must pass; once the focus check fails, the enabled check is skipped.
    /// </summary>
    public static bool validateManipState(InputFieldState oldState, InputFieldState newState,
      bool focusCanChange, bool enabledCanChange)
    {
      bool b = true;

      b = b && validateFocus(oldState, newState, focusCanChange);
      b = b && validateEnabled(oldState, newState, enabledCanChange);

      return b;
    }
  }
}
