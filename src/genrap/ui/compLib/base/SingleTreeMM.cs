/*
 * Receives single-selection tree actions: selection, double-click, drag start, expand and
 * collapse, without renaming or key handling.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.compLib.types;

    public interface SingleTreeMM {

        void setSelectedNode(TreeNodePtr ptr);
        bool startDrag(bool special);
        void expand(TreeNodePtr ptr);
        void handleDoubleClick(TreeNodePtr ptr);
        void collapse(TreeNodePtr ptr);
    }
}
