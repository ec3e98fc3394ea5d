/*
 * Holds one snapshot of a dialog's state as five values that are never null and never change after
 * construction: two UFEntityElems values named owners and nonOwners, a TreeNodesPtr selection for
 * each, and an ExpandedNodes value. Instances come from create. Each setX returns a fresh copy
 * with one field swapped, so a caller can chain setters such as
 * state.setOwnerSelection(a).setExpandedNodes(b) while the old object stays valid. Equality
 * compares the fields one by one through their own eq methods. The hash is computed on first
 * request and then cached in the object.
 */
using System.Text;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.ui.compLib.types;
using schema.runtime.err;
using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;

namespace genrap.ui.appLogic.ufscomp.types
{
    /// <summary>
    /// Immutable. Use create instead of constructor.
    /// </summary>
    public class ExcludedDialogState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Never null, because create and every setter check it and the private constructor is only
        /// reached through them.
        /// </summary>
        private readonly UFEntityElems owners;

        private readonly UFEntityElems nonOwners;

        /// <summary>
        /// Selection state for the owners side; changing it through setOwnerSelection leaves
        /// nonOwnerSelection untouched.
        /// </summary>
        private readonly TreeNodesPtr ownerSelection;

        private readonly TreeNodesPtr nonOwnerSelection;

        private readonly ExpandedNodes expandedNodes;

        /// <summary>
        /// Does no null checks of its own, so it must only be reached after the caller has verified
        /// every argument. Setting hash to 0 marks the hash as not yet computed for GetHashCode.
        /// </summary>
        private ExcludedDialogState(UFEntityElems owners, UFEntityElems nonOwners, TreeNodesPtr ownerSelection, TreeNodesPtr nonOwnerSelection, ExpandedNodes expandedNodes) : base()
        {
            this.hash = 0;
            this.owners = owners;
            this.nonOwners = nonOwners;
            this.ownerSelection = ownerSelection;
            this.nonOwnerSelection = nonOwnerSelection;
            this.expandedNodes = expandedNodes;
        }

        /// <summary>
        /// Rejects a null in any of the five arguments through SchemaException.ensure before
        /// building, so every instance keeps the non-null rule that GetHashCode relies on.
        /// </summary>
        public static ExcludedDialogState create(UFEntityElems owners, UFEntityElems nonOwners, TreeNodesPtr ownerSelection, TreeNodesPtr nonOwnerSelection, ExpandedNodes expandedNodes)
        {
            SchemaException.ensure(owners != null);
            SchemaException.ensure(nonOwners != null);
            SchemaException.ensure(ownerSelection != null);
            SchemaException.ensure(nonOwnerSelection != null);
            SchemaException.ensure(expandedNodes != null);
            return new ExcludedDialogState(owners, nonOwners, ownerSelection, nonOwnerSelection, expandedNodes);
        }

        public virtual UFEntityElems getOwners()
        {
            return this.owners;
        }

        public virtual UFEntityElems getNonOwners()
        {
            return this.nonOwners;
        }

        public virtual TreeNodesPtr getOwnerSelection()
        {
            return this.ownerSelection;
        }

        public virtual TreeNodesPtr getNonOwnerSelection()
        {
            return this.nonOwnerSelection;
        }

        public virtual ExpandedNodes getExpandedNodes()
        {
            return this.expandedNodes;
        }

        /// <summary>
        /// Copy-on-write setter: the other four fields are carried over by reference into a new
        /// instance whose hash is uncached. The receiver is not modified, so the caller must keep
        /// the returned object.
        /// </summary>
        public virtual ExcludedDialogState setOwners(UFEntityElems owners)
        {
            SchemaException.ensure(owners != null);
            return new ExcludedDialogState(owners, this.nonOwners, this.ownerSelection, this.nonOwnerSelection, this.expandedNodes);
        }

        public virtual ExcludedDialogState setNonOwners(UFEntityElems nonOwners)
        {
            SchemaException.ensure(nonOwners != null);
            return new ExcludedDialogState(this.owners, nonOwners, this.ownerSelection, this.nonOwnerSelection, this.expandedNodes);
        }

        public virtual ExcludedDialogState setOwnerSelection(TreeNodesPtr ownerSelection)
        {
            SchemaException.ensure(ownerSelection != null);
            return new ExcludedDialogState(this.owners, this.nonOwners, ownerSelection, this.nonOwnerSelection, this.expandedNodes);
        }

        public virtual ExcludedDialogState setNonOwnerSelection(TreeNodesPtr nonOwnerSelection)
        {
            SchemaException.ensure(nonOwnerSelection != null);
            return new ExcludedDialogState(this.owners, this.nonOwners, this.ownerSelection, nonOwnerSelection, this.expandedNodes);
        }

