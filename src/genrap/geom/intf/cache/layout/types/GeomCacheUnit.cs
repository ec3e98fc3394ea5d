/*
 * Holds one immutable cache record that ties an RSLinePtr key to a page number, a
 * PageWithNextBreak and a page count. Instances come only from create or from the set methods, and
 * each set method builds a new object instead of changing the receiver. key and page must be
 * non-null, while pageNo and pagesCount take any int. Equality compares all four fields through
 * eq, and the hash combines the same four fields and is cached after its first use.
 */
using genrap.geom.intf.types;
using genrap.reportschema;
using schema.runtime.datatypes;


namespace genrap.geom.intf.cache.layout.types
{
    public class GeomCacheUnit : ImmObject
    {
        /// <summary>
        /// Cached hash value; 0 means it has not been computed yet, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash = 0;

        private readonly RSLinePtr key;

        private readonly int pageNo;

        private readonly PageWithNextBreak page;

        private readonly int pagesCount;

        /// <summary>
        /// Private, so every instance passes through create or a set method, where the null checks
        /// on key and page run.
        /// </summary>
        private GeomCacheUnit(RSLinePtr key, int pageNo, PageWithNextBreak page, int pagesCount)
        {
            this.key = key;
            this.pageNo = pageNo;
            this.page = page;
            this.pagesCount = pagesCount;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when key or page is null; pageNo and pagesCount
        /// accept any int, including zero and negative values.
        /// </summary>
        public static GeomCacheUnit create(RSLinePtr key, int pageNo, PageWithNextBreak page, int pagesCount)
        {
            schema.runtime.err.SchemaException.ensure(key != null);

            schema.runtime.err.SchemaException.ensure(true);

            schema.runtime.err.SchemaException.ensure(page != null);

            schema.runtime.err.SchemaException.ensure(true);

            return new GeomCacheUnit(key, pageNo, page, pagesCount);
        }

        public virtual RSLinePtr getKey()
        {
            return key;
        }

        public virtual int getPageNo()
        {
            return pageNo;
        }

        public virtual PageWithNextBreak getPage()
        {
            return page;
        }

        public virtual int getPagesCount()
        {
            return pagesCount;
        }

        /// <summary>
        /// Returns a new unit with only the key replaced; the receiver keeps its old key, and
        /// pageNo, page and pagesCount are carried over.
        /// </summary>
        public virtual GeomCacheUnit setKey(RSLinePtr key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new GeomCacheUnit(key, pageNo, page, pagesCount);
        }

        public virtual GeomCacheUnit setPageNo(int pageNo)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new GeomCacheUnit(key, pageNo, page, pagesCount);
        }

        public virtual GeomCacheUnit setPage(PageWithNextBreak page)
        {
            schema.runtime.err.SchemaException.ensure(page != null);
            return new GeomCacheUnit(key, pageNo, page, pagesCount);
        }

        public virtual GeomCacheUnit setPagesCount(int pagesCount)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new GeomCacheUnit(key, pageNo, page, pagesCount);
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is GeomCacheUnit) && (eq((GeomCacheUnit)obj))));
        }

        /// <summary>
        /// Returns false for null and true for the same reference before any field is read; the
        /// &amp;&amp; chain then checks key, pageNo, page and pagesCount in that order and stops at
        /// the first field that differs.
        /// </summary>
        public virtual bool eq(GeomCacheUnit obj)
        {
            if (obj == null)
                return false;

            if ((System.Object)this == (System.Object)obj)
                return true;

            return
                ((eqKey(this, obj)) &&
                 (eqPageNo(this, obj)) &&
                 (eqPage(this, obj)) &&
                 (eqPagesCount(this, obj)))
            ;
        }

        /// <summary>
        /// Two null keys count as equal and one null as unequal; otherwise RSLinePtr.eq decides.
        /// create and setKey keep key non-null, so for units built here only the last branch runs.
        /// </summary>
        private static bool eqKey(GeomCacheUnit o1, GeomCacheUnit o2)
        {
            RSLinePtr a1 = o1.getKey();
            RSLinePtr a2 = o2.getKey();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        private static bool eqPageNo(GeomCacheUnit o1, GeomCacheUnit o2)
        {
            int a1 = o1.getPageNo();
            int a2 = o2.getPageNo();

            return (a1 == a2);
        }

        private static bool eqPage(GeomCacheUnit o1, GeomCacheUnit o2)
        {
            PageWithNextBreak a1 = o1.getPage();
            PageWithNextBreak a2 = o2.getPage();

            return (((a1 == null) ? (a2 == null) : ((a2 == null) ? false : a1.eq(a2))));
        }

        private static bool eqPagesCount(GeomCacheUnit o1, GeomCacheUnit o2)
        {
            int a1 = o1.getPagesCount();
            int a2 = o2.getPagesCount();

            return (a1 == a2);
        }

        /// <summary>
        /// Produces text such as {key=..., pageNo=3, page=..., pagesCount=5}, with key and page
        /// printed through their own ToString.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(getKey());
            sb.Append(", ");
            sb.Append("pageNo=");
            sb.Append(getPageNo());
            sb.Append(", ");
            sb.Append("page=");
            sb.Append(getPage());
            sb.Append(", ");
            sb.Append("pagesCount=");
            sb.Append(getPagesCount());
            sb.Append("}");
            return sb.ToString();
        }

        private const int TYPE_HASH = 407847978;

        /// <summary>
        /// Computed once: each field's hash plus its own offset is XORed into TYPE_HASH, and the
        /// result is stored in hash. A result of 0 is replaced by TYPE_HASH, because 0 in the cache
        /// means not computed and would force a recompute on every call. key and page are used
        /// without null checks, relying on create and the setters keeping them non-null.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= key.GetHashCode() + 1227380495;
                h ^= pageNo + 1974750720;
                h ^= page.GetHashCode() + -605765665;
                h ^= pagesCount + 63491323;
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
