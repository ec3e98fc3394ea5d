/*
 * Holds, as an immutable value, what a single-value combo shows: the selected list item and all
 * items offered. create and both set methods check that neither part is null, and each set method
 * returns a new instance, so both fields are non-null in every instance. Equality compares both
 * parts with their eq methods, and the hash is cached after first use.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using System;
    using genrap.ui.appLogic.mgrs.types;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable view state of a single-value combo: the selected item and the items offered.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SingleValueFromListUI : ImmObject
    {
        private const int TYPE_HASH = 611165893;
        /// <summary>
        /// Cache for GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Must be non-null; nothing here checks that it is one of values.
        /// </summary>
        private readonly ListItem selected;
        private readonly ListItems values;
        private SingleValueFromListUI(ListItem selected, ListItems values)
        {
            this.hash = 0;
            this.selected = selected;
            this.values = values;
        }
        public static SingleValueFromListUI create(ListItem selected, ListItems values)
        {
            {
                SchemaException.ensure(selected != null);
            }
            ;
            {
                SchemaException.ensure(values != null);
            }
            ;
            return new SingleValueFromListUI(selected, values);
        }
        public virtual ListItem getSelected()
        {
            return selected;
        }
        public virtual ListItems getValues()
        {
            return values;
        }
        /// <summary>
        /// Returns a new instance with the hash cache reset; the receiver keeps its old selection.
        /// </summary>
        public virtual SingleValueFromListUI setSelected(ListItem selected)
        {
            {
                SchemaException.ensure(selected != null);
            }
            ;
            return new SingleValueFromListUI(selected, values);
        }
        public virtual SingleValueFromListUI setValues(ListItems values)
        {
            {
                SchemaException.ensure(values != null);
            }
            ;
            return new SingleValueFromListUI(selected, values);
        }
        public override bool Equals(Object obj)
        {
            return obj is SingleValueFromListUI && this.eq((SingleValueFromListUI)obj);
        }
        public virtual bool eq(SingleValueFromListUI obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqSelected(this, obj) && eqValues(this, obj);
        }
        private static bool eqSelected(SingleValueFromListUI o1, SingleValueFromListUI o2)
        {
            ListItem v1 = o1.getSelected();
            ListItem v2 = o2.getSelected();
            // Handles null on either side, though create and the set methods keep both fields
            // non-null.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqValues(SingleValueFromListUI o1, SingleValueFromListUI o2)
        {
            ListItems v1 = o1.getValues();
            ListItems v2 = o2.getValues();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("selected=");
            v.append((Object)this.getSelected());
            v.append(", ");
            v.append("values=");
            v.append((Object)this.getValues());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // GetHashCode is called without a null check because both fields are never null.
                v ^= this.selected.GetHashCode() + 224594852;
                v ^= this.values.GetHashCode() + -1164483477;
                // 0 stays the "not computed" mark, so a zero result is stored as TYPE_HASH
                // instead.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
