/*
 * Immutable pair of an RSContent from the document namespace and an RSReportContPtr. create and
 * each setter require both parts to be non-null. RSContent is referred to by its fully qualified
 * name throughout. Setters return new objects, equality compares both parts with their eq methods,
 * and the hash is computed once and cached.
 */
using System;

using genrap.reportschema.document;

using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSContentStr : ImmObject {

        private const int TYPE_HASH  = 1134779417;
        private int hash;

        private readonly genrap.reportschema.document.RSContent content;
        private readonly RSReportContPtr ptr;

        private RSContentStr(genrap.reportschema.document.RSContent content, RSReportContPtr ptr) {
            hash = 0;
            this.content = content;
            this.ptr = ptr;
        }

        public static RSContentStr create(genrap.reportschema.document.RSContent content, RSReportContPtr ptr) {
            SchemaException.ensure(content != null);
            SchemaException.ensure(ptr != null);
            return new RSContentStr(content, ptr);
        }

        public virtual genrap.reportschema.document.RSContent getContent() {
            return content;
        }

        public virtual RSReportContPtr getPtr() {
            return ptr;
        }

        public virtual RSContentStr setContent(genrap.reportschema.document.RSContent content) {
            SchemaException.ensure(content != null);
            return new RSContentStr(content, ptr);
        }

        public virtual RSContentStr setPtr(RSReportContPtr ptr) {
            SchemaException.ensure(ptr != null);
            return new RSContentStr(content, ptr);
        }
        public override bool Equals(Object obj) {
            return (obj is RSContentStr && eq((RSContentStr)obj));
        }

        /// <summary>
        /// A reference to the same object returns true at once. Otherwise content is compared
        /// first, so the pointer comparison is skipped when the contents differ.
        /// </summary>
        public virtual bool eq(RSContentStr obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;

            return (eqContent(this, obj) && eqPtr(this, obj));
        }

        static bool eqContent(RSContentStr o1, RSContentStr o2) {
            genrap.reportschema.document.RSContent c1 = o1.getContent();
            genrap.reportschema.document.RSContent c2 = o2.getContent();

            return (c1 == null)? (c2 == null): (c2 != null && c1.eq(c2));
        }
        static bool eqPtr(RSContentStr o1, RSContentStr o2) {
            RSReportContPtr c1 = o1.getPtr();
            RSReportContPtr c2 = o2.getPtr();

            return (c1 == null)? (c2 == null): (c2 != null && c1.eq(c2));
        }
        /// <summary>
        /// Renders as {content=..., ptr=...}, using each part's ToString.
        /// </summary>
        public override String ToString() {
            String buf = "";
            buf += "{";
            buf += "content=" + getContent();
            buf += ", ";
            buf += "ptr=" + getPtr();
            buf += "}";
            return buf;
        }

        /// <summary>
        /// The content offset matches the one RSContentElemPtr uses for its content, while the ptr
        /// gets its own offset. A zero result maps to TYPE_HASH so the cache keeps 0 for not yet
        /// computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int code = TYPE_HASH;
                code ^= content.GetHashCode() + -1452141271;
                code ^= ptr.GetHashCode() + 1227385758;

                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
