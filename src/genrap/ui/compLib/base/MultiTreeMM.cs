/*
 * Receives user actions from a multi-selection tree: key presses, replacing, adding or removing
 * selected nodes, double-clicks, drag start, expand, collapse and renaming.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.compLib.types;

    public interface MultiTreeMM {

        void keyPressed(TreeKey key);
        void setSelectedNodes(TreeNodesPtr ptrs);
        void addToSelection(TreeNodePtr ptr);
        void removeFromSelection(TreeNodePtr ptr);
        void handleDoubleClick(TreeNodePtr ptr);
        bool startDrag(bool special);
        void expand(TreeNodePtr ptr);
        void setName(TreeNodePtr ptr, string nameToSet);
        void collapse(TreeNodePtr ptr);
    }
}
