/*
 * Holds an immutable description of a rendered document: its page list, its dimensions, a page
 * count and a first-page number. create and the set methods reject null pages or dim but accept
 * any int for the two counters. Each set method builds a new object that copies the other three
 * fields. Equality compares all four fields in order, and the cached hash mixes the same four,
 * keeping Equals and GetHashCode consistent.
 */
namespace genrap.renderschema
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RenderDoc : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -451380318;
        /// <summary>
        /// Lazily filled by GetHashCode; 0 marks an empty cache. It is the only field that changes
        /// after construction.
        /// </summary>
        private int hash;
        private readonly RenderDocPages pages;
        private readonly RenderDocDim dim;
        /// <summary>
        /// Stored as given; nothing here ties it to pages.size(), so the two can differ.
        /// </summary>
        private readonly int pagesCount;
        private readonly int firstPage;
        private RenderDoc(RenderDocPages pages, RenderDocDim dim, int pagesCount, int firstPage)
        {
            this.hash = 0;
            this.pages = pages;
            this.dim = dim;
            this.pagesCount = pagesCount;
            this.firstPage = firstPage;
        }

        public static RenderDoc create(RenderDocPages pages, RenderDocDim dim, int pagesCount, int firstPage)
        {
            schema.runtime.err.SchemaException.ensure(pages != null);
            schema.runtime.err.SchemaException.ensure(dim != null);
            // The int arguments pass an always-true check, so negative or zero values for
            // pagesCount and firstPage are accepted.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDoc(pages, dim, pagesCount, firstPage);
        }

        public virtual RenderDocPages getPages()
        {
            return this.pages;
        }

        public virtual RenderDocDim getDim()
        {
            return this.dim;
        }

        public virtual int getPagesCount()
        {
            return this.pagesCount;
        }

        public virtual int getFirstPage()
        {
            return this.firstPage;
        }

        public virtual RenderDoc setPages(RenderDocPages pages)
        {
            schema.runtime.err.SchemaException.ensure(pages != null);
            return new RenderDoc(pages, this.dim, this.pagesCount, this.firstPage);
        }

        public virtual RenderDoc setDim(RenderDocDim dim)
        {
            schema.runtime.err.SchemaException.ensure(dim != null);
            return new RenderDoc(this.pages, dim, this.pagesCount, this.firstPage);
        }

        /// <summary>
        /// Returns a new document sharing the same pages and dim references; only the count
        /// differs.
        /// </summary>
        public virtual RenderDoc setPagesCount(int pagesCount)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDoc(this.pages, this.dim, pagesCount, this.firstPage);
        }

        public virtual RenderDoc setFirstPage(int firstPage)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new RenderDoc(this.pages, this.dim, this.pagesCount, firstPage);
        }

        public override bool Equals(object obj)
        {
            return obj is RenderDoc && this.eq((RenderDoc)obj);
        }

        public virtual bool eq(RenderDoc obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Comparison runs pages, dim, pagesCount, then firstPage and stops at the first
            // mismatch; identical references return true without comparing fields.
            return this == obj || RenderDoc.eqPages(this, obj) && RenderDoc.eqDim(this, obj) && RenderDoc.eqPagesCount(this, obj) && RenderDoc.eqFirstPage(this, obj);
        }

        private static bool eqPages(RenderDoc o1, RenderDoc o2)
        {
            RenderDocPages renderDocPages = o1.getPages();
            RenderDocPages renderDocPages2 = o2.getPages();
            // Null-tolerant comparison that defers to RenderDocPages.eq when both lists are
            // present.
            return (renderDocPages == null) ? (renderDocPages2 == null) : (renderDocPages2 != null && renderDocPages.eq(renderDocPages2));
        }

        private static bool eqDim(RenderDoc o1, RenderDoc o2)
        {
            RenderDocDim renderDocDim = o1.getDim();
            RenderDocDim renderDocDim2 = o2.getDim();
            return (renderDocDim == null) ? (renderDocDim2 == null) : (renderDocDim2 != null && renderDocDim.eq(renderDocDim2));
        }

        private static bool eqPagesCount(RenderDoc o1, RenderDoc o2)
        {
            int n = o1.getPagesCount();
            int n2 = o2.getPagesCount();
            return n == n2;
        }

        private static bool eqFirstPage(RenderDoc o1, RenderDoc o2)
        {
            int n = o1.getFirstPage();
            int n2 = o2.getFirstPage();
            return n == n2;
        }

        public override string ToString()
        {
            // Produces text such as {pages=[...], dim=..., pagesCount=3, firstPage=1}, using each
            // part's own ToString.
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("pages=");
            stringBuffer.append(this.getPages());
            stringBuffer.append(", ");
            stringBuffer.append("dim=");
            stringBuffer.append(this.getDim());
            stringBuffer.append(", ");
            stringBuffer.append("pagesCount=");
            stringBuffer.append(this.getPagesCount());
            stringBuffer.append(", ");
            stringBuffer.append("firstPage=");
            stringBuffer.append(this.getFirstPage());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = -451380318;
                num ^= this.pages.GetHashCode() + -1598866316;
                num ^= this.dim.GetHashCode() + 1227373880;
                // The ints enter the mix directly, so a pagesCount of 3 contributes 3 + 63491323
                // to the XOR.
                num ^= this.pagesCount + 63491323;
                num ^= this.firstPage + 896615951;
                // A result of 0 could not be told apart from the empty cache and would be
                // recomputed on every call, so it is replaced by TYPE_HASH.
                this.hash = ((num != 0) ? num : -451380318);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy made by base.MemberwiseClone, so pages and dim are shared
            // with the original and the cached hash is copied too.
            return base.MemberwiseClone();
        }
    }
}
