/*
 * Handles the document's keyboard events along two paths. Ordinary keystrokes go to
 * logicMM.processKey, but only when the ExtLogic held by logicM reports the Logic option. A
 * special keystroke becomes a ShortcutKey, which is converted from the logic-side key types to the
 * config-side ones and looked up by its string form in the shortcut mappings; a bound shortcut
 * runs the Action returned by ActionsFactory. The class holds no state, and every method is static
 * and works only on its arguments. Unknown event kinds, logic options or keys throw.
 */
using System;
namespace genrap.ui.appLogic.main {
    using genrap.ui.appLogic.helpers;
    using genrap.config.ui.types;
    using ocean.common;
    using genrap.logic.intf.types;
    
    
    /// <summary>
    /// Routes keyboard events from the document. Ordinary keys go to the document logic, and
    /// special keys run the action bound to their shortcut.
    /// </summary>
    public class KeyProcessor {
        
        /// <summary>
        /// The cutAndPasteOps parameter is accepted but not read in this method.
        /// </summary>
        public static void processKey(genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, ocean.models.Model logicM, genrap.logic.intf.types.ELKeyboardEvent evt, genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOps, genrap.config.ui.types.ShortCutMappings shortcuMappings, ActionsFactory actionsFactory) {
            // The logic option is read before the event kind is checked. An unexpected option
            // therefore throws even for special keys, which do not use it.
            bool isLogic = isLogicOptionIsLogic(logicM);
            // The event is either ordinary or special, and each kind takes a separate path below.
            if (evt.isOrdinary()) {
                // Ordinary keystrokes are silently dropped when the logic option is None.
                if (isLogic) {
                    // The ordinary keystroke is handed to the logic as it is, with no shortcut
                    // lookup.
                    logicMM.processKey(evt.asOrdinary());
                }
            }
            else {
                // Special events carry modifier flags and a key, which together form the shortcut.
                if (evt.isSpecial()) {
                    // Special keys are sent even when the logic option is None, so shortcuts still
                    // work in that mode.
                    genrap.logic.intf.types.ShortcutKey shortcutKey = genrap.logic.intf.types.ShortcutKey.create(evt.asSpecial().getAlt(), evt.asSpecial().getCtrl(), evt.asSpecial().getShift(), evt.asSpecial().getKey());
                    // The modifier flags and the key come straight from the special event. For
                    // example, Ctrl+Shift+F5 becomes a ShortcutKey with alt false, ctrl true,
                    // shift true and key F5. Nothing is returned, so the caller cannot tell
                    // whether a binding existed.
                    procesSpecialKey(shortcutKey, shortcuMappings, actionsFactory);
                }
                else {
                    // Err.err is called here without an argument, unlike the errM calls elsewhere
                    // in these files.
                    throw Err.err();
                }
            }
        }
        
        /// <summary>
        /// Looks up the binding by the string form of the shortcut in the config schema. A key
        /// combination with no binding does nothing.
        /// </summary>
        private static void procesSpecialKey(genrap.logic.intf.types.ShortcutKey shortcutKey, genrap.config.ui.types.ShortCutMappings mapping, ActionsFactory actionsFactory) {
            // The shortcut is converted to the config type and turned into a string by
            // ShortCutMapperHelperFunc, and that string is the lookup key in the mappings.
            genrap.config.ui.types.ShortCutMapping binding = mapping.tryGet(ShortCutMapperHelperFunc.getStringRepresentation(getShortcutKey(shortcutKey)));
            // The null test goes through an object cast, so reference equality is used and any
            // overloaded equality operator on ShortCutMapping is bypassed.
            if ( !((object) binding == null) ) {
                // The binding yields the named shortcut, which is the value the factory is keyed
                // by.
                genrap.config.ui.types.GenRapShortcut shortcut = binding.getShortcut();
                // The action is run at once. No getIsAvailable check is made here, unlike in the
                // context menu's addItem.
                run(actionsFactory.getAction(shortcut));
            }
        }
        
        /// <summary>
        /// Converts the logic-side shortcut to the config-side type. The modifier flags are copied
        /// unchanged and only the key is mapped.
        /// </summary>
        private static genrap.config.ui.types.ShortcutKey getShortcutKey(genrap.logic.intf.types.ShortcutKey shortcutKey) {
            // Only the key goes through map. For example, Alt+Left keeps alt true, ctrl false and
            // shift false, and gets the config-side Left key.
            return genrap.config.ui.types.ShortcutKey.create(shortcutKey.getAlt(), shortcutKey.getCtrl(), shortcutKey.getShift(), map(shortcutKey.getKey()));
        }
        
