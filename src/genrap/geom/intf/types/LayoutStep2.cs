/*
 * Captures the state of a layout step as an immutable record: the PageLimits in force, the current
 * LBreak, the LPages built so far and a page number. create and the reference setters require
 * non-null values, while pageNr accepts any int, including negative ones. Each setter returns a
 * fresh LayoutStep2 with one field changed, so callers move the state forward by keeping each
 * returned object. Equality compares all four fields, and the hash is computed once and cached.
 */
namespace genrap.geom.intf.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using Decimal = System.Decimal;
    using Object = System.Object;
    using String = System.String;

    public class LayoutStep2 : ImmObject {

        private const int TYPE_HASH = -626591300;
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash = 0;

        readonly PageLimits limits;
        readonly LBreak currentBreak;
        readonly LPages pages;
        readonly int pageNr;

        /// <summary>
        /// Not public, so instances come only from create or the setters, which apply the null
        /// checks.
        /// </summary>
        LayoutStep2(PageLimits limits, LBreak currentBreak, LPages pages, int pageNr) {
            this.limits = limits;
            this.currentBreak = currentBreak;
            this.pages = pages;
            this.pageNr = pageNr;
        }

        public static LayoutStep2 create(PageLimits limits, LBreak currentBreak, LPages pages, int pageNr) {
            SchemaException.ensure(limits != null);
            SchemaException.ensure(currentBreak != null);
            SchemaException.ensure(pages != null);
            // pageNr has no constraint, and this check passes for any value.
            SchemaException.ensure(true);
            return new LayoutStep2(limits, currentBreak, pages, pageNr);
        }

        public virtual PageLimits getLimits() {
            return limits;
        }
        public virtual LBreak getCurrentBreak() {
            return currentBreak;
        }
        public virtual LPages getPages() {
            return pages;
        }
        public virtual int getPageNr() {
            return pageNr;
        }

        public virtual LayoutStep2 setLimits(PageLimits limits) {
            SchemaException.ensure(limits != null);
            return new LayoutStep2(limits, currentBreak, pages, pageNr);
        }
        public virtual LayoutStep2 setCurrentBreak(LBreak currentBreak) {
            SchemaException.ensure(currentBreak != null);
            return new LayoutStep2(limits, currentBreak, pages, pageNr);
        }
        public virtual LayoutStep2 setPages(LPages pages) {
            SchemaException.ensure(pages != null);
            return new LayoutStep2(limits, currentBreak, pages, pageNr);
        }
        public virtual LayoutStep2 setPageNr(int pageNr) {
            SchemaException.ensure(true);
            return new LayoutStep2(limits, currentBreak, pages, pageNr);
        }

        public override bool Equals(object obj) {
            return obj is LayoutStep2 && eq((LayoutStep2)obj);
        }

        public virtual bool eq(LayoutStep2 obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Compares the fields in declaration order and stops at the first mismatch; pageNr is
            // compared by value.
            return eqLimits(this, obj) && eqCurrentBreak(this, obj) && eqPages(this, obj) && eqPageNr(this, obj);
        }

        static bool eqLimits(LayoutStep2 o1, LayoutStep2 o2) {
            PageLimits f1 = o1.getLimits();
            PageLimits f2 = o2.getLimits();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        static bool eqCurrentBreak(LayoutStep2 o1, LayoutStep2 o2) {
            LBreak f1 = o1.getCurrentBreak();
            LBreak f2 = o2.getCurrentBreak();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        static bool eqPages(LayoutStep2 o1, LayoutStep2 o2) {
            LPages f1 = o1.getPages();
            LPages f2 = o2.getPages();
            // Page lists are compared through LPages.eq, which defers to ObjectArray equality.
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        static bool eqPageNr(LayoutStep2 o1, LayoutStep2 o2) {
            int f1 = o1.getPageNr();
            int f2 = o2.getPageNr();
            return f1 == f2;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("limits=");
            sb.append((Object)getLimits());
            sb.append(", ");
            sb.append("currentBreak=");
            sb.append((Object)getCurrentBreak());
            sb.append(", ");
            sb.append("pages=");
            sb.append((Object)getPages());
            sb.append(", ");
            sb.append("pageNr=");
            // pageNr is written as a number, so the text reads like {limits=..., currentBreak=end,
            // pages=[...], pageNr=3}.
            sb.append(getPageNr());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each field's hash plus its own constant is XORed in; the additions wrap on
                // overflow in C#'s default unchecked context.
                h ^= limits.GetHashCode() + 1867806056;
                h ^= currentBreak.GetHashCode() + -1285931946;
                h ^= pages.GetHashCode() + -1598866316;
                // pageNr is added directly, so page 0 contributes just the constant and page 1
                // contributes the constant plus one.
                h ^= (pageNr) + 1974750723;
                // A result of 0 is replaced by TYPE_HASH, because 0 in hash means not computed.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone before making the shallow copy. The copy keeps the cached hash,
        /// which stays valid because every other field is readonly.
        /// </summary>
        public new virtual Object MemberwiseClone () {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