        public virtual ExcludedDialogState setExpandedNodes(ExpandedNodes expandedNodes)
        {
            SchemaException.ensure(expandedNodes != null);
            return new ExcludedDialogState(this.owners, this.nonOwners, this.ownerSelection, this.nonOwnerSelection, expandedNodes);
        }

        /// <summary>
        /// A null or any object that is not an ExcludedDialogState fails the is test, giving false
        /// before eq runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ExcludedDialogState && this.eq((ExcludedDialogState)obj);
        }

        /// <summary>
        /// Field-wise equality behind Equals: null gives false, and the same reference returns true
        /// without comparing any fields.
        /// </summary>
        public virtual bool eq(ExcludedDialogState obj)
        {
            if (obj == null) {
                return false;
            }

            if (object.ReferenceEquals(this, obj)) {
                return true;
            }

            // Fields are compared in declaration order, and the || chain stops at the first
            // mismatch, so later fields are skipped once one differs.
            if (!eqOwners(this, obj) || !eqNonOwners(this, obj) || !eqOwnerSelection(this, obj) || !eqNonOwnerSelection(this, obj) || !eqExpandedNodes(this, obj)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null-tolerant comparison of one field: two nulls count as equal, a single null counts as
        /// unequal, and otherwise the value's own eq decides. The same pattern repeats below for
        /// each of the other four fields.
        /// </summary>
        private static bool eqOwners(ExcludedDialogState o1, ExcludedDialogState o2)
        {
            UFEntityElems v1 = o1.getOwners();
            UFEntityElems v2 = o2.getOwners();
            // Because create and the setters reject null, both values are normally non-null here,
            // and the decision falls to v1.eq(v2).
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        private static bool eqNonOwners(ExcludedDialogState o1, ExcludedDialogState o2)
        {
            UFEntityElems v1 = o1.getNonOwners();
            UFEntityElems v2 = o2.getNonOwners();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        private static bool eqOwnerSelection(ExcludedDialogState o1, ExcludedDialogState o2)
        {
            TreeNodesPtr v1 = o1.getOwnerSelection();
            TreeNodesPtr v2 = o2.getOwnerSelection();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        private static bool eqNonOwnerSelection(ExcludedDialogState o1, ExcludedDialogState o2)
        {
            TreeNodesPtr v1 = o1.getNonOwnerSelection();
            TreeNodesPtr v2 = o2.getNonOwnerSelection();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        private static bool eqExpandedNodes(ExcludedDialogState o1, ExcludedDialogState o2)
        {
            ExpandedNodes v1 = o1.getExpandedNodes();
            ExpandedNodes v2 = o2.getExpandedNodes();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Renders every field as name=value in declaration order inside braces, using each value's
        /// own ToString, e.g. {owners=..., nonOwners=..., ownerSelection=...,
        /// nonOwnerSelection=..., expandedNodes=...}.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("owners=");
            sb.Append(this.getOwners());
            sb.Append(", ");
            sb.Append("nonOwners=");
            sb.Append(this.getNonOwners());
            sb.Append(", ");
            sb.Append("ownerSelection=");
            sb.Append(this.getOwnerSelection());
            sb.Append(", ");
            sb.Append("nonOwnerSelection=");
            sb.Append(this.getNonOwnerSelection());
            sb.Append(", ");
            sb.Append("expandedNodes=");
            sb.Append(this.getExpandedNodes());
            sb.Append("}");
            return sb.ToString();
        }
        private const int TYPE_HASH = -1179397153; // warning: race condition, unimportant
        /// <summary>
        /// Cached hash, where 0 means not yet computed. It is not readonly so that GetHashCode can
        /// fill it in on the first call.
        /// </summary>
        private int hash;

        public override int GetHashCode()
        {
            if (hash == 0) {
                int result = TYPE_HASH;
                // Each field's hash is offset by its own constant and XORed in. Calling
                // GetHashCode on the fields directly depends on the non-null rule that create and
                // the setters enforce.
                result ^= this.owners.GetHashCode() + 1966648688;
                result ^= this.nonOwners.GetHashCode() + 906781181;
                result ^= this.ownerSelection.GetHashCode() + 1352200553;
                result ^= this.nonOwnerSelection.GetHashCode() + 1445578998;
                result ^= this.expandedNodes.GetHashCode() + -1886708184;
                // A result of exactly 0 is replaced by TYPE_HASH, so the stored value is never 0
                // and the hash is not recomputed on every call.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
