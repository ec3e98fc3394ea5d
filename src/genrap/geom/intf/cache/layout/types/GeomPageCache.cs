/*
 * Immutable pairing of a PageWithNextBreak with a GeomCache, both of which must be non-null on
 * creation and on every set call. The set methods return a new GeomPageCache with one part
 * replaced instead of changing the receiver. Equality and the cached hash both cover page and
 * cache, so two instances whose parts compare equal under eq are equal. ToString prints both parts
 * in braces.
 */
using genrap.geom.intf.types;
using schema.runtime.datatypes;


namespace genrap.geom.intf.cache.layout.types
{
    public class GeomPageCache : ImmObject
    {
        /// <summary>
        /// Cached hash value; 0 marks it as not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly PageWithNextBreak page;

        private readonly GeomCache cache;

        private GeomPageCache(PageWithNextBreak page, GeomCache cache)
        {
            this.page = page;
            this.cache = cache;
        }

        /// <summary>
        /// Fails through SchemaException.ensure if either argument is null, before any object is
        /// built.
        /// </summary>
        public static GeomPageCache create(PageWithNextBreak page, GeomCache cache)
        {
            schema.runtime.err.SchemaException.ensure(page != null);

            schema.runtime.err.SchemaException.ensure(cache != null);

            return new GeomPageCache(page, cache);
        }

        public virtual PageWithNextBreak getPage()
        {
            return page;
        }

        public virtual GeomCache getCache()
        {
            return cache;
        }

        public virtual GeomPageCache setPage(PageWithNextBreak page)
        {
            schema.runtime.err.SchemaException.ensure(page != null);
            return new GeomPageCache(page, cache);
        }

        public virtual GeomPageCache setCache(GeomCache cache)
        {
            schema.runtime.err.SchemaException.ensure(cache != null);
            return new GeomPageCache(page, cache);
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is GeomPageCache) && (eq((GeomPageCache)obj))));
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise page is compared before
        /// cache, and the check stops at the first mismatch.
        /// </summary>
        public virtual bool eq(GeomPageCache obj)
        {
            if (obj == null)
                return false;

            if ((System.Object)this == (System.Object)obj)
                return true;

            return
                ((eqPage(this, obj)) &&
                 (eqCache(this, obj)))
            ;
        }

        private static bool eqPage(GeomPageCache o1, GeomPageCache o2)
        {
            PageWithNextBreak a1 = o1.getPage();
            PageWithNextBreak a2 = o2.getPage();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        /// <summary>
        /// Null-tolerant comparison through GeomCache.eq; for objects built by this class the null
        /// branches are not reached, since create and setCache reject null.
        /// </summary>
        private static bool eqCache(GeomPageCache o1, GeomPageCache o2)
        {
            GeomCache a1 = o1.getCache();
            GeomCache a2 = o2.getCache();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("page=");
            sb.Append(getPage());
            sb.Append(", ");
            sb.Append("cache=");
            sb.Append(getCache());
            sb.Append("}");
            return sb.ToString();
        }

        private const int TYPE_HASH = 1818850871;

        /// <summary>
        /// On the first call XORs each field's hash plus a fixed offset into TYPE_HASH and caches
        /// the result; a zero result is swapped for TYPE_HASH so the cache never holds the
        /// not-computed marker.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= page.GetHashCode() + -605765665;
                h ^= cache.GetHashCode() + -1610875854;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
