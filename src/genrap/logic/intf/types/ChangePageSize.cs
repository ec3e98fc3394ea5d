/*
 * Wraps a user id and a page dimension as an immutable command describing a page-size change.
 * create checks both values for null and then calls a private constructor that stores them as they
 * are. setUserId and setPageDim produce modified copies instead of altering the instance. eq
 * drives Equals, and GetHashCode combines the same two fields into a value that is cached after
 * the first request.
 */
namespace genrap.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using global::genrap.reportschema.document;
    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangePageSize : ImmObject
    {
        /// <summary>
        /// Keeps this instance's page dimension and replaces only the id. A null id is rejected
        /// through ensure.
        /// </summary>
        public virtual ChangePageSize setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new ChangePageSize(userId, this.pageDim);
        }
        
        /// <summary>
        /// Produces a copy with the new dimension and the existing id. A null dimension fails
        /// ensure first.
        /// </summary>
        public virtual ChangePageSize setPageDim(PageDim pageDim)
        {
            SchemaException.ensure(pageDim != null);
            return new ChangePageSize(this.userId, pageDim);
        }
        
        public virtual string getUserId()
        {
            return this.userId;
        }

        
        public virtual PageDim getPageDim()
        {
            return this.pageDim;
        }

        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the user id is
        /// compared first and the page dimension only if the ids match.
        /// </summary>
        public virtual bool eq(ChangePageSize obj)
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
                    eqPageDim(this, obj);
        }
        
        /// <summary>
        /// The type test runs before the cast, so a foreign type or null returns false instead of
        /// throwing.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is ChangePageSize && 
                    eq((ChangePageSize)obj);
        }
        
        /// <summary>
        /// Produces text shaped like {userId=..., pageDim=...}.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("userId=");
            result.append(this.getUserId());
            result.append(", ");
            result.append("pageDim=");
            result.append(this.getPageDim());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// The hash starts at 0, which GetHashCode reads as "not computed". No validation happens
        /// here, because create and the setters do it before calling.
        /// </summary>
        private ChangePageSize(string userId, 
                                PageDim pageDim)
        {
            this.hash = 0;
            this.userId = userId;
            this.pageDim = pageDim;
        }
        
        public static ChangePageSize create(string userId, 
                                           PageDim pageDim)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(pageDim != null);
            return new ChangePageSize(userId, pageDim);
        }

        
        private static bool eqUserId(ChangePageSize o1, 
                                                      ChangePageSize o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            return v1 != null ? 
                        v2 != null && StringImpl.equals(v1, v2) : 
                        v2 == null;
        }

        
        private static bool eqPageDim(ChangePageSize o1, 
                                                       ChangePageSize o2)
        {
            PageDim v1 = o1.getPageDim();
            PageDim v2 = o2.getPageDim();
            // A null dimension equals only another null. A non-null one defers to PageDim.eq.
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        public override int GetHashCode()
        {
            // Calls after the first one reuse the stored value. pageDim is dereferenced directly,
            // which depends on create and setPageDim never letting it be null.
            if (this.hash == 0)
            {
                int r = TYPE_HASH;
                r ^= StringImpl.hashCode(this.userId) + 2134472598;
                r ^= this.pageDim.GetHashCode() + 1087720489;
                // A zero result is stored as TYPE_HASH instead, because zero would otherwise
                // trigger a recomputation on every call.
                this.hash = r != 0 ? r : TYPE_HASH;
            }
            return this.hash;
        }

        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // ObjectImpl.clone is invoked before the shallow copy is taken. The copy shares the
            // same id string and PageDim reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -428119264;
        private int hash;
        private readonly string userId;
        private readonly PageDim pageDim;
    }
}
