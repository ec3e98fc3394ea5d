/*
 * Receives one callback that selects a tree node by its pointer.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.compLib.types;

    public interface MultiSelTreeMM {
        void selectNode(TreeNodePtr ptr);
    }
}
