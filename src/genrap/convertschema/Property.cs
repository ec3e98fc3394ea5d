/*
 * Holds a property name and its PropertyValues as an immutable value. create, setName and
 * setValues each check their argument with SchemaException.ensure and build a new instance, so
 * changing one field yields a copy that shares the other field. Equality compares both fields, the
 * name by string content and the values through PropertyValues.eq. GetHashCode mixes the same two
 * fields and caches the result, so equal properties get equal hashes.
 */
namespace genrap.convertschema
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable CSS property: its name and its list of values.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Property : ImmObject
    {
        private const int TYPE_HASH = -928497163;
        /// <summary>
        /// Cached hash. A value of 0 means not yet computed, which is why GetHashCode never stores
        /// 0.
        /// </summary>
        private int hash;
        private readonly String name;
        private readonly PropertyValues values;
        private Property(String name, PropertyValues values)
        {
            this.hash = 0;
            this.name = name;
            this.values = values;
        }
        public static Property create(String name, PropertyValues values)
        {
            {
                SchemaException.ensure(name != null);
            }
            ;
            {
                SchemaException.ensure(values != null);
            }
            ;
            return new Property(name, values);
        }
        public virtual String getName()
        {
            return name;
        }
        public virtual PropertyValues getValues()
        {
            return values;
        }
        /// <summary>
        /// Returns a new Property with the given name and this instance's values; this instance
        /// stays unchanged. setValues below works the same way for the values.
        /// </summary>
        public virtual Property setName(String name)
        {
            {
                SchemaException.ensure(name != null);
            }
            ;
            return new Property(name, values);
        }
        public virtual Property setValues(PropertyValues values)
        {
            {
                SchemaException.ensure(values != null);
            }
            ;
            return new Property(name, values);
        }
        public override bool Equals(Object obj)
        {
            // Anything that is not a Property is unequal, null included; every other object goes
            // to eq.
            return obj is Property && this.eq((Property)obj);
        }
        public virtual bool eq(Property obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The same reference skips the field comparisons.
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqValues(this, obj);
        }
        private static bool eqName(Property o1, Property o2)
        {
            String v1 = o1.getName();
            String v2 = o2.getName();
            // Both null counts as equal and one null as unequal; otherwise StringImpl.equals
            // compares the strings by content.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqValues(Property o1, Property o2)
        {
            PropertyValues v1 = o1.getValues();
            PropertyValues v2 = o2.getValues();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("name=");
            v.append(this.getName());
            v.append(", ");
            v.append("values=");
            // Appended as an object, so the text comes from the values' own ToString, giving
            // {name=color, values=...}.
            v.append((Object)this.getValues());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.name) + -265854236;
                v ^= this.values.GetHashCode() + -1853828293;
                // If the mix comes out exactly 0, TYPE_HASH is stored instead, so the cache check
                // above does not recompute on every later call.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Runs ObjectImpl.clone on this first and then takes the runtime's shallow field copy,
            // so the clone keeps the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
