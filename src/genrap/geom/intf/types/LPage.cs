/*
 * Describes one laid-out page as an immutable record made of a required content region and an
 * optional header and footer, each a geom_doc.ContentRgn. create and setContent refuse a null
 * content region, while setHeader and setFooter accept null to leave that part out. Each setter
 * returns a new LPage with one field replaced. Equality compares the three regions with their eq
 * method and treats two nulls as equal, and the hash is computed once and cached.
 */
namespace genrap.geom.intf.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using Decimal = System.Decimal;
    using Object = System.Object;
    using String = System.String;

    public class LPage : ImmObject {

        private const int TYPE_HASH = 72667387;
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash = 0;

        readonly genrap.geom.geom_doc.ContentRgn content;
        readonly genrap.geom.geom_doc.ContentRgn header;
        readonly genrap.geom.geom_doc.ContentRgn footer;

        /// <summary>
        /// The constructor is private, so the content null check in create and setContent cannot be
        /// skipped, and GetHashCode depends on that check.
        /// </summary>
        private LPage(genrap.geom.geom_doc.ContentRgn content, genrap.geom.geom_doc.ContentRgn header, genrap.geom.geom_doc.ContentRgn footer) {
            this.content = content;
            this.header = header;
            this.footer = footer;
        }

        public static LPage create(genrap.geom.geom_doc.ContentRgn content, genrap.geom.geom_doc.ContentRgn headerOrNull, genrap.geom.geom_doc.ContentRgn footerOrNull) {
            SchemaException.ensure(content != null);
            return new LPage(content, headerOrNull, footerOrNull);
        }

        public virtual genrap.geom.geom_doc.ContentRgn getContent() {
            return content;
        }
        public virtual genrap.geom.geom_doc.ContentRgn tryGetHeader() {
            return header;
        }
        public virtual genrap.geom.geom_doc.ContentRgn tryGetFooter() {
            return footer;
        }

        public virtual LPage setContent(genrap.geom.geom_doc.ContentRgn content) {
            SchemaException.ensure(content != null);
            return new LPage(content, header, footer);
        }
        public virtual LPage setHeader(genrap.geom.geom_doc.ContentRgn headerOrNull) {
            return new LPage(content, headerOrNull, footer);
        }
        public virtual LPage setFooter(genrap.geom.geom_doc.ContentRgn footerOrNull) {
            return new LPage(content, header, footerOrNull);
        }

        public override bool Equals(object obj) {
            return obj is LPage && eq((LPage)obj);
        }

        public virtual bool eq(LPage obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Compares content, then header, then footer, and stops at the first region that
            // differs.
            return eqContent(this, obj) && eqHeader(this, obj) && eqFooter(this, obj);
        }

        static bool eqContent(LPage o1, LPage o2) {
            genrap.geom.geom_doc.ContentRgn f1 = o1.getContent();
            genrap.geom.geom_doc.ContentRgn f2 = o2.getContent();
            // Handles null on either side, matching the header and footer helpers, even though
            // create and setContent check content for null.
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        static bool eqHeader(LPage o1, LPage o2) {
            genrap.geom.geom_doc.ContentRgn f1 = o1.tryGetHeader();
            genrap.geom.geom_doc.ContentRgn f2 = o2.tryGetHeader();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        static bool eqFooter(LPage o1, LPage o2) {
            genrap.geom.geom_doc.ContentRgn f1 = o1.tryGetFooter();
            genrap.geom.geom_doc.ContentRgn f2 = o2.tryGetFooter();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("content=");
            sb.append((Object)getContent());
            sb.append(", ");
            sb.append("header=");
            sb.append((Object)tryGetHeader());
            sb.append(", ");
            sb.append("footer=");
            sb.append((Object)tryGetFooter());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // content is used without a null check and relies on the check in create and
                // setContent.
                h ^= content.GetHashCode() + -1452141271;
                // A missing header adds the bare constant, which equals the contribution of a
                // header whose own hash is 0; eq tells such pages apart.
                h ^= (header == null ? 1749232605 : header.GetHashCode() + 1749232605);
                h ^= (footer == null ? 1701641963 : footer.GetHashCode() + 1701641963);
                // Zero is replaced by TYPE_HASH so the lazy check above still works.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone () {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
