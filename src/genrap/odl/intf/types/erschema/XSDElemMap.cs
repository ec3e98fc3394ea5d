/*
 * Maps string keys to XSDElem values, backed by an ObjectRecord, without ever changing in place.
 * put files an element under its own key and remove drops a key. Both return a new map wrapping
 * the record that the ObjectRecord call returns, and this map stays as it was. create returns the
 * shared EMPTY instance, which is where building a map starts. Equality does not depend on entry
 * order.
 */
using java.lang;
namespace genrap.odl.intf.types.erschema {
    using System;
    using java.util;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    /// <summary> class XSDElemMap
    /// 
    /// implementacja wszystkich obiektow modelu schematu i obiektow weryfikacyjnych
    /// jako obiektow immutable
    /// 
    /// Udoskonalenie:
    /// 
    /// baza static XSDElemMap EMPTY  dla Map  odwolujemy sie jak do  XSDElemMap.EMPTY 
    /// </summary>
    public class XSDElemMap : ImmObject {
        /// <summary>
        /// Used only when XORing the value hashes gives 0, which includes the empty map.
        /// </summary>
        private const int TYPE_HASH = -1554373020;
        private readonly ObjectRecord map;
        private int hash;

        private XSDElemMap(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }

        /// <summary>
        /// Wraps ObjectRecord.ZERO; this is used only to build EMPTY.
        /// </summary>
        private XSDElemMap() : this(ObjectRecord.ZERO) {
        }

        public virtual bool eq(XSDElemMap obj) {
            XSDElemMap c0 = this;
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Comparing sizes first stops a map from matching a larger map that merely contains
            // all its entries.
            if (map.size() != obj.map.size())
                return false;
            for (java.util.Iterator iter = map.iterator();
                 iter.hasNext(); ) {
                XSDElem elem1 = castElem(((ObjectRecord.Entry) iter.next()).value);
                // Looks up the other map by elem1's own key, the same key put used to file it. A
                // null result is treated as a missing key.
                XSDElem elem2 = obj.tryGet(c0.getKey(elem1));
                if (elem2 == null)
                    return false;
                if (!eqElem(elem1, elem2))
                    return false;
            }

            return true;
        }

        private static bool eqElem(XSDElem o1, XSDElem o2) {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is XSDElemMap) && (eq(((XSDElemMap) obj))));
        }

        public virtual bool hasKey(System.String key) {
            return map.hasField(key);
        }

        private static XSDElem castElem(System.Object obj) {
            XSDElem @out = ((XSDElem) obj);
            return @out;
        }

        public virtual XSDElem tryGet(System.String key) {
            return ((XSDElem) map.get(key));
        }

        /// <summary>
        /// Copies the values in the ObjectRecord iterator's order into an array sized to the map.
        /// </summary>
        public virtual XSDElem[] getAll() {
            XSDElem[] arr = new XSDElem[map.size()];
            {
                int i = 0;
                for (java.util.Iterator iter = map.iterator(); iter.hasNext(); arr[i++] = castElem(((ObjectRecord.Entry) iter.next()).value));
            }
            return arr;
        }

        public virtual int size() {
            return map.size();
        }

        public virtual XSDElemMap put(XSDElem elem) {
            // Rejects a null element and an element with a null key.
            SchemaException.ensure(elem != null && getKey(elem) != null);
            return new XSDElemMap(map.put(getKey(elem), elem));
        }

        private System.String getKey(XSDElem elem) {
            return elem.getKey();
        }

        public virtual XSDElemMap remove(System.String key) {
            SchemaException.ensure(key != null);
            return new XSDElemMap(map.removeKey(key));
        }

        public override string ToString() {
            java.lang.StringBuffer sb = new StringBuffer();
            XSDElem[] arr = getAll();
            sb.append("[");
            for (int i = 0; i < arr.Length; i++) {
                sb.append(arr[i]);
                if (i < size() - 1)
                    sb.append(", ");
            }

            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Only the values are XORed, so the result does not depend on iteration order. The loop
        /// starts from 0 because hash is 0 here. For EMPTY the loop does not run, h stays 0, and
        /// TYPE_HASH is stored.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = hash;
                for (java.util.Iterator iter = map.iterator(); iter.hasNext(); ) {
                    System.Object x = ((ObjectRecord.Entry) iter.next()).value;
                    h = h ^ (x is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) x) : (x).GetHashCode());
                }

                hash = (h != 0) ? h : TYPE_HASH;
            }

            return hash;
        }

        /// <summary>
        /// Shared empty map, also returned by create.
        /// </summary>
        public static readonly XSDElemMap EMPTY = new XSDElemMap();

        public static XSDElemMap create() {
            return EMPTY;
        }
    }
}
