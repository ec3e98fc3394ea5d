/*
 * Immutable dialog state made of the current SortOrderText and the SortItem selected within it.
 * create and both setters require non-null arguments, so every instance has both fields set. Each
 * setter returns a new state and leaves the old one as it was, so every dialog step yields a new
 * object. Equality delegates to SortOrderText.eq and SortItem.eq, and GetHashCode combines both
 * fields' hashes into a value cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    
    /// <summary>
    /// State dialoga Sortiranje
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SortOrderDialogState : ImmObject
    {
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.odl.intf.types.query.SortOrderText sortOrder;
        /// <summary>
        /// The item's ix is not checked here against the length of sortOrder.
        /// </summary>
        private readonly SortItem selected;
        private SortOrderDialogState(genrap.odl.intf.types.query.SortOrderText sortOrder, SortItem selected)
        {
            this.sortOrder = sortOrder;
            this.selected = selected;
        }
        public static SortOrderDialogState create(genrap.odl.intf.types.query.SortOrderText sortOrder, SortItem selected)
        {
            // Both checks come before construction, so GetHashCode can use both fields without
            // null tests.
            SchemaException.ensure(sortOrder != null);
            SchemaException.ensure(selected != null);
            return new SortOrderDialogState(sortOrder, selected);
        }
        public virtual genrap.odl.intf.types.query.SortOrderText getSortOrder()
        {
            return this.sortOrder;
        }
        public virtual SortItem getSelected()
        {
            return this.selected;
        }
        /// <summary>
        /// Replaces the whole sort order and keeps the selected item as it is.
        /// </summary>
        public virtual SortOrderDialogState setSortOrder(genrap.odl.intf.types.query.SortOrderText sortOrder)
        {
            SchemaException.ensure(sortOrder != null);
            return new SortOrderDialogState(sortOrder, this.selected);
        }
        /// <summary>
        /// Keeps the sort order and replaces only the selection; null is rejected.
        /// </summary>
        public virtual SortOrderDialogState setSelected(SortItem selected)
        {
            SchemaException.ensure(selected != null);
            return new SortOrderDialogState(this.sortOrder, selected);
        }
        public override bool Equals(Object obj)
        {
            if (obj is SortOrderDialogState && this.eq((SortOrderDialogState)obj))
            {
                return true;
            }
            return false;
        }
        public virtual bool eq(SortOrderDialogState obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // The sort orders are compared first and the selections only if those match.
            if (SortOrderDialogState.eqSortOrder(this, obj) &&
                SortOrderDialogState.eqSelected(this, obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private static bool eqSortOrder(SortOrderDialogState o1, SortOrderDialogState o2)
        {
            genrap.odl.intf.types.query.SortOrderText a = o1.getSortOrder();
            genrap.odl.intf.types.query.SortOrderText b = o2.getSortOrder();
            // Both fields are non-null in every instance, so this comes down to SortOrderText.eq.
            return ((a == null ? b == null : b != null && a.eq(b) ? true : false));
        }
        private static bool eqSelected(SortOrderDialogState o1, SortOrderDialogState o2)
        {
            SortItem a = o1.getSelected();
            SortItem b = o2.getSelected();
            // SortItem.eq compares ix and expr, so two selections at the same position with equal
            // expressions count as the same.
            return ((a == null ? b == null : b != null && a.eq(b) ? true : false));
        }
        public override String ToString()
        {
            java.lang.StringBuffer t = new java.lang.StringBuffer();
            t.append("{");
            t.append("sortOrder=");
            // The cast selects the Object overload, so each field prints through its own ToString.
            t.append((Object)this.getSortOrder());
            t.append(", ");
            t.append("selected=");
            t.append((Object)this.getSelected());
            t.append("}");
            return t.ToString();
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = 563837401;
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field is offset by its own constant before the XOR; both fields are
                // non-null by the creation rules.
                h ^= this.sortOrder.GetHashCode() + 736946432;
                h ^= this.selected.GetHashCode() + -307812373;
                // A result of 0 is stored as TYPE_HASH, so the cache test keeps meaning "not
                // computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy sharing both field
            // objects.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
