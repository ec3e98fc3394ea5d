/*
 * Builds a short text label for a configured shortcut, e.g. Ctrl+Shift+F5 gives "C+S+F5".
 * Modifiers come first in a fixed order, Ctrl, Alt, then Shift, each followed by "+". Exactly one
 * key name is then appended, from an exhaustive chain over the special key kinds. An ordinary key
 * adds its character value as text, and a key of an unknown kind throws with that key attached, so
 * a newly added key kind must get its own branch here.
 */
namespace genrap.ui.appLogic.helpers {
  using genrap.config.ui.types;
  using ocean.common;
  using java.lang;
  
  
  public class ShortCutMapperHelperFunc {
    
    public static string getStringRepresentation(genrap.config.ui.types.ShortcutKey cut) {
      string result = "";
      if (cut.getCtrl()) {
        result = result + "C+";
      }
      if (cut.getAlt()) {
        result = result + "A+";
      }
      if (cut.getShift()) {
        result = result + "S+";
      }
      genrap.config.ui.types.SpecialKey key = cut.getKey();
      if (key.isBackspace()) {
        result = result + "Bksp";
      }
      else if (key.isDelete()) {
        result = result + "Del";
      }
      else if (key.isDown()) {
        result = result + "Down";
      }
      else if (key.isEnd()) {
        result = result + "End";
      }
      else if (key.isEnter()) {
        result = result + "Enter";
      }
      else if (key.isEscape()) {
        result = result + "Esc";
      }
      else if (key.isF1()) {
        result = result + "F1";
      }
      else if (key.isF10()) {
        result = result + "F10";
      }
      else if (key.isF11()) {
        result = result + "F11";
      }
      else if (key.isF12()) {
        result = result + "F12";
      }
      else if (key.isF2()) {
        result = result + "F2";
      }
      else if (key.isF3()) {
        result = result + "F3";
      }
      else if (key.isF4()) {
        result = result + "F4";
      }
      else if (key.isF5()) {
        result = result + "F5";
      }
      else if (key.isF6()) {
        result = result + "F6";
      }
      else if (key.isF7()) {
        result = result + "F7";
      }
      else if (key.isF8()) {
        result = result + "F8";
      }
      else if (key.isF9()) {
        result = result + "F9";
      }
      else if (key.isHome()) {
        result = result + "Home";
      }
      else if (key.isInsert()) {
        result = result + "Ins";
      }
      else if (key.isLeft()) {
        result = result + "Left";
      }
      else if (key.isOrdinary()) {
        result = result + key.asOrdinary();
      }
      else if (key.isPageDown()) {
        result = result + "PgDown";
      }
      else if (key.isPageUp()) {
        result = result + "PgUp";
      }
      else if (key.isRight()) {
        result = result + "Right";
      }
      else if (key.isSpacebar()) {
        result = result + "Space";
      }
      else if (key.isTab()) {
        result = result + "Tab";
      }
      else if (key.isUp()) {
        result = result + "Up";
      }
      else {
        // Any key kind missing from the chain above ends up here, so none is ever silently left
        // without a label.
        throw ocean.common.Err.errM(key);
      }
      return result;
    }
  }
}
