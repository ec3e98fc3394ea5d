/*
 * Wraps a user id and a MarginModify in an immutable command. The private constructor is called
 * only from create, setUserId and setMargin, and each passes its argument through
 * SchemaException.ensure first, so neither field is ever null. A setter returns a new command
 * rather than changing this one. Equality uses string content for userId and MarginModify.eq for
 * margin. The hash is built lazily from the same fields and then kept.
 */
namespace genrap.logic.intf.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable command that changes the document margins for a user; setters return new copies.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeMarginCmd : ImmObject
    {
        /// <summary>
        /// Seed of the cached hash. It is substituted when mixing gives 0, because 0 is reserved as
        /// the "not computed" mark.
        /// </summary>
        private const int TYPE_HASH = 1990878908;
        private int hash;
        private readonly String userId;
        private readonly MarginModify margin;
        private ChangeMarginCmd(String userId, MarginModify margin)
        {
            this.hash = 0;
            this.userId = userId;
            this.margin = margin;
        }
        /// <summary>
        /// Validation happens before construction, so callers get a command only when both userId
        /// and margin are non-null.
        /// </summary>
        public static ChangeMarginCmd create(String userId, MarginModify margin)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            {
                SchemaException.ensure(margin != null);
            }
            ;
            return new ChangeMarginCmd(userId, margin);
        }
        public virtual String getUserId()
        {
            return userId;
        }
        public virtual MarginModify getMargin()
        {
            return margin;
        }
        /// <summary>
        /// Keeps the existing margin. The returned command recomputes its own hash when first
        /// asked.
        /// </summary>
        public virtual ChangeMarginCmd setUserId(String userId)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            return new ChangeMarginCmd(userId, margin);
        }
        public virtual ChangeMarginCmd setMargin(MarginModify margin)
        {
            {
                SchemaException.ensure(margin != null);
            }
            ;
            return new ChangeMarginCmd(userId, margin);
        }
        public override bool Equals(Object obj)
        {
            return obj is ChangeMarginCmd && this.eq((ChangeMarginCmd)obj);
        }
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise userId is compared
        /// first, and margin only when the ids are equal.
        /// </summary>
        public virtual bool eq(ChangeMarginCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && eqMargin(this, obj);
        }
        private static bool eqUserId(ChangeMarginCmd o1, ChangeMarginCmd o2)
        {
            String v1 = o1.getUserId();
            String v2 = o2.getUserId();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqMargin(ChangeMarginCmd o1, ChangeMarginCmd o2)
        {
            MarginModify v1 = o1.getMargin();
            MarginModify v2 = o2.getMargin();
            // The margins are compared through MarginModify.eq, not by reference.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // Renders as {userId=u1, margin=...}, where the margin text is MarginModify's own
            // ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("margin=");
            v.append((Object)this.getMargin());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // The hash is computed on the first call and cached in hash. A later call returns the
            // cached value without touching the fields again. A mixed result of 0 is stored as
            // TYPE_HASH so that the cache is not mistaken for empty.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.userId) + -421682760;
                v ^= this.margin.GetHashCode() + -666961632;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The copy is shallow and keeps the cached hash, which still matches because userId
            // and margin are shared and never change.
            return base.MemberwiseClone();
        }
    }
}
