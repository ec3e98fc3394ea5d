/*
 * Turns a shortcut value into the text shown for it, such as "Ctrl+Shift+Del". The public overload
 * sorts out the None and Shortcut variants and passes the active shortcut to the private overload.
 * That overload appends each pressed modifier and then one key name to a string that starts empty.
 * The clone and string members hand their work to the runtime's ObjectImpl helpers.
 */
namespace genrap.ui.compLib.@base
{
    using com.ms.vjsharp.lang;
    using genrap.ui.compLib.types;
    using ocean.common;

    public class ShortcutHelper
    {
        /// <summary>
        /// Shortcut.None gives an empty string. Any variant other than None or Shortcut throws.
        /// </summary>
        public static string getShortCutRepresentation(genrap.ui.compLib.types.Shortcut key)
        {
            // Every branch that does not throw assigns res, so the method never returns an unset
            // value.
            string res;

            if (key.isNone())
            {
                res = "";
            }
            else if (key.isShortcut())
            {
                // Both overloads share a name, so the type asShortcut returns decides which one
                // runs; the private ActiveShortcut overload builds the text.
                res = genrap.ui.compLib.@base.ShortcutHelper.getShortCutRepresentation(key.asShortcut());
            }
            else
            {
                {
                    // A new Shortcut variant needs its own branch above, or every value of it ends
                    // here.
                    throw Err.errM((object)key);
                }
            }
            return res;
        }

        /// <summary>
        /// Builds the label with modifiers in a fixed order, Ctrl, Alt, then Shift, each followed
        /// by "+", and then the key name. For example, Ctrl+Shift+Del.
        /// </summary>
        private static string getShortCutRepresentation(genrap.ui.compLib.types.ActiveShortcut key)
        {
            // Each modifier adds its name and then "+". The last "+" therefore always comes right
            // before the key name, and no separator is added when no modifier is set.
            string temp = "";
            if (key.getCtrl())
            {
                temp = temp + "Ctrl";
                temp = temp + "+";
            }
            if (key.getAlt())
            {
                temp = temp + "Alt";
                temp = temp + "+";
            }
            if (key.getShift())
            {
                temp = temp + "Shift";
                temp = temp + "+";
            }
            genrap.ui.compLib.types.SpecialKey sp = key.getKey();
            // Exactly one branch adds the key name. Some labels are shortened: Backspace gives
            // "Bksp", Insert "Ins", PageDown "PgDown" and Spacebar "Space".
            if (sp.isBackspace())
            {
                temp = temp + "Bksp";
            }
            else if (sp.isDelete())
            {
                temp = temp + "Del";
            }
            else if (sp.isDown())
            {
                temp = temp + "Down";
            }
            else if (sp.isEnd())
            {
                temp = temp + "End";
            }
            else if (sp.isEnter())
            {
                temp = temp + "Enter";
            }
            else if (sp.isEscape())
            {
                temp = temp + "Esc";
            }
            else if (sp.isF1())
            {
                temp = temp + "F1";
            }
            else if (sp.isF10())
            {
                temp = temp + "F10";
            }
            else if (sp.isF11())
            {
                temp = temp + "F11";
            }
            else if (sp.isF12())
            {
                temp = temp + "F12";
            }
            else if (sp.isF2())
            {
                temp = temp + "F2";
            }
            else if (sp.isF3())
            {
                temp = temp + "F3";
            }
            else if (sp.isF4())
            {
                temp = temp + "F4";
            }
            else if (sp.isF5())
            {
                temp = temp + "F5";
            }
            else if (sp.isF6())
            {
                temp = temp + "F6";
            }
            else if (sp.isF7())
            {
                temp = temp + "F7";
            }
            else if (sp.isF8())
            {
                temp = temp + "F8";
            }
            else if (sp.isF9())
            {
                temp = temp + "F9";
            }
            else if (sp.isHome())
            {
                temp = temp + "Home";
            }
            else if (sp.isInsert())
            {
                temp = temp + "Ins";
            }
            else if (sp.isLeft())
            {
                temp = temp + "Left";
            }
            else if (sp.isOrdinary())
            {
                // Ordinary keys are upper-cased, so 'a' with Ctrl gives "Ctrl+A".
                temp = temp + StringImpl.toUpperCase(sp.asOrdinary());
            }
            else if (sp.isPageDown())
            {
                temp = temp + "PgDown";
            }
            else if (sp.isPageUp())
            {
                temp = temp + "PgUp";
            }
            else if (sp.isRight())
            {
                temp = temp + "Right";
            }
            else if (sp.isSpacebar())
            {
                temp = temp + "Space";
            }
            else if (sp.isTab())
            {
                temp = temp + "Tab";
            }
            else if (sp.isUp())
            {
                temp = temp + "Up";
            }
            else if (sp.isUnknown())
            {
            }
            else
            {
                {
                    // Reached by a SpecialKey variant that no branch tests, so a new key kind must
                    // be added to this chain.
                    throw Err.errM((object)sp);
                }
            }
            // An Unknown key adds nothing. Ctrl with an Unknown key therefore returns "Ctrl+", and
            // an Unknown key with no modifiers returns an empty string.
            return temp;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone()
        {
            // The ObjectImpl.clone call runs before the shallow copy, so an exception from it,
            // such as the CloneNotSupportedException named in the attribute, stops the copy.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            // The text comes from the runtime's jloToString helper, not from the shortcut's
            // fields.
            return ObjectImpl.jloToString(this);
        }
    }
}
