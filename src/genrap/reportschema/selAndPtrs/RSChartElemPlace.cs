/*
 * Immutable pair that locates an element inside a chart: an RSContentElemPtr for the chart and a
 * ChartElemPtr for the element within it. Instances come from create, which checks both parts for
 * null through SchemaException.ensure. The private constructor skips those checks, so every way of
 * building one goes through create or through a setter that repeats the check. The setters return
 * a new instance instead of changing fields. Equality, ToString and the cached hash all read the
 * same two fields.
 */
using System;

using genrap.reportschema.document;

using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSChartElemPlace : ImmObject {

        private const int TYPE_HASH  = -1250832101;
        /// <summary>
        /// Hash computed lazily. 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private readonly RSContentElemPtr chartPtr;
        private readonly ChartElemPtr chartElemPtr;

        private RSChartElemPlace(RSContentElemPtr chartPtr, ChartElemPtr chartElemPtr) {
            hash = 0;
            this.chartPtr = chartPtr;
            this.chartElemPtr = chartElemPtr;
        }

        public static RSChartElemPlace create(RSContentElemPtr chartPtr, ChartElemPtr chartElemPtr) {
            SchemaException.ensure(chartPtr != null);
            SchemaException.ensure(chartElemPtr != null);
            return new RSChartElemPlace(chartPtr, chartElemPtr);
        }

        public virtual RSContentElemPtr getChartPtr() {
            return chartPtr;
        }

        public virtual ChartElemPtr getChartElemPtr() {
            return chartElemPtr;
        }

        /// <summary>
        /// Copy-on-write: returns a new place with the replaced chart pointer and the current
        /// element pointer, and leaves this object unchanged.
        /// </summary>
        public virtual RSChartElemPlace setChartPtr(RSContentElemPtr chartPtr) {
            SchemaException.ensure(chartPtr != null);
            return new RSChartElemPlace(chartPtr, chartElemPtr);
        }

        public virtual RSChartElemPlace setChartElemPtr(ChartElemPtr chartElemPtr) {
            SchemaException.ensure(chartElemPtr != null);
            return new RSChartElemPlace(chartPtr, chartElemPtr);
        }
        public override bool Equals(Object obj) {
            return (obj is RSChartElemPlace && eq((RSChartElemPlace)obj));
        }

        /// <summary>
        /// A reference to the same object returns true at once. Otherwise both pointers must match
        /// by their own eq methods, the chart pointer first.
        /// </summary>
        public virtual bool eq(RSChartElemPlace obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;

            return  (eqChartPtr(this, obj) && eqChartElemPtr(this, obj));
        }

        static bool eqChartPtr(RSChartElemPlace o1, RSChartElemPlace o2) {
            RSContentElemPtr c1 = o1.getChartPtr();
            RSContentElemPtr c2 = o2.getChartPtr();

            return (c1 == null)? (c2 == null): (c2 != null && c1.eq(c2));
        }
        static bool eqChartElemPtr(RSChartElemPlace o1, RSChartElemPlace o2) {
            ChartElemPtr c1 = o1.getChartElemPtr();
            ChartElemPtr c2 = o2.getChartElemPtr();

            return (c1 == null)? (c2 == null): (c2 != null && c1.eq(c2));
        }
        public override String ToString() {
            String buf = "";
            buf += "{";
            buf += "chartPtr=" + getChartPtr();
            buf += ", ";
            buf += "chartElemPtr=" + getChartElemPtr();
            buf += "}";
            return buf;
        }

        /// <summary>
        /// Both field hashes are offset by fixed constants and XORed into TYPE_HASH. If the result
        /// happens to be 0, it is replaced by TYPE_HASH, so the cached value never looks like the
        /// not-yet-computed state.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int code = TYPE_HASH;
                code ^= chartPtr.GetHashCode() + -62905472;
                code ^= chartElemPtr.GetHashCode() + 2087889009;

                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
