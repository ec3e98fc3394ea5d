/*
 * An immutable ordered list of strings backed by an ObjectArray, built the same way as DataPtr but
 * holding String elements. Each edit returns a new DataPtrIds around the array produced by
 * ObjectArray. Equality and hash come from the backing array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.manip.intf.types {
    public class DataPtrIds: ImmObject {

        /// <summary>
        /// A shared empty list; no method alters an instance, so one copy can be reused everywhere.
        /// </summary>
        public static readonly DataPtrIds EMPTY = new DataPtrIds();

        readonly ObjectArray arr;

        private DataPtrIds(ObjectArray arr) {
            this.arr = arr;
        }

        public DataPtrIds(): this(ObjectArray.ZERO) {
        }

        /* Metody eq(),equals(),GetHashCode(),ToString() */

        public virtual bool eq(DataPtrIds obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is DataPtrIds? this.eq((DataPtrIds)obj): false;
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Null strings are refused here and in put and insert, so elements added through these
        /// methods are non-null.
        /// </summary>
        public virtual DataPtrIds add(String elem) {
            SchemaException.ensure(elem != null);
            return new DataPtrIds(arr.add((Object)elem));
        }

        public virtual DataPtrIds put(int i, String elem) {
            SchemaException.ensure(elem != null);
            return new DataPtrIds(arr.put(i, (Object)elem));
        }

        public virtual DataPtrIds insert(int pos, String elem) {
            SchemaException.ensure(elem != null);
            return new DataPtrIds(arr.insert(pos, (Object)elem));
        }

        public virtual DataPtrIds remove(int index) {
            return new DataPtrIds(arr.remove(index));
        }

        public virtual DataPtrIds move(int oldpos, int newpos) {
            return new DataPtrIds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds the elements of obj one at a time, so ["a"] concat ["b", "c"] gives ["a", "b",
        /// "c"]; an empty obj returns this unchanged.
        /// </summary>
        public virtual DataPtrIds concat(DataPtrIds obj) {
            DataPtrIds res = this;
            for (int i = 0; i < (int)obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// The cast succeeds because only strings are ever added.
        /// </summary>
        public virtual String get(int ix) {
            return (String)arr.get(ix);
        }

        public virtual int find(String elem) {
            return arr.find((Object)elem);
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < (int)this.size(); i++) {
                // Strings are written without quotes, so the list ["a", "b"] prints as [a, b], and
                // an element containing ", " reads like two elements.
                sb.Append(this.get(i));
                if (i < (int)this.size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }


    }
}
