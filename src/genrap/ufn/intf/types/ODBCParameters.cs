/*
 * Immutable collection of ODBCParameter values kept in an ObjectRecord keyed by each parameter's
 * key. It starts from the shared EMPTY instance. put and remove each return a new collection
 * wrapping the record the map call returns. eq compares entries key by key, and GetHashCode XORs
 * the element hashes.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.intf.types {
    public class ODBCParameters : ImmObject {
        private readonly ObjectRecord map;

        private const int TYPE_HASH = -1810891936;
        private int hash;

        /// <summary>
        /// Shared empty collection over ObjectRecord.ZERO; create always returns this same
        /// instance.
        /// </summary>
        public static readonly ODBCParameters EMPTY = new ODBCParameters();

        private ODBCParameters(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }

        private ODBCParameters() : this(ObjectRecord.ZERO) {
        }

        public static ODBCParameters create() {
            return ODBCParameters.EMPTY;
        }

        public virtual bool eq(ODBCParameters obj) {
          ODBCParameters me = this;
                if (obj == null) {
                    return false;
                }
                if (this == obj) {
                    // shortcut
                    return true;
                }

                // Equal sizes, plus every key of this found in obj with an equal element, mean
                // both hold the same entries, so no reverse pass is needed.
                if (this.map.size() != obj.map.size()) {
                    // shortcut
                    return false;
                }
                for(java.util.Iterator i = this.map.iterator();i.hasNext();) {
                    Object currElem = ((ObjectRecord.Entry)i.next()).value;
                    ODBCParameter o1 = castElem(currElem);
                    // A null result is treated as a missing key. For example, with {a=1, b=2}
                    // against {a=1, c=3}, the sizes match and a compares equal, but b is not
                    // found, so the result is false.
                    ODBCParameter o2 = obj.tryGet(me.getKey(o1));
                    if (o2 == null) {
                        return false;
                    }
                    if (!eqElem(o1, o2)) {
                        return false;
                    }
                }
                return true;
            }

        private static bool eqElem(ODBCParameter o1, ODBCParameter o2) {
            return (o1 == null ? (o2 == null) : o2 != null && o1.eq(o2));
        }

        public override bool Equals(object obj) {
            return obj is ODBCParameters && eq((ODBCParameters)obj);
        }

        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }

        private static ODBCParameter castElem(Object obj) {
            return (ODBCParameter)obj;
        }

        public virtual ODBCParameter tryGet(string key) {
            return (ODBCParameter)this.map.get(key);
        }

        public virtual ODBCParameter[] getAll() {
            int count = this.map.size();
            ODBCParameter[] arr = new ODBCParameter[count];
             int index = 0;
            for(java.util.Iterator i = this.map.iterator();i.hasNext();) {
                Object elem = ((ObjectRecord.Entry)i.next()).value;
                arr[index ++] = castElem(elem);
            }
            return arr;
        }

        public virtual int size() {
            return this.map.size();
        }

        public virtual ODBCParameters put(ODBCParameter elem) {
          ODBCParameters me = this;
            // The element and its key must be non-null. The element is stored under its own key,
            // so the key is never passed separately.
            SchemaException.ensure(elem != null && me.getKey(elem) != null);
            return new ODBCParameters(this.map.put(me.getKey(elem), elem));
        }

        private String getKey(ODBCParameter elem) {
            return elem.getKey();
        }

        public virtual ODBCParameters remove(string key) {
            SchemaException.ensure(key != null);
            return new ODBCParameters(this.map.removeKey(key));
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public override String ToString() {
            ODBCParameter[] elems = getAll();
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            for(int i = 0;i < elems.Length;i ++) {
                buf.Append(elems[i]);
                // A separator follows every element but the last, giving output such as [{key=a,
                // value=1}, {key=b, value=2}].
                if (i < size() - 1) {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Starts from 0, since this.hash is 0 inside this branch, and XORs in each element
                // hash. XOR ignores order, so equal collections iterated in different orders still
                // hash alike.
                int value = this.hash;
                 for(java.util.Iterator i = this.map.iterator();i.hasNext();) {
                    Object elem = ((ObjectRecord.Entry)i.next()).value;
                    value = value ^ (elem is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)elem) : elem.GetHashCode());
                }
                // An empty collection XORs nothing and gets 0, so TYPE_HASH is stored instead. The
                // same happens to any collection whose element hashes cancel out.
                this.hash = value != 0 ? value : TYPE_HASH;
            }
            return this.hash;
        }

        #endregion

    }
}
