/*
 * Immutable wrapper around a single non-null RSContentElemPtr that names a chart. It is built
 * through create and replaced, never changed, by setChartPtr. Equality compares the wrapped
 * pointer with its eq method, and the hash is cached after first use.
 */
using System;

using genrap.reportschema.document;

using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSChartPlace : ImmObject {

        private const int TYPE_HASH  = -1653140246;
        private int hash;

        private readonly RSContentElemPtr chartPtr;

        private RSChartPlace(RSContentElemPtr chartPtr) {
            hash = 0;
            this.chartPtr = chartPtr;
        }

        public static RSChartPlace create(RSContentElemPtr chartPtr) {
            SchemaException.ensure(chartPtr != null);
            return new RSChartPlace(chartPtr);
        }

        public virtual RSContentElemPtr getChartPtr() {
            return chartPtr;
        }

        public virtual RSChartPlace setChartPtr(RSContentElemPtr chartPtr) {
            SchemaException.ensure(chartPtr != null);
            return new RSChartPlace(chartPtr);
        }
        public override bool Equals(Object obj) {
            return (obj is RSChartPlace && eq((RSChartPlace)obj));
        }

        public virtual bool eq(RSChartPlace obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;

            return eqChartPtr(this, obj);
        }

        static bool eqChartPtr(RSChartPlace o1, RSChartPlace o2) {
            RSContentElemPtr c1 = o1.getChartPtr();
            RSContentElemPtr c2 = o2.getChartPtr();

            return (c1 == null)? (c2 == null): (c2 != null && c1.eq(c2));
        }
        /// <summary>
        /// Produces text of the form {chartPtr=...}, using the pointer's own ToString.
        /// </summary>
        public override String ToString() {
            String buf = "";
            buf += "{";
            buf += "chartPtr=" + getChartPtr();
            buf += "}";
            return buf;
        }

        /// <summary>
        /// Uses the same chart-pointer offset as RSChartElemPlace but a different TYPE_HASH seed. A
        /// zero result is mapped back to TYPE_HASH, so 0 keeps meaning not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int code = TYPE_HASH;
                code ^= chartPtr.GetHashCode() + -62905472;
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
