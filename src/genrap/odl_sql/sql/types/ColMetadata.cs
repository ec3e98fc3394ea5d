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
    
    /// <summary>
    /// Immutable description of one result column: name, type name and nullability. Every setter
    /// returns a new instance, so a shared instance is never changed after creation.
    /// </summary>
    [Serializable]
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColMetadata : ImmObject
    {
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // The clone result is discarded; the returned object is the shallow copy from the base
            // class.
            System.Object clone = ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        // BEG USER CONTENT ----------------------------------------
        
        private const int TYPE_HASH = 1503234223;
        
        /// <summary>
        /// Cached hash code, where 0 means "not computed yet". It is not serialized, so a
        /// deserialized copy recomputes it on first use.
        /// </summary>
        [NonSerialized()]
        private int hash;
        
        // END USER CONTENT ----------------------------------------
        
        /// <summary>
        /// Name of element
        /// May be empty (not null)
        /// </summary>
        private readonly string name;
        
        /// <summary>
        /// Type name, e.g. 'integer', 'varchar(10)'
        /// </summary>
        private readonly string typeName;
        
        /// <summary>
        /// True means that the value can be null
        /// </summary>
        private readonly bool isNullable;
        
        /// <summary>
        /// There are no checks here. Callers go through create or a setter, which reject null name
        /// and typeName.
        /// </summary>
        private ColMetadata(string name, string typeName, bool isNullable)
        {
            hash = 0;
            this.name = name;
            this.typeName = typeName;
            this.isNullable = isNullable;
        }
        
        /// <summary>
        /// Factory method
        /// name - Name of element
        ///     May be empty (not null)
        /// typeName - Type name, e.g. 'integer', 'varchar(10)'
        /// isNullable - True means that the value can be null
        /// </summary>
        public static ColMetadata create(string name, string typeName, bool isNullable)
        {
            // An empty name is accepted; only null is rejected.
            SchemaException.ensure(name != null);
            SchemaException.ensure(typeName != null);
            
            // BEG USER CONTENT ----------------------------------------
            
            // END USER CONTENT ----------------------------------------
            SchemaException.ensure(true);
            return new ColMetadata(name, typeName, isNullable);
        }
        
        /// <summary>
        /// Get value of 'name' member
        /// </summary>
        /// <returns>
        /// This method does not return null
        /// </returns>
        public virtual string getName()
        {
            return this.name;
        }
        
        /// <summary>
        /// Get value of 'typeName' member
        /// </summary>
        /// <returns>
        /// This method does not return null
        /// </returns>
        public virtual string getTypeName()
        {
            return this.typeName;
        }
        
        /// <summary>
        /// Get value of 'isNullable' member
        /// </summary>
        public virtual bool getIsNullable()
        {
            return this.isNullable;
        }
        
        /// <summary>
        /// Set value of 'name' member
        /// </summary>
        public virtual ColMetadata setName(string name)
        {
            SchemaException.ensure(name != null);
            return new ColMetadata(name, this.typeName, this.isNullable);
        }
        
        /// <summary>
        /// Set value of 'typeName' member
        /// </summary>
        public virtual ColMetadata setTypeName(string typeName)
        {
            SchemaException.ensure(typeName != null);
            return new ColMetadata(this.name, typeName, this.isNullable);
        }
        
        /// <summary>
        /// Set value of 'isNullable' member
        /// </summary>
        public virtual ColMetadata setIsNullable(bool isNullable)
        {
            SchemaException.ensure(true);
            return new ColMetadata(this.name, this.typeName, isNullable);
        }
        
        public override bool Equals(object obj)
        {
            // Returns false for null or for any other type, so it never throws on foreign objects.
            return ((obj is ColMetadata) && this.eq(((ColMetadata)(obj))));
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        public virtual bool eq(ColMetadata obj)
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
                    // All three fields must match. Names and type names compare as exact strings,
                    // so 'INTEGER' and 'integer' are different.
                    return ((ColMetadata.eqName(this, obj) && (ColMetadata.eqTypeName(this, obj) && ColMetadata.eqIsNullable(this, obj))));
                }
            }
        }
        
        /// <summary>
        /// Equality method
        /// </summary>
        private static bool eqName(ColMetadata o1, ColMetadata o2)
        {
            string v1 = o1.getName();
            string v2 = o2.getName();
            // The null branches cannot trigger for instances built through create or the setters,
            // but they keep eq total.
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
        /// Equality method
        /// </summary>
        private static bool eqTypeName(ColMetadata o1, ColMetadata o2)
        {
            string v1 = o1.getTypeName();
            string v2 = o2.getTypeName();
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
        /// Equality method
        /// </summary>
        private static bool eqIsNullable(ColMetadata o1, ColMetadata o2)
        {
            bool v1 = o1.getIsNullable();
            bool v2 = o2.getIsNullable();
            return (v1 == v2);
        }
        
        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("typeName=");
            sb.append(this.getTypeName());
            sb.append(", ");
            sb.append("isNullable=");
            sb.append(this.getIsNullable());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Hash code
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is computed lazily once, and the result is never 0. A computed 0 is
            // replaced by TYPE_HASH, so the cache check cannot loop on recomputation.
            if ((this.hash == 0))
            {
                int h1 = TYPE_HASH;
                h1 = (h1 ^ (StringImpl.hashCode(this.name) + -605825061));
                h1 = (h1 ^ (StringImpl.hashCode(this.typeName) + 2119075381));
                // The two constants are bitwise complements, so the nullable flag flips every bit
                // of its share of the hash.
                h1 = (h1 ^ (!this.isNullable ? 498726916 : -498726917));
                this.hash = ((h1 == 0) ? TYPE_HASH : h1);
            }
            return this.hash;
        }
    }
}
