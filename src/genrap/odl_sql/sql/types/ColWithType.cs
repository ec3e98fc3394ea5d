/*
 * Pairs a column name with its SqlDataType in an immutable value object. Creation goes through
 * create, which rejects a null name or type through SchemaException.ensure, and each setter builds
 * a fresh instance instead of changing this one. Equality compares the name as a string and the
 * type through SqlDataType.eq. The hash code is computed once on first use and cached in a field
 * that serialization skips.
 */
using java.lang;
namespace genrap.odl_sql.sql.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl_sql.sql;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [Serializable]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWithType : ImmObject
    {
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        private const int TYPE_HASH = 1012526752;
        
        /// <summary>
        /// Cached hash, where 0 means "not computed yet". GetHashCode never stores 0, so once a
        /// value is cached it is reused. Because the field is NonSerialized, a deserialized copy
        /// starts at 0 and computes its hash again.
        /// </summary>
        [NonSerialized()]
        private int hash;
        
        // END USER CONTENT ----------------------------------------
        
        private readonly string name;
        
        private readonly SqlDataType type;
        
        /// <summary>
        /// Performs no checks of its own; create and the setters run the null checks before they
        /// call it.
        /// </summary>
        private ColWithType(string name, SqlDataType type)
        {
            this.hash = 0;
            this.name = name;
            this.type = type;
        }
        
        /// <summary>
        /// Both arguments must be non-null; the two ensure calls run before any instance is built.
        /// </summary>
        public static ColWithType create(string name, SqlDataType type)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(type != null);
            return new ColWithType(name, type);
        }
        
        /// <summary>
        /// This method does not return null
        /// </summary>
        public virtual string getName()
        {
            return this.name;
        }
        
        /// <summary>
        /// This method does not return null
        /// </summary>
        public virtual SqlDataType getType()
        {
            return this.type;
        }
        
        /// <summary>
        /// Returns a new instance that keeps the current type; the receiver is left unchanged.
        /// </summary>
        public virtual ColWithType setName(string name)
        {
            SchemaException.ensure(name != null);
            return new ColWithType(name, this.type);
        }
        
        public virtual ColWithType setType(SqlDataType type)
        {
            SchemaException.ensure(type != null);
            return new ColWithType(this.name, type);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ColWithType) && this.eq(((ColWithType)(obj))));
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference; otherwise it compares name first
        /// and only compares type if the names match.
        /// </summary>
        public virtual bool eq(ColWithType obj)
        {
            if ((obj == null))
            {
                return false;
            }
            else
            {
                if ((this == obj))
                {
                    return true;
                }
                else
                {
                    return ((ColWithType.eqName(this, obj) && ColWithType.eqType(this, obj)));
                }
            }
        }
        
        /// <summary>
        /// Both null counts as equal, and exactly one null counts as unequal; otherwise the strings
        /// are compared with StringImpl.equals.
        /// </summary>
        private static bool eqName(ColWithType o1, ColWithType o2)
        {
            string v1 = o1.getName();
            string v2 = o2.getName();
            if ((v1 == null))
            {
                return (v2 == null);
            }
            else
            {
                return ((v2 != null) && StringImpl.equals(v1, v2));
            }
        }
        
        /// <summary>
        /// Type equality is whatever SqlDataType.eq defines, so two distinct but eq type objects
        /// make the columns equal.
        /// </summary>
        private static bool eqType(ColWithType o1, ColWithType o2)
        {
            SqlDataType v1 = o1.getType();
            SqlDataType v2 = o2.getType();
            if ((v1 == null))
            {
                return (v2 == null);
            }
            else
            {
                return ((v2 != null) && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// Produces text such as {name=id, type=...}, where the type part is that object's own
        /// string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("type=");
            sb.append(this.getType());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Equal objects share a hash only as long as SqlDataType.GetHashCode agrees with
        /// SqlDataType.eq, because the type's hash is folded in here.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h1 = TYPE_HASH;
                h1 = (h1 ^ (StringImpl.hashCode(this.name) + -605825061));
                h1 = (h1 ^ (this.type.GetHashCode() + -605623158));
                // A computed 0 is replaced by TYPE_HASH so that 0 keeps meaning "not computed".
                this.hash = ((h1 == 0) ? TYPE_HASH : h1);
            }
            return this.hash;
        }
    }
}
