/*
 * Checks a list's state for consistency and reports the first problem it finds through Err.info.
 * validateState runs three checks in a fixed order: indices in the content, the selection count
 * against the selection kind, and focus against the enabled flag. The && chain stops at the first
 * failure, so later checks neither run nor log. The answer is a bool, except that an unrecognised
 * selection kind throws through Err.errM instead of returning false.
 */
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 439
#pragma warning disable 1634
using __noDynamicInvocation = biz.ritter.javapp.NoDynamicInvocationAttribute;
using __staticInitializer = biz.ritter.javapp.StaticInitializerAttribute;
using __implements = biz.ritter.javapp.ImplementsAttribute;
using __replacement = biz.ritter.javapp.ReplacementAttribute;
using __weakOuter = biz.ritter.javapp.WeakOuterAttribute;
using __shadow = biz.ritter.javapp.ShadowAttribute;
using __seefrom = biz.ritter.javapp.SeeFromAttribute;
namespace seeshell.list.impl {
    using TYPEOF = biz.ritter.javapp.Util;
    using Integer = System.Int32;
    using String = System.String;
    using Character = System.Char;
    using java.lang.reflect;
    
    
    public class ListValidatorFunc {
        
        /// <summary>
        /// Returns true only when all three checks pass. Because of the short-circuit, a call logs
        /// at most one message; a content failure hides any selection or focus problem.
        /// </summary>
        public static bool validateState(seeshell.list.intf.types.ListState state) {
            bool success = true;
            success = success && validateContent(state.getContent());
            success = success && validateSelectionKind(state.getContent().getSelection(), state.getSelectionKind());
            success = success && validateEnabledFocus(state.getHasFocus(), state.getEnabled());
            return success;
        }
        
        /// <summary>
        /// Being enabled without focus is accepted. Only the combination of having focus while
        /// disabled is rejected.
        /// </summary>
        private static bool validateEnabledFocus(bool hasFocus, bool enabled) {
            if (hasFocus
                        && !enabled) {
                ocean.common.Err.info("List has focus but is not enabled!");
                return false;
            }
            else {
                return true;
            }
        }
        
        private static bool validateSelectionKind(seeshell.list.intf.types.ListSelection selection, seeshell.types.SelectionKind selectionKind) {
            // A single-selection list accepts zero or one selected element. Range and
            // multiple-range kinds accept any count, and any other kind throws rather than
            // returning false.
            if (selectionKind.isSingle()) {
                if (selection.size() > 1) {
                    ocean.common.Err.info("SingleSelectionList, but more than one element is selected!");
                    return false;
                }
                else {
                    return true;
                }
            }
            else if (selectionKind.isRange()
                        || selectionKind.isMultipleRange()) {
                return true;
            }
            else {
                throw ocean.common.Err.errM(selectionKind);
            }
        }
        
        private static bool validateContent(seeshell.list.intf.types.ListContent content) {
            int focused = content.getFocusedItem();
            int anchor = content.getSelAnchor();
            seeshell.list.intf.types.ListSelection selection = content.getSelection();
            seeshell.list.intf.types.ListItems items = content.getItems();
            // Both indices are checked only against items.size(). For example, with 3 items a
            // focused index of 2 passes and 3 fails, and with 0 items an index of 0 fails.
            if (focused >= items.size()) {
                ocean.common.Err.info("Index of focused item is pointing outside of the item array!");
                return false;
            }
            else if (anchor >= items.size()) {
                ocean.common.Err.info("Index of selection anchor is pointing outside of the item array!");
                return false;
            }
            else if (selection.size() > items.size()) {
                // The selection may not hold more entries than there are items. This compares
                // counts only, not which indices are selected.
                ocean.common.Err.info("There are more selected items as the whole number of existing items!");
                return false;
            }
            else {
                return true;
            }
        }
    }
}
