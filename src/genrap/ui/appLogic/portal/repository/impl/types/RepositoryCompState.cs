/*
 * Groups a RepositoryDocOption, a selected TreeNodePtr and a TreeNodePtrSet of expanded nodes into
 * one value. None of the three may be null: create and each set method check their argument and
 * return a new instance that copies the other two fields. eq compares repository, then selection,
 * then expanded nodes, using null-safe helpers that defer to each type's eq. GetHashCode combines
 * the three field hashes once and caches the result in hash.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.intf.appliers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.portal.repository.impl.types
{
    public class RepositoryCompState : ImmObject
    {
        const int TYPE_HASH = -660121992;
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        int hash;

        readonly genrap.logic.intf.appliers.RepositoryDocOption repository;
        readonly genrap.ui.compLib.types.TreeNodePtr selected;
        readonly genrap.ui.compLib.types.TreeNodePtrSet expandedNds;

        RepositoryCompState(genrap.logic.intf.appliers.RepositoryDocOption repository, genrap.ui.compLib.types.TreeNodePtr selected, genrap.ui.compLib.types.TreeNodePtrSet expandedNds): 
            base()
        {
            hash = 0;
            this.repository = repository;
            this.selected = selected;
            this.expandedNds = expandedNds;
        }

        // Creation method
        public static RepositoryCompState create(genrap.logic.intf.appliers.RepositoryDocOption repository, genrap.ui.compLib.types.TreeNodePtr selected, genrap.ui.compLib.types.TreeNodePtrSet expandedNds)
        {
            // All three are required because GetHashCode reads each field without a null check.
            SchemaException.ensure(repository != null);
            SchemaException.ensure(selected != null);
            SchemaException.ensure(expandedNds != null);

            return new RepositoryCompState(repository, selected, expandedNds);
        }

        // Property get and set methods.

        public virtual genrap.logic.intf.appliers.RepositoryDocOption getRepository()
        {
            return repository;
        }
        public virtual genrap.ui.compLib.types.TreeNodePtr getSelected()
        {
            return selected;
        }
        public virtual genrap.ui.compLib.types.TreeNodePtrSet getExpandedNds()
        {
            return expandedNds;
        }
        /// <summary>
        /// Swaps the repository but carries over selected and expandedNds unchanged; nothing here
        /// adjusts them to the new repository.
        /// </summary>
        public virtual RepositoryCompState setRepository(genrap.logic.intf.appliers.RepositoryDocOption repository)
        {
            SchemaException.ensure(repository != null);
            return new RepositoryCompState(repository, selected, expandedNds);
        }
        /// <summary>
        /// Changes only the selection. expandedNds is carried over as it is, and nothing here ties
        /// the selected node to the expanded set.
        /// </summary>
        public virtual RepositoryCompState setSelected(genrap.ui.compLib.types.TreeNodePtr selected)
        {
            SchemaException.ensure(selected != null);
            return new RepositoryCompState(repository, selected, expandedNds);
        }
        /// <summary>
        /// Replaces the whole expanded set at once; this class has no method that adds or removes a
        /// single node.
        /// </summary>
        public virtual RepositoryCompState setExpandedNds(genrap.ui.compLib.types.TreeNodePtrSet expandedNds)
        {
            SchemaException.ensure(expandedNds != null);
            return new RepositoryCompState(repository, selected, expandedNds);
        }

        #region Adapter Code

        // Methods for Object
        public override bool Equals(Object obj)
        { return (obj is RepositoryCompState && eq((RepositoryCompState)obj)); }


        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise repository, selected and
        /// expandedNds must all match, checked in that order.
        /// </summary>
        public virtual bool eq(RepositoryCompState obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            bool res = (
                (eqRepository(this, obj) &&
                    (eqSelected(this, obj) &&
                        eqExpandedNds(this, obj))));
            return res;
        }
        /// <summary>
        /// Two nulls match, a single null does not, and otherwise RepositoryDocOption.eq decides.
        /// </summary>
        static bool eqRepository(RepositoryCompState o1, RepositoryCompState o2)
        {
            genrap.logic.intf.appliers.RepositoryDocOption f1 = (genrap.logic.intf.appliers.RepositoryDocOption)o1.getRepository();
            genrap.logic.intf.appliers.RepositoryDocOption f2 = (genrap.logic.intf.appliers.RepositoryDocOption)o2.getRepository();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Same null-safe pattern using TreeNodePtr.eq; eqExpandedNds below does the same with
        /// TreeNodePtrSet.eq.
        /// </summary>
        static bool eqSelected(RepositoryCompState o1, RepositoryCompState o2)
        {
            genrap.ui.compLib.types.TreeNodePtr f1 = (genrap.ui.compLib.types.TreeNodePtr)o1.getSelected();
            genrap.ui.compLib.types.TreeNodePtr f2 = (genrap.ui.compLib.types.TreeNodePtr)o2.getSelected();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        static bool eqExpandedNds(RepositoryCompState o1, RepositoryCompState o2)
        {
            genrap.ui.compLib.types.TreeNodePtrSet f1 = (genrap.ui.compLib.types.TreeNodePtrSet)o1.getExpandedNds();
            genrap.ui.compLib.types.TreeNodePtrSet f2 = (genrap.ui.compLib.types.TreeNodePtrSet)o2.getExpandedNds();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Produces {repository=..., selected=..., expandedNds=...} from each field's ToString.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("repository=");
            buf.Append(getRepository());
            buf.Append(", ");
            buf.Append("selected=");
            buf.Append(getSelected());
            buf.Append(", ");
            buf.Append("expandedNds=");
            buf.Append(getExpandedNds()); buf.Append("}");
            return buf.ToString();
        }

        // Methods for Object
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field hash gets its own offset constant before the XOR into h, so fields
                // with equal hashes do not cancel out.
                h ^= (repository.GetHashCode() + unchecked((int)0xF76FFC9A));
                h ^= (selected.GetHashCode() + unchecked((int)0xEDA727EB));
                h ^= (expandedNds.GetHashCode() + unchecked((int)0xC83526B4));
                // Stores TYPE_HASH when the mix is 0, keeping 0 reserved as the not-computed
                // marker checked above.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
        #endregion
    }
}
