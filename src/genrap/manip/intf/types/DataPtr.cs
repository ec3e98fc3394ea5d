/*
 * An immutable ordered list of DataPtrKind steps, backed by an ObjectArray. Every edit wraps the
 * array returned by the matching ObjectArray operation in a new DataPtr. Equality and hash go to
 * the backing array, so pointers holding equal elements in the same order compare equal.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.manip.intf.types {
    public class DataPtr: ImmObject {

        /// <summary>
        /// A shared empty pointer; sharing it is possible because no method alters an instance.
        /// </summary>
        public static readonly DataPtr EMPTY = new DataPtr();

        readonly ObjectArray arr;

        private DataPtr(ObjectArray arr) {
            this.arr = arr;
        }

        /// <summary>
        /// The public constructor always yields an empty pointer; non-empty ones come only from the
        /// edit methods.
        /// </summary>
        public DataPtr(): this(ObjectArray.ZERO) {
        }

        /* Metody eq(),equals(),GetHashCode(),ToString() */

        public virtual bool eq(DataPtr obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is DataPtr? this.eq((DataPtr)obj): false;
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Null is rejected here and in put and insert, so every element added through these
        /// methods is non-null.
        /// </summary>
        public virtual DataPtr add(DataPtrKind elem) {
            SchemaException.ensure(elem != null);
            return new DataPtr(arr.add((Object)elem));
        }

        public virtual DataPtr put(int i, DataPtrKind elem) {
            SchemaException.ensure(elem != null);
            return new DataPtr(arr.put(i, (Object)elem));
        }

        public virtual DataPtr insert(int pos, DataPtrKind elem) {
            SchemaException.ensure(elem != null);
            return new DataPtr(arr.insert(pos, (Object)elem));
        }

        public virtual DataPtr remove(int index) {
            return new DataPtr(arr.remove(index));
        }

        public virtual DataPtr move(int oldpos, int newpos) {
            return new DataPtr(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, allocating a new DataPtr at each
        /// step. For example, [a] concat [b, c] gives [a, b, c]; an empty obj returns this itself.
        /// </summary>
        public virtual DataPtr concat(DataPtr obj) {
            DataPtr res = this;
            for (int i = 0; i < (int)obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// The cast holds because elements enter only as DataPtrKind.
        /// </summary>
        public virtual DataPtrKind get(int ix) {
            return (DataPtrKind)arr.get(ix);
        }

        public virtual int find(DataPtrKind elem) {
            return arr.find((Object)elem);
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            // A separator goes only between elements: two elements print as [x, y], and an empty
            // pointer prints as [].
            for (int i = 0; i < (int)this.size(); i++) {
                sb.Append((object)this.get(i));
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
