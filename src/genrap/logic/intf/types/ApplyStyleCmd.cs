/*
 * Holds a user id and an ELStyle as an immutable value. The private constructor is called only
 * from create and the two setters, and each of them first checks its argument with
 * SchemaException.ensure, so both fields are non-null. A setter returns a new instance and leaves
 * the current one unchanged. Equality compares userId by string content and style through
 * ELStyle.eq. The hash is computed on first use and cached in the only mutable field.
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
    /// Immutable command that applies a style for a user; setters return new copies.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ApplyStyleCmd : ImmObject
    {
        /// <summary>
        /// Seed of the hash. It is also stored in place of a mixed result of 0, because 0 in hash
        /// means "not computed yet".
        /// </summary>
        private const int TYPE_HASH = -1353774281;
        private int hash;
        private readonly String userId;
        private readonly ELStyle style;
        private ApplyStyleCmd(String userId, ELStyle style)
        {
            this.hash = 0;
            this.userId = userId;
            this.style = style;
        }
        /// <summary>
        /// Both arguments are checked before construction, so no instance with a null field is ever
        /// built through this factory.
        /// </summary>
        public static ApplyStyleCmd create(String userId, ELStyle style)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            {
                SchemaException.ensure(style != null);
            }
            ;
            return new ApplyStyleCmd(userId, style);
        }
        public virtual String getUserId()
        {
            return userId;
        }
        public virtual ELStyle getStyle()
        {
            return style;
        }
        /// <summary>
        /// Keeps the current style. The new instance starts with hash 0 and computes its own hash
        /// later.
        /// </summary>
        public virtual ApplyStyleCmd setUserId(String userId)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            return new ApplyStyleCmd(userId, style);
        }
        public virtual ApplyStyleCmd setStyle(ELStyle style)
        {
            {
                SchemaException.ensure(style != null);
            }
            ;
            return new ApplyStyleCmd(userId, style);
        }
        public override bool Equals(Object obj)
        {
            return obj is ApplyStyleCmd && this.eq((ApplyStyleCmd)obj);
        }
        /// <summary>
        /// A same-reference call returns true at once. Otherwise userId is compared first, so a
        /// different user skips the style comparison.
        /// </summary>
        public virtual bool eq(ApplyStyleCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && eqStyle(this, obj);
        }
        private static bool eqUserId(ApplyStyleCmd o1, ApplyStyleCmd o2)
        {
            String v1 = o1.getUserId();
            String v2 = o2.getUserId();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqStyle(ApplyStyleCmd o1, ApplyStyleCmd o2)
        {
            ELStyle v1 = o1.getStyle();
            ELStyle v2 = o2.getStyle();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // Builds text such as {userId=u1, style=...}, where the style part comes from the
            // style's own ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("style=");
            v.append((Object)this.getStyle());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // On the first call, each field's hash plus its own constant is XORed into TYPE_HASH,
            // and the result is cached. If two threads make the first call together, both compute
            // the same value from the unchanging fields.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.userId) + -1750528803;
                v ^= this.style.GetHashCode() + 1327206458;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The copy is shallow. It shares userId and style and keeps the cached hash, which
            // stays valid because those fields never change.
            return base.MemberwiseClone();
        }
    }
}
