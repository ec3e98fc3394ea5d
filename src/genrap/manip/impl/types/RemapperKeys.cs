/*
 * Immutable list of ReqRemapperKey values backed by an ObjectArray. Each change (add, put, insert,
 * remove, move and concat) wraps the array that the ObjectArray operation returns in a new
 * RemapperKeys. add, put and insert refuse null elements. Equality and the hash are delegated to
 * the underlying array.
 */
using System;
using System.Text;
using genrap.manip.impl.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.manip.impl.types {
    public class RemapperKeys : ImmObject {
        private readonly ObjectArray arr;

        private RemapperKeys(ObjectArray arr) {
            //normal constructor
            this.arr = arr;
        }

        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly RemapperKeys EMPTY = new RemapperKeys();
        /// <summary>
        /// Builds a list over ObjectArray.ZERO. EMPTY is one shared instance built this way.
        /// </summary>
        public RemapperKeys() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Reads obj.arr directly. Equals screens out null and other types with its is-check before
        /// calling here.
        /// </summary>
        public virtual bool eq(RemapperKeys obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return (obj is RemapperKeys) && eq((RemapperKeys)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual RemapperKeys add(ReqRemapperKey elem) {
            SchemaException.ensure(elem != null);
            return new RemapperKeys(this.arr.add(elem));
        }

        public virtual RemapperKeys put(int i, ReqRemapperKey elem) {
            SchemaException.ensure(elem != null);
            return new RemapperKeys(this.arr.put(i, elem));
        }

        public virtual RemapperKeys insert(int pos, ReqRemapperKey elem) {
            SchemaException.ensure(elem != null);
            return new RemapperKeys(this.arr.insert(pos, elem));
        }

        public virtual RemapperKeys remove(int index) {
            return new RemapperKeys(this.arr.remove(index));
        }

        public virtual RemapperKeys move(int oldpos, int newpos) {
            return new RemapperKeys(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in index order, building one intermediate list per
        /// element: [a] concat [b, c] goes [a], then [a, b], then [a, b, c]. If obj is empty, this
        /// is returned unchanged.
        /// </summary>
        public virtual RemapperKeys concat(RemapperKeys obj) {
            RemapperKeys res = this;
            for (int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual ReqRemapperKey get(int ix) {
            // Casts the stored object back. Elements enter only through add, put and insert, which
            // take ReqRemapperKey.
            return (ReqRemapperKey)this.arr.get(ix);
        }

        public virtual int find(ReqRemapperKey elem) {
            return this.arr.find(elem);
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            for (int i = 0; i < size(); i++) {
                buf.Append(get(i));
                // Puts a separator only between elements, so two keys print as [k1, k2] and an
                // empty list prints as [].
                if (i < size() - 1) buf.Append(", ");
            }
            buf.Append("]");
            return buf.ToString();
        }

        public override int GetHashCode() {
            // Not cached; the hash is recomputed from arr on each call.
            return this.arr.GetHashCode();
        }

        new public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
// END-TYPES
