/*
 * Wraps an ObjectArray as an immutable list of UFFolder values, and each edit returns a new
 * UFFolderArray around the array the wrapped call returns. Non-null checks guard add, put and
 * insert, while remove and move pass their indices straight to the wrapped array. Equality and
 * hashing come from the wrapped array.
 */
using System;
using System.Text;

namespace genrap.ufn.intf.types {

    using schema.runtime.err;
    using UFFolderArrayJ = genrap.ufn.intf.types.UFFolderArray;
    using UFFolderJ = genrap.ufn.intf.types.UFFolder;

    public partial class UFFolderArray : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty instance with the same contents as one made by the public constructor.
        /// </summary>
        public static readonly UFFolderArray EMPTY = new UFFolderArray();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private UFFolderArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        override public bool Equals(Object obj) {
            return obj is UFFolderArray && eq((UFFolderArray)obj);
        }

        public UFFolderArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        public bool eq(UFFolderArray obj) {
            return this.arr.Equals((object)obj.arr);
        }

        public int size() {
            return this.arr.size();
        }

        public UFFolderArray add(UFFolderJ elem) {
            SchemaException.ensure(elem != null);

            return new UFFolderArray(this.arr.add(elem));
        }

        public UFFolderArray put(Int32 i, UFFolderJ elem) {
            SchemaException.ensure(elem != null);

            return new UFFolderArray(this.arr.put(i, elem));
        }

        public UFFolderArray insert(Int32 pos, UFFolderJ elem) {
            SchemaException.ensure(elem != null);

            return new UFFolderArray(this.arr.insert(pos, elem));
        }

        public UFFolderArray remove(Int32 index) {
            return new UFFolderArray(this.arr.remove(index));
        }

        public UFFolderArray move(Int32 oldpos, Int32 newpos) {
            return new UFFolderArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Folds obj into this by repeated add, so this's elements come first; [f1] concat [f2]
        /// gives [f1, f2], and concatenating EMPTY returns this itself.
        /// </summary>
        public UFFolderArray concat(UFFolderArrayJ obj) {
            UFFolderArray v = this;
            for (Int32 i = 0; i < obj.size(); i++) {
                v = v.add(obj.get(i));
            }
            return v;
        }

        /// <summary>
        /// The cast depends on elements entering only through the typed add, put and insert.
        /// </summary>
        public UFFolderJ get(Int32 ix) {
            return (UFFolderJ)this.arr.get(ix);
        }

        public Int32 find(UFFolderJ elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Lists each folder's ToString between brackets with comma separators, giving [] when
        /// empty.
        /// </summary>
        public override String ToString() {
            StringBuilder b = new StringBuilder();
            b.Append("[");
            for (Int32 i = 0; i < size(); i++) {
                b.Append(get(i));
                if (i < size() - 1) {
                    b.Append(", ");
                }
            }
            b.Append("]");
            return b.ToString();
        }

        override public int GetHashCode() {
            return arr.GetHashCode();
        }

    }
}
