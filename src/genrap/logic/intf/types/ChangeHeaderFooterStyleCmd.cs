/*
 * Holds an immutable command that pairs a user id with a header/footer style, so that a change to
 * that style can be passed around and compared as a value. Instances come only from create, which
 * rejects null arguments through SchemaException.ensure. Each setter returns a fresh instance with
 * one field replaced and leaves the receiver as it was. eq, Equals and GetHashCode all compare or
 * combine the same two fields. The hash is computed lazily and then cached in the instance.
 */
namespace genrap.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeHeaderFooterStyleCmd : ImmObject
    {
        /// <summary>
        /// Builds a new command from the given id and this instance's style. A null id fails ensure
        /// before any object is built.
        /// </summary>
        public virtual ChangeHeaderFooterStyleCmd setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new ChangeHeaderFooterStyleCmd(userId, this.style);
        }
        
        public virtual ChangeHeaderFooterStyleCmd setStyle(HeaderFooterStyle style)
        {
            SchemaException.ensure(style != null);
            return new ChangeHeaderFooterStyleCmd(this.userId, style);
        }
        
        public virtual string getUserId()
        {
            return this.userId;
        }

        
        public virtual HeaderFooterStyle getStyle()
        {
            return this.style;
        }

        
        /// <summary>
        /// A null argument gives false, and the same reference gives true without reading any
        /// fields. Otherwise both user ids and both styles must match. The style comparison is
        /// skipped once the ids differ.
        /// </summary>
        public virtual bool eq(ChangeHeaderFooterStyleCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && 
                    eqStyle(this, obj);
        }
        
        /// <summary>
        /// Any object that is a ChangeHeaderFooterStyleCmd, subclass instances included, goes on to
        /// eq. Null and every other type are unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is ChangeHeaderFooterStyleCmd && 
                    eq((ChangeHeaderFooterStyleCmd)obj);
        }
        
        /// <summary>
        /// Produces text of the form {userId=..., style=...}, with the style written through its
        /// own text form.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("userId=");
            result.append(this.getUserId());
            result.append(", ");
            result.append("style=");
            result.append(this.getStyle());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// Does no checking of its own. Every caller in this class passes either an argument
        /// already checked by ensure or a field taken from an existing instance, so both fields
        /// stay non-null. A hash of 0 marks the cache as empty.
        /// </summary>
        private ChangeHeaderFooterStyleCmd(string userId, 
                                HeaderFooterStyle style)
        {
            this.hash = 0;
            this.userId = userId;
            this.style = style;
        }
        
        public static ChangeHeaderFooterStyleCmd create(string userId, 
                                           HeaderFooterStyle style)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(style != null);
            return new ChangeHeaderFooterStyleCmd(userId, style);
        }

        
        private static bool eqUserId(ChangeHeaderFooterStyleCmd o1, 
                                                          ChangeHeaderFooterStyleCmd o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // Two null ids count as equal, and a null on only one side counts as unequal.
            return v1 != null ? 
                        v2 != null && StringImpl.equals(v1, v2) : 
                        v2 == null;
        }

        
        private static bool eqStyle(ChangeHeaderFooterStyleCmd o1, 
                                                         ChangeHeaderFooterStyleCmd o2)
        {
            HeaderFooterStyle v1 = o1.getStyle();
            HeaderFooterStyle v2 = o2.getStyle();
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        public override int GetHashCode()
        {
            // On first use, each field's hash plus its own fixed offset is XORed into TYPE_HASH.
            // style is dereferenced without a null test, which relies on the non-null invariant
            // kept by create and the setters.
            if (this.hash == 0)
            {
                int r = TYPE_HASH;
                r ^= StringImpl.hashCode(this.userId) + 2134472598;
                r ^= this.style.GetHashCode() + -1595512223;
                // An exact 0 result is replaced by TYPE_HASH, so the cached value is never 0 and
                // is not recomputed on every call.
                this.hash = r != 0 ? r : TYPE_HASH;
            }
            return this.hash;
        }

        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // This is declared to throw CloneNotSupportedException. ObjectImpl.clone runs before
            // the shallow copy, so an exception from it stops the copy. The copy carries the
            // cached hash, which is still correct because the fields are copied unchanged.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -861048735;
        private int hash;
        private readonly string userId;
        private readonly HeaderFooterStyle style;
    }
}
