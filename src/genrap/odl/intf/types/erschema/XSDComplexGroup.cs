/*
 * Holds an occurrence quantity (ElemQty) together with a keyed element map (XSDElemMap) as one
 * immutable group. Instances are made only through create or the set* methods. Each of these
 * checks its argument for null with SchemaException.ensure and returns a new object, leaving this
 * one unchanged. Equality compares both parts through their own eq methods. The hash is computed
 * on first request and then kept in the hash field.
 */
using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    /// <summary> Klasa reprezentujaca grupe elementow: liczebnosc (qty)
    /// oraz mape elementow wchodzacych w sklad grupy.
    /// </summary>
    public class XSDComplexGroup : ImmObject {
        /// <summary>
        /// Starting value of the hash. It is also stored in place of a computed hash of 0, so the
        /// zero test in GetHashCode means "not computed yet".
        /// </summary>
        private const int TYPE_HASH = 1874330360;
        /// <summary>
        /// Cached hash; 0 means not yet computed. Caching holds because qty and elems are readonly.
        /// </summary>
        private int hash;
        private readonly ElemQty qty;
        private readonly XSDElemMap elems;

        /// <summary>
        /// Performs no checks of its own; create and the setters reject null before calling it.
        /// </summary>
        private XSDComplexGroup(ElemQty qty, XSDElemMap elems) {
            this.hash = 0;
            this.qty = qty;
            this.elems = elems;
        }

        public static XSDComplexGroup create(ElemQty qty, XSDElemMap elems) {
            SchemaException.ensure(qty != null);
            SchemaException.ensure(elems != null);
            return new XSDComplexGroup(qty, elems);
        }

        public virtual ElemQty getQty() {
            return qty;
        }

        public virtual XSDElemMap getElems() {
            return elems;
        }

        /// <summary>
        /// Returns a copy with the new quantity; the copy refers to the same element map as this
        /// instance.
        /// </summary>
        public virtual XSDComplexGroup setQty(ElemQty qty) {
            SchemaException.ensure(qty != null);
            return new XSDComplexGroup(qty, elems);
        }

        public virtual XSDComplexGroup setElems(XSDElemMap elems) {
            SchemaException.ensure(elems != null);
            return new XSDComplexGroup(qty, elems);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDComplexGroup) && (eq(((XSDComplexGroup) obj))));
        }

        public virtual bool eq(XSDComplexGroup obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // For instances built through create, neither part is null, so the null branches in
            // eqQty and eqElems do not trigger.
            return eqQty(this, obj) && eqElems(this, obj);
        }

        private static bool eqQty(XSDComplexGroup o1, XSDComplexGroup o2) {
            ElemQty x1 = o1.getQty();
            ElemQty x2 = o2.getQty();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        private static bool eqElems(XSDComplexGroup o1, XSDComplexGroup o2) {
            XSDElemMap x1 = o1.getElems();
            XSDElemMap x2 = o2.getElems();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("qty=");
            buf.append(getQty());
            buf.append(", ");
            buf.append("elems=");
            buf.append(getElems());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (qty.GetHashCode() + 1227386726);
                h = h ^ (elems.GetHashCode() + -1608699020);
                // If the XOR result is exactly 0, TYPE_HASH is stored instead, so later calls skip
                // the recomputation.
                hash = (h != 0) ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
