/*
 * Translates keyboard shortcuts from the logic layer's ELSpecialKey into the UI configuration
 * Shortcut type. mapToConfig copies the Alt, Ctrl and Shift flags as they are and hands the key
 * itself to map. map tests the logical key's predicates one by one and builds the matching
 * configuration key. A key that no branch covers makes map throw, and the exception propagates out
 * of mapToConfig.
 */
namespace genrap.ui.brireRelmpLib.@base {
    using genrap.logic.intf;
    using genrap.logic.intf.types;
    using genrap.ui.compLib.types;
    using ELSpecialKey = genrap.logic.intf.types.ELSpecialKey;


    /// <summary>
    /// Helper class allowing mapping between logical <code>Shortcut</code>
    /// and configuration one.
    /// </summary>
    public class ShortcutHelper
    {
        /// <summary>
        /// Maps logical special key to configuration one.
        /// </summary>
        /// <param name="elSpecialKey">logical special key</param>
        /// <returns>configuration special key object</returns>
        public static genrap.ui.compLib.types.Shortcut mapToConfig(ELSpecialKey elSpecialKey) {
            // ActiveShortcut.create takes the flags in the order Alt, Ctrl, Shift, and that order
            // must be kept when editing, since swapping arguments would silently remap modifiers.
            // For example, a logical Ctrl+F5 becomes create(false, true, false, F5) wrapped by
            // Shortcut.createShortcut.
            genrap.ui.compLib.types.Shortcut shortcut = genrap.ui.compLib.types.Shortcut.createShortcut(ActiveShortcut.create(elSpecialKey.getAlt(),
                elSpecialKey.getCtrl(), elSpecialKey.getShift(), map(elSpecialKey.getKey())));
            return shortcut;
        }

        /// <summary>
        /// Maps logical special key to configuration one.
        /// </summary>
        /// <param name="key">logical special key</param>
        /// <returns>configuration special key object</returns>
        private static genrap.ui.compLib.types.SpecialKey map(genrap.logic.intf.types.SpecialKey key)
        {
            // result is assigned in every branch except the last, which throws, so the return
            // always yields a mapped key.
            genrap.ui.compLib.types.SpecialKey result;
            // The first predicate that holds picks the branch, so branch order only matters if a
            // key could satisfy more than one test. Any new logical key needs its own branch here,
            // or it reaches the throw.
            if (key.isBackspace()) {
                result = genrap.ui.compLib.types.SpecialKey.createBackspace();
            } else if (key.isDelete()) {
                result = genrap.ui.compLib.types.SpecialKey.createDelete();
            } else if (key.isDown()) {
                result = genrap.ui.compLib.types.SpecialKey.createDown();
            } else if (key.isEnd()) {
                result = genrap.ui.compLib.types.SpecialKey.createEnd();
            } else if (key.isEnter()) {
                result = genrap.ui.compLib.types.SpecialKey.createEnter();
            } else if (key.isEscape()) {
                result = genrap.ui.compLib.types.SpecialKey.createEscape();
            } else if (key.isF1()) {
                result = genrap.ui.compLib.types.SpecialKey.createF1();
            } else if (key.isF10()) {
                result = genrap.ui.compLib.types.SpecialKey.createF10();
            } else if (key.isF11()) {
                result = genrap.ui.compLib.types.SpecialKey.createF11();
            } else if (key.isF12()) {
                result = genrap.ui.compLib.types.SpecialKey.createF12();
            } else if (key.isF2()) {
                result = genrap.ui.compLib.types.SpecialKey.createF2();
            } else if (key.isF3()) {
                result = genrap.ui.compLib.types.SpecialKey.createF3();
            } else if (key.isF4()) {
                result = genrap.ui.compLib.types.SpecialKey.createF4();
            } else if (key.isF5()) {
                result = genrap.ui.compLib.types.SpecialKey.createF5();
            } else if (key.isF6()) {
                result = genrap.ui.compLib.types.SpecialKey.createF6();
            } else if (key.isF7()) {
                result = genrap.ui.compLib.types.SpecialKey.createF7();
            } else if (key.isF8()) {
                result = genrap.ui.compLib.types.SpecialKey.createF8();
            } else if (key.isF9()) {
                result = genrap.ui.compLib.types.SpecialKey.createF9();
            } else if (key.isHome()) {
                result = genrap.ui.compLib.types.SpecialKey.createHome();
            } else if (key.isInsert()) {
                result = genrap.ui.compLib.types.SpecialKey.createInsert();
            } else if (key.isLeft()) {
                result = genrap.ui.compLib.types.SpecialKey.createLeft();
            } else if (key.isOrdinary()) {
                // Ordinary keys are the only case carrying data: the value from asOrdinary is
                // passed to createOrdinary, while every other key maps to a fixed named key.
                result = genrap.ui.compLib.types.SpecialKey.createOrdinary(key.asOrdinary());
            } else if (key.isPageDown()) {
                result = genrap.ui.compLib.types.SpecialKey.createPageDown();
            } else if (key.isPageUp()) {
                result = genrap.ui.compLib.types.SpecialKey.createPageUp();
            } else if (key.isRight()) {
                result = genrap.ui.compLib.types.SpecialKey.createRight();
            } else if (key.isSpacebar()) {
                result = genrap.ui.compLib.types.SpecialKey.createSpacebar();
            } else if (key.isTab()) {
                result = genrap.ui.compLib.types.SpecialKey.createTab();
            } else if (key.isUp()) {
                result = genrap.ui.compLib.types.SpecialKey.createUp();
            } else {
                // Unmatched keys raise the error that ocean.common.Err.errM builds from the key
                // itself; there is no fallback mapping, so callers of mapToConfig receive the
                // exception.
                throw ocean.common.Err.errM(key);
            }
            return result;
        }
    }
}