        /// <summary>
        /// A one-to-one mapping between the two SpecialKey types, including the ordinary-key case
        /// with its payload. Adding a key on the logic side without a branch here makes the key
        /// press throw.
        /// </summary>
        private static genrap.config.ui.types.SpecialKey map(genrap.logic.intf.types.SpecialKey key) {
            // Assigned in exactly one branch. An unmatched key ends in the throw.
            genrap.config.ui.types.SpecialKey result;
            // Each logic-side key maps to the config-side key of the same name; for example,
            // isBackspace yields createBackspace. The function keys are tested as F1, F10, F11,
            // F12 and then F2 to F9, but every F key still reaches its own branch.
            if (key.isBackspace()) {
                result = genrap.config.ui.types.SpecialKey.createBackspace();
            }
            else {
                if (key.isDelete()) {
                    result = genrap.config.ui.types.SpecialKey.createDelete();
                }
                else {
                    if (key.isDown()) {
                        result = genrap.config.ui.types.SpecialKey.createDown();
                    }
                    else {
                        if (key.isEnd()) {
                            result = genrap.config.ui.types.SpecialKey.createEnd();
                        }
                        else {
                            if (key.isEnter()) {
                                result = genrap.config.ui.types.SpecialKey.createEnter();
                            }
                            else {
                                if (key.isEscape()) {
                                    result = genrap.config.ui.types.SpecialKey.createEscape();
                                }
                                else {
                                    if (key.isF1()) {
                                        result = genrap.config.ui.types.SpecialKey.createF1();
                                    }
                                    else {
                                        if (key.isF10()) {
                                            result = genrap.config.ui.types.SpecialKey.createF10();
                                        }
                                        else {
                                            if (key.isF11()) {
                                                result = genrap.config.ui.types.SpecialKey.createF11();
                                            }
                                            else {
                                                if (key.isF12()) {
                                                    result = genrap.config.ui.types.SpecialKey.createF12();
                                                }
                                                else {
                                                    if (key.isF2()) {
                                                        result = genrap.config.ui.types.SpecialKey.createF2();
                                                    }
                                                    else {
                                                        if (key.isF3()) {
                                                            result = genrap.config.ui.types.SpecialKey.createF3();
                                                        }
                                                        else {
                                                            if (key.isF4()) {
                                                                result = genrap.config.ui.types.SpecialKey.createF4();
                                                            }
                                                            else {
                                                                if (key.isF5()) {
                                                                    result = genrap.config.ui.types.SpecialKey.createF5();
                                                                }
                                                                else {
                                                                    if (key.isF6()) {
                                                                        result = genrap.config.ui.types.SpecialKey.createF6();
                                                                    }
                                                                    else {
                                                                        if (key.isF7()) {
                                                                            result = genrap.config.ui.types.SpecialKey.createF7();
                                                                        }
                                                                        else {
                                                                            if (key.isF8()) {
                                                                                result = genrap.config.ui.types.SpecialKey.createF8();
                                                                            }
                                                                            else {
                                                                                if (key.isF9()) {
                                                                                    result = genrap.config.ui.types.SpecialKey.createF9();
                                                                                }
                                                                                else {
                                                                                    if (key.isHome()) {
                                                                                        result = genrap.config.ui.types.SpecialKey.createHome();
                                                                                    }
                                                                                    else {
                                                                                        if (key.isInsert()) {
                                                                                            result = genrap.config.ui.types.SpecialKey.createInsert();
                                                                                        }
                                                                                        else {
                                                                                            if (key.isLeft()) {
                                                                                                result = genrap.config.ui.types.SpecialKey.createLeft();
                                                                                            }
                                                                                            else {
                                                                                                if (key.isOrdinary()) {
                                                                                                    // Only the ordinary case carries a value. It is
                                                                                                    // passed across from asOrdinary unchanged, so the
                                                                                                    // mapped shortcut keeps its key value.
                                                                                                    result = genrap.config.ui.types.SpecialKey.createOrdinary(key.asOrdinary());
                                                                                                }
                                                                                                else {
                                                                                                    if (key.isPageDown()) {
                                                                                                        result = genrap.config.ui.types.SpecialKey.createPageDown();
                                                                                                    }
                                                                                                    else {
                                                                                                        if (key.isPageUp()) {
                                                                                                            result = genrap.config.ui.types.SpecialKey.createPageUp();
                                                                                                        }
                                                                                                        else {
                                                                                                            if (key.isRight()) {
                                                                                                                result = genrap.config.ui.types.SpecialKey.createRight();
                                                                                                            }
                                                                                                            else {
                                                                                                                if (key.isSpacebar()) {
                                                                                                                    result = genrap.config.ui.types.SpecialKey.createSpacebar();
                                                                                                                }
                                                                                                                else {
                                                                                                                    if (key.isTab()) {
                                                                                                                        result = genrap.config.ui.types.SpecialKey.createTab();
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if (key.isUp()) {
                                                                                                                            result = genrap.config.ui.types.SpecialKey.createUp();
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            // A logic-side key with no branch throws the
                                                                                                                            // exception built from that key, so the key press
                                                                                                                            // fails instead of being ignored.
                                                                                                                            throw Err.errM(key);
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
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Shortcut execution goes through this one method, which calls run on the action with no
        /// check of its own.
        /// </summary>
        private static void run(genrap.ui.compLib.@base.Action act) {
            act.run();
        }
        
        /// <summary>
        /// Treats the Logic option as enabled and None as disabled, and throws for any other
        /// option. The cast assumes that logicM holds an ExtLogic.
        /// </summary>
        private static bool isLogicOptionIsLogic(ocean.models.Model logicM) {
            // The current value of logicM is cast to ExtLogic, and its LogicOption decides whether
            // ordinary keys reach the logic.
            genrap.logic.intf.appliers.LogicOption o = ((genrap.logic.intf.appliers.ExtLogic) logicM.get()).getLogicOption();
            bool result;
            if (o.isLogic()) {
                result = true;
            }
            else {
                if (o.isNone()) {
                    result = false;
                }
                else {
                    // An option that is neither Logic nor None throws. Because processKey reads
                    // the option first, this happens for every key event, special keys included.
                    throw Err.err();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Nothing to initialise, since every member of the class is static.
        /// </summary>
        public KeyProcessor() {
        }
    }
}
