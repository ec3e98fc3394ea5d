/*
 * Immutable pointer to one element of report content, made of a non-null RSReportContPtr and an
 * int position. It serves as the chart pointer in RSChartPlace and RSChartElemPlace. Instances
 * come from create, or from setContent and setPos, each of which returns a new object. Equality
 * compares the content pointer with eq and the position by value, and the hash is cached on first
 * use.
 */
using System;

using genrap.reportschema.document;

using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSContentElemPtr : ImmObject {

        private const int TYPE_HASH  = -650954041;
        private int hash;

        private readonly RSReportContPtr content;
        private readonly int pos;

        private RSContentElemPtr(RSReportContPtr content, int pos) {
            hash = 0;
            this.content = content;
            this.pos = pos;
        }

        /// <summary>
        /// Nothing here checks pos against the size of the content it points into.
        /// </summary>
        public static RSContentElemPtr create(RSReportContPtr content, int pos) {
            SchemaException.ensure(content != null);
            return new RSContentElemPtr(content, pos);
        }

        public virtual RSReportContPtr getContent() {
            return content;
        }

        public virtual int getPos() {
            return pos;
        }

        public virtual RSContentElemPtr setContent(RSReportContPtr content) {
            SchemaException.ensure(content != null);
            return new RSContentElemPtr(content, pos);
        }

        public virtual RSContentElemPtr setPos(int pos) {
            return new RSContentElemPtr(content, pos);
        }
        public override bool Equals(Object obj) {
            return (obj is RSContentElemPtr && eq((RSContentElemPtr)obj));
        }

        public virtual bool eq(RSContentElemPtr obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;

            return (eqContent(this, obj) && eqPos(this, obj));
        }

        static bool eqContent(RSContentElemPtr o1, RSContentElemPtr o2) {
            RSReportContPtr c1 = o1.getContent();
            RSReportContPtr c2 = o2.getContent();

            return (c1 == null)? (c2 == null): (c2 != null && c1.eq(c2));
        }
        static bool eqPos(RSContentElemPtr o1, RSContentElemPtr o2) {
            int f1 = o1.getPos();
            int f2 = o2.getPos();

            return ((f1 == f2)? true: false);
        }
        /// <summary>
        /// Renders as {content=..., pos=N}.
        /// </summary>
        public override String ToString() {
            String buf = "";
            buf += "{";
            buf += "content=" + getContent();
            buf += ", ";
            buf += "pos=" + getPos();
            buf += "}";
            return buf;
        }

        /// <summary>
        /// The content hash and pos are each offset by a constant and XORed into TYPE_HASH. A zero
        /// result is replaced by TYPE_HASH so that 0 can keep meaning not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int code = TYPE_HASH;
                code ^= content.GetHashCode() + -1452141271;
                code ^= pos + 1227385604;

                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
