/*
 * Immutable record of a schema type made of three required parts: a type variant, its attributes
 * and its primary keys. create and each setX method check the supplied part with
 * SchemaException.ensure and build a new instance that carries the other two parts over, so no
 * instance built through them holds a null part. Equality compares the parts one by one through
 * their eq methods, and the hash combines their hashes and is cached after first use.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDType : ImmObject
    {
        private const int TYPE_HASH = -1062413437;
        /// <summary>
        /// Cached hash; 0 means not yet computed, see GetHashCode.
        /// </summary>
        private int hash;

        private readonly XSDTypeVariant type;

        private readonly XSDAttributes attributes;

        private readonly XSDKeys primaryKeys;

        /// <summary>
        /// Private so that construction goes through create or a setter, which perform the null
        /// checks.
        /// </summary>
        private XSDType(XSDTypeVariant type, XSDAttributes attributes, XSDKeys primaryKeys) 
        {
            this.hash = 0;
            this.type = type;
            this.attributes = attributes;
            this.primaryKeys = primaryKeys;
        }

        public static XSDType create(XSDTypeVariant type, XSDAttributes attributes, XSDKeys primaryKeys)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.err.SchemaException.ensure(attributes != null);
            schema.runtime.err.SchemaException.ensure(primaryKeys != null);
            return new XSDType(type, attributes, primaryKeys);
        }

        public virtual XSDTypeVariant getType()
        {
            return type;
        }

        public virtual XSDAttributes getAttributes()
        {
            return attributes;
        }

        public virtual XSDKeys getPrimaryKeys()
        {
            return primaryKeys;
        }

        /// <summary>
        /// Returns a copy with only the variant replaced; the receiver is unchanged and callers
        /// must use the returned value.
        /// </summary>
        public virtual XSDType setType(XSDTypeVariant type)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new XSDType(type, attributes, primaryKeys);
        }

        public virtual XSDType setAttributes(XSDAttributes attributes)
        {
            schema.runtime.err.SchemaException.ensure(attributes != null);
            return new XSDType(type, attributes, primaryKeys);
        }

        public virtual XSDType setPrimaryKeys(XSDKeys primaryKeys)
        {
            schema.runtime.err.SchemaException.ensure(primaryKeys != null);
            return new XSDType(type, attributes, primaryKeys);
        }
    
        public override bool Equals( System.Object obj)
        {
            return obj is XSDType && eq((XSDType) obj);
        }

        /// <summary>
        /// Reference equality short-cuts the three part comparisons; &amp;&amp; stops at the first
        /// part that differs, so later parts are not compared.
        /// </summary>
        public virtual bool eq(XSDType obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqType(this, obj) && eqAttributes(this, obj) && eqPrimaryKeys(this, obj);
        }

        /// <summary>
        /// Null matches only null; otherwise defers to XSDTypeVariant.eq, which compares both tag
        /// and payload.
        /// </summary>
        private static bool eqType(XSDType o1, XSDType o2)
        {
            XSDTypeVariant f1 = o1.getType();
            XSDTypeVariant f2 = o2.getType();
            if (f1 == null)
                return f2 == null;
            return f2 != null && f1.eq(f2);
        }

        private static bool eqAttributes(XSDType o1, XSDType o2)
        {
            XSDAttributes f1 = o1.getAttributes();
            XSDAttributes f2 = o2.getAttributes();
            if (f1 == null)
                return f2 == null;
            return f2 != null && f1.eq(f2);
        }

        private static bool eqPrimaryKeys(XSDType o1, XSDType o2)
        {
            XSDKeys f1 = o1.getPrimaryKeys();
            XSDKeys f2 = o2.getPrimaryKeys();
            if (f1 == null)
                return f2 == null;
            return f2 != null && f1.eq(f2);
        }

        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("type=");
            buf.append((object) getType());
            buf.append(", ");
            buf.append("attributes=");
            buf.append((object) getAttributes());
            buf.append(", ");
            buf.append("primaryKeys=");
            buf.append((object) getPrimaryKeys());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from the type constant and XORs in each part's hash plus a fixed per-part
                // offset, so an identical hash value in different parts contributes differently.
                int code = TYPE_HASH;
                code = code ^ (this.type.GetHashCode() + -605623158);
                code = code ^ (this.attributes.GetHashCode() + -1688810841);
                code = code ^ (this.primaryKeys.GetHashCode() + -1371478074);
                // A result of 0 is replaced by TYPE_HASH so that 0 keeps meaning not computed;
                // otherwise a type whose parts combined to 0 would be rehashed on every call. The
                // parts are readonly, so the cached value stays valid.
                this.hash = code != 0 ? code : TYPE_HASH;
            }
            return this.hash;
        }

		/// <summary>
		/// Shallow copy: the clone shares the three parts and also inherits the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
