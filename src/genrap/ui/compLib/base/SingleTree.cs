/*
 * Fits the same tree interface to a single-selection tree. Single, additional and range clicks all
 * make ptr the one selected node through mm.setSelectedNode. This class keeps no anchor, lock or
 * model. keyPressed, setName and setSelectedNodes do nothing, so any multi-node selection passed
 * in is ignored.
 */
namespace genrap.ui.compLib.@base
{
    using com.ms.vjsharp.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/TreeMM;")]
    public class SingleTree : genrap.ui.compLib.@base.TreeMM
    {
        private readonly genrap.ui.compLib.@base.SingleTreeMM mm;

        public virtual void keyPressed(genrap.ui.compLib.types.TreeKey key)
        {
        }

        public virtual void setName(genrap.ui.compLib.types.TreeNodePtr ptr, string nameToSet)
        {
        }

        public SingleTree(genrap.ui.compLib.@base.SingleTreeMM mm)
        {
            this.mm = mm;
        }

        /// <summary>
        /// Clears the selection whatever ptr is, by setting the selected node to EMPTY.
        /// </summary>
        public virtual void deselect(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.setSelectedNode(genrap.ui.compLib.types.TreeNodePtr.EMPTY);
        }

        public virtual void selectAsSingle(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.setSelectedNode(ptr);
        }

        public virtual void selectAsAdditional(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.setSelectedNode(ptr);
        }

        /// <summary>
        /// With at most one node selected, a range reduces to its clicked end.
        /// </summary>
        public virtual void selectAsRange(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.setSelectedNode(ptr);
        }

        public virtual bool startDrag(bool special)
        {
            return this.mm.startDrag(special);
        }

        public virtual void expand(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.expand(ptr);
        }

        public virtual void handleDoubleClick(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.handleDoubleClick(ptr);
        }

        public virtual void setSelectedNodes(genrap.ui.compLib.types.TreeNodesPtr ptrs)
        {
        }

        public virtual void collapse(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            this.mm.collapse(ptr);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
