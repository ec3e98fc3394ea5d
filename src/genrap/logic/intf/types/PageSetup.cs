/*
 * Immutable record of four required page settings: page size, margin, header/footer style and
 * special header presence. create is the only public way to build one and checks every argument
 * with SchemaException.ensure. Each set method checks its one new value the same way and returns a
 * fresh instance that keeps the other three fields, leaving the receiver unchanged. Equals and eq
 * compare field by field through each field type's own eq, and GetHashCode caches an XOR mix of
 * the four field hashes.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.logic.intf.types
{
    /** 
     *  Raporty - Page setup to be used after RangeBeforeSetup
     * 
     **/
    public class PageSetup : ImmObject
    {
        /// <summary>
        /// Stores its arguments without checks; only create and the set methods call it, and they
        /// validate first, so every instance has four non-null fields.
        /// </summary>
        private PageSetup(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margin, HeaderFooterStyle hfStyle, SpecialHeadersPresence specialHFPresence)
        {
            this.pageSize = pageSize;
            this.margin = margin;
            this.hfStyle = hfStyle;
            this.specialHFPresence = specialHFPresence;
        }

        public static PageSetup create(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margin, HeaderFooterStyle hfStyle, SpecialHeadersPresence specialHFPresence)
        {
            SchemaException.ensure(pageSize != null);
            SchemaException.ensure(margin != null);
            SchemaException.ensure(hfStyle != null);
            SchemaException.ensure(specialHFPresence != null);
            return new PageSetup(pageSize, margin, hfStyle, specialHFPresence);
        }

        public virtual genrap.reportschema.document.PageDim getPageSize()
        {
            return pageSize;
        }

        public virtual genrap.reportschema.document.RSMargin getMargin()
        {
            return margin;
        }

        public virtual HeaderFooterStyle getHfStyle()
        {
            return hfStyle;
        }

        public virtual SpecialHeadersPresence getSpecialHFPresence()
        {
            return specialHFPresence;
        }

        /// <summary>
        /// Copy-on-write: s2 = s1.setPageSize(p) leaves s1 holding its old size, while s2 gets p
        /// and the same margin, style and presence references as s1.
        /// </summary>
        public virtual PageSetup setPageSize(genrap.reportschema.document.PageDim pageSize)
        {
            SchemaException.ensure(pageSize != null);
            return new PageSetup(pageSize, margin, hfStyle, specialHFPresence);
        }

        public virtual PageSetup setMargin(genrap.reportschema.document.RSMargin margin)
        {
            SchemaException.ensure(margin != null);
            return new PageSetup(pageSize, margin, hfStyle, specialHFPresence);
        }

        public virtual PageSetup setHfStyle(HeaderFooterStyle hfStyle)
        {
            SchemaException.ensure(hfStyle != null);
            return new PageSetup(pageSize, margin, hfStyle, specialHFPresence);
        }

        public virtual PageSetup setSpecialHFPresence(SpecialHeadersPresence specialHFPresence)
        {
            SchemaException.ensure(specialHFPresence != null);
            return new PageSetup(pageSize, margin, hfStyle, specialHFPresence);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is PageSetup && eq((PageSetup)obj);
        }

        /// <summary>
        /// Reference equality short-circuits before the field comparisons, which run in declaration
        /// order and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(PageSetup obj)
        {
            if (obj == null)
                return false;
            if ((Object)this == (Object)obj)
                return true;
            return eqPageSize(this, obj) && eqMargin(this, obj) && eqHfStyle(this, obj) && eqSpecialHFPresence(this, obj);
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls are equal, one null is unequal, otherwise the
        /// field's eq decides; the same pattern repeats for the other three fields.
        /// </summary>
        static private bool eqPageSize(PageSetup o1, PageSetup o2)
        {
            genrap.reportschema.document.PageDim _obj1 = o1.getPageSize();
            genrap.reportschema.document.PageDim _obj2 = o2.getPageSize();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqMargin(PageSetup o1, PageSetup o2)
        {
            genrap.reportschema.document.RSMargin _obj1 = o1.getMargin();
            genrap.reportschema.document.RSMargin _obj2 = o2.getMargin();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqHfStyle(PageSetup o1, PageSetup o2)
        {
            HeaderFooterStyle _obj1 = o1.getHfStyle();
            HeaderFooterStyle _obj2 = o2.getHfStyle();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqSpecialHFPresence(PageSetup o1, PageSetup o2)
        {
            SpecialHeadersPresence _obj1 = o1.getSpecialHFPresence();
            SpecialHeadersPresence _obj2 = o2.getSpecialHFPresence();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        /** {@inheritDoc} */
        public override String ToString()
        {
            // Produces {pageSize=..., margin=..., hfStyle=..., specialHFPresence=...} using each
            // field's own string form.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("pageSize=");
            sb.append((Object)getPageSize());
            sb.append(", ");
            sb.append("margin=");
            sb.append((Object)getMargin());
            sb.append(", ");
            sb.append("hfStyle=");
            sb.append((Object)getHfStyle());
            sb.append(", ");
            sb.append("specialHFPresence=");
            sb.append((Object)getSpecialHFPresence());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Seed for the hash mix, and also the value stored when the mix comes out zero.
        /// </summary>
        private const int TYPE_HASH = -1418639090;
        /// <summary>
        /// Cache for GetHashCode where zero means not yet computed; it stays valid for the object's
        /// lifetime because every field is readonly.
        /// </summary>
        private int hash = 0;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // Fields are dereferenced without null checks, relying on create and the setters
                // having rejected nulls. Each field adds its own constant before the XOR, so two
                // fields with equal hashes do not cancel each other out.
                result ^= pageSize.GetHashCode() + -639955840;
                result ^= margin.GetHashCode() + 1889193726;
                result ^= hfStyle.GetHashCode() + -1592168445;
                result ^= specialHFPresence.GetHashCode() + 133979714;
                // A zero result is replaced by TYPE_HASH so that the cache gets filled and the mix
                // is not redone on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /** {@inheritDoc} */
        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this before base.MemberwiseClone returns a shallow copy,
            // which also carries over the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Fields marked required are never null after create or a setter.
        /// </summary>
        private readonly genrap.reportschema.document.PageDim pageSize/*#,required*/;

        private readonly genrap.reportschema.document.RSMargin margin/*#,required*/;

        private readonly HeaderFooterStyle hfStyle/*#,required*/;

        private readonly SpecialHeadersPresence specialHFPresence/*#,required*/;
    }

}
