/*
 * Turns a configured keyboard shortcut into the component library's Shortcut in three nested
 * steps. mapToConfig wraps the ActiveShortcut built by the first map, which copies the alt, ctrl
 * and shift flags and hands the key to the second map. The second map checks the key against each
 * known case in turn and builds the matching library key. All methods are static and keep no
 * state. Any unrecognised key throws out of mapToConfig, so no partial shortcut is returned.
 */
namespace genrap.ui.appLogic.helpers {
  using genrap.config.ui.types;
  using genrap.ui.compLib.types;
  using ocean.common;
  using java.lang;
  
  
  /// <summary>
  /// Converts keyboard shortcuts from the configuration into the UI component library's shortcut
  /// types.
  /// </summary>
  public class ShortCutHelper {
    
    /// <summary>
    /// Despite its name, this goes from the configuration type to the library type: the config key
    /// is the input and a library Shortcut is the output.
    /// </summary>
    public static genrap.ui.compLib.types.Shortcut mapToConfig(genrap.config.ui.types.ShortcutKey shortCut) {
      return genrap.ui.compLib.types.Shortcut.createShortcut(ShortCutHelper.map(shortCut));
    }
    
    /// <summary>
    /// The alt, ctrl and shift flags are copied one to one. Only the key itself needs to be mapped.
    /// </summary>
    private static genrap.ui.compLib.types.ActiveShortcut map(genrap.config.ui.types.ShortcutKey shortCut) {
      // The key is mapped inside the argument list, so an unrecognised key throws before
      // ActiveShortcut.create is reached.
      return genrap.ui.compLib.types.ActiveShortcut.create(shortCut.getAlt(), shortCut.getCtrl(), shortCut.getShift(), ShortCutHelper.map(shortCut.getKey()));
    }
    
    /// <summary>
    /// Maps each configuration key one to one to the library key of the same name. Ordinary keys
    /// carry their value across, and any key not listed throws. A key added to the configuration
    /// must also be added here and in ShortCutMapperHelperFunc.
    /// </summary>
    private static genrap.ui.compLib.types.SpecialKey map(genrap.config.ui.types.SpecialKey key) {
      // Every branch below either assigns result or throws, which is what lets the single return
      // at the end compile.
      genrap.ui.compLib.types.SpecialKey result;
      if (key.isBackspace()) {
        result = genrap.ui.compLib.types.SpecialKey.createBackspace();
      }
      else if (key.isDelete()) {
        result = genrap.ui.compLib.types.SpecialKey.createDelete();
      }
      else if (key.isDown()) {
        result = genrap.ui.compLib.types.SpecialKey.createDown();
      }
      else if (key.isEnd()) {
        result = genrap.ui.compLib.types.SpecialKey.createEnd();
      }
      else if (key.isEnter()) {
        result = genrap.ui.compLib.types.SpecialKey.createEnter();
      }
      else if (key.isEscape()) {
        result = genrap.ui.compLib.types.SpecialKey.createEscape();
      }
      else if (key.isF1()) {
        result = genrap.ui.compLib.types.SpecialKey.createF1();
      }
      else if (key.isF10()) {
        // The checks run in alphabetical order of the key names, which is why F10, F11 and F12 are
        // tested before F2.
        result = genrap.ui.compLib.types.SpecialKey.createF10();
      }
      else if (key.isF11()) {
        result = genrap.ui.compLib.types.SpecialKey.createF11();
      }
      else if (key.isF12()) {
        result = genrap.ui.compLib.types.SpecialKey.createF12();
      }
      else if (key.isF2()) {
        result = genrap.ui.compLib.types.SpecialKey.createF2();
      }
      else if (key.isF3()) {
        result = genrap.ui.compLib.types.SpecialKey.createF3();
      }
      else if (key.isF4()) {
        result = genrap.ui.compLib.types.SpecialKey.createF4();
      }
      else if (key.isF5()) {
        result = genrap.ui.compLib.types.SpecialKey.createF5();
      }
      else if (key.isF6()) {
        result = genrap.ui.compLib.types.SpecialKey.createF6();
      }
      else if (key.isF7()) {
        result = genrap.ui.compLib.types.SpecialKey.createF7();
      }
      else if (key.isF8()) {
        result = genrap.ui.compLib.types.SpecialKey.createF8();
      }
      else if (key.isF9()) {
        result = genrap.ui.compLib.types.SpecialKey.createF9();
      }
      else if (key.isHome()) {
        result = genrap.ui.compLib.types.SpecialKey.createHome();
      }
      else if (key.isInsert()) {
        result = genrap.ui.compLib.types.SpecialKey.createInsert();
      }
      else if (key.isLeft()) {
        result = genrap.ui.compLib.types.SpecialKey.createLeft();
      }
      else if (key.isOrdinary()) {
        // Only this case carries data. The value from asOrdinary is passed to createOrdinary
        // unchanged, while every other case builds a key with no value.
        result = genrap.ui.compLib.types.SpecialKey.createOrdinary(key.asOrdinary());
      }
      else if (key.isPageDown()) {
        result = genrap.ui.compLib.types.SpecialKey.createPageDown();
      }
      else if (key.isPageUp()) {
        result = genrap.ui.compLib.types.SpecialKey.createPageUp();
      }
      else if (key.isRight()) {
        result = genrap.ui.compLib.types.SpecialKey.createRight();
      }
      else if (key.isSpacebar()) {
        result = genrap.ui.compLib.types.SpecialKey.createSpacebar();
      }
      else if (key.isTab()) {
        result = genrap.ui.compLib.types.SpecialKey.createTab();
      }
      else if (key.isUp()) {
        result = genrap.ui.compLib.types.SpecialKey.createUp();
      }
      else {
        // The unmatched key itself is handed to errM, so the thrown error refers to the key that
        // had no mapping.
        throw ocean.common.Err.errM(key);
      }
      return result;
    }
  }
}
