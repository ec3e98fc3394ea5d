/*
 * Holds a core signature value as an immutable pair of a string key and an SQL data type. create
 * and the two setters check with SchemaException.ensure that the argument is not null and build a
 * new instance through the private constructor, leaving the original as it was. Equality compares
 * the key as text and the type by its own eq, and GetHashCode mixes both fields once and keeps the
 * result in hash.
 */
namespace genrap.odl_sql.engine.planner.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable value of a core signature: its key and its SQL data type.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CSigValue : ImmObject
    {
        private const int TYPE_HASH = -486166397;
        /// <summary>
        /// Lazily filled hash code; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly String key;
        /// <summary>
        /// SQL data type of the value; its eq and GetHashCode decide this part of equality and
        /// hashing.
        /// </summary>
        private readonly genrap.odl.intf.types.datatypes.SqlDataType type;
        private CSigValue(String key, genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            this.hash = 0;
            this.key = key;
            this.type = type;
        }
        public static CSigValue create(String key, genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            {
                SchemaException.ensure(key != null);
            }
            ;
            {
                SchemaException.ensure(type != null);
            }
            ;
            return new CSigValue(key, type);
        }
        public virtual String getKey()
        {
            return key;
        }
        public virtual genrap.odl.intf.types.datatypes.SqlDataType getType()
        {
            return type;
        }
        public virtual CSigValue setKey(String key)
        {
            {
                SchemaException.ensure(key != null);
            }
            ;
            return new CSigValue(key, type);
        }
        /// <summary>
        /// Returns a new value with the same key and the given type.
        /// </summary>
        public virtual CSigValue setType(genrap.odl.intf.types.datatypes.SqlDataType type)
        {
            {
                SchemaException.ensure(type != null);
            }
            ;
            return new CSigValue(key, type);
        }
        public override bool Equals(Object obj)
        {
            return obj is CSigValue && this.eq((CSigValue)obj);
        }
        public virtual bool eq(CSigValue obj)
        {
            // A null argument is never equal; the same instance is equal without comparing fields.
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqKey(this, obj) && eqType(this, obj);
        }
        private static bool eqKey(CSigValue o1, CSigValue o2)
        {
            String v1 = o1.getKey();
            String v2 = o2.getKey();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqType(CSigValue o1, CSigValue o2)
        {
            genrap.odl.intf.types.datatypes.SqlDataType v1 = o1.getType();
            genrap.odl.intf.types.datatypes.SqlDataType v2 = o2.getType();
            // Types are compared with SqlDataType.eq, not by reference; two null types would count
            // as equal, though create and setType require a non-null type.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("key=");
            v.append(this.getKey());
            v.append(", ");
            v.append("type=");
            v.append((Object)this.getType());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field's hash plus its own constant, key
                // first, then type.
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.key) + -1879425420;
                v ^= this.type.GetHashCode() + 1867641285;
                // Zero is swapped for TYPE_HASH, otherwise the check above would see 0 and mix
                // again on every call.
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
