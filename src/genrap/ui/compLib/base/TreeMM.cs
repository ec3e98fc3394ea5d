/*
 * Receives custom tree actions: key presses, selection as single, additional, range or an explicit
 * set, deselection, double-click, drag start, expansion, collapse and renaming.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.compLib.types;

    public interface TreeMM {

        void keyPressed(TreeKey key);
        void selectAsSingle(TreeNodePtr ptr);
        void selectAsAdditional(TreeNodePtr ptr);
        void setSelectedNodes(TreeNodesPtr ptrs);
        void selectAsRange(TreeNodePtr ptr);
        void deselect(TreeNodePtr ptr);
        void handleDoubleClick(TreeNodePtr ptr);
        bool startDrag(bool special);
        void expand(TreeNodePtr ptr);
        void setName(TreeNodePtr ptr, string nameToSet);
        void collapse(TreeNodePtr ptr);
    }
}
