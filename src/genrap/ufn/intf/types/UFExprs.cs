/*
 * Wraps an ObjectArray as an immutable list of UFExpr values. Each edit (add, put, insert, remove,
 * move) returns a new UFExprs around the array that the wrapped call returns. add, put and insert
 * first check that the element is non-null. Equality and hashing are delegated to the wrapped
 * array.
 */
using System;
using System.Text;

namespace genrap.ufn.intf.types {

    using schema.runtime.err;
    using UFExprsJ = genrap.ufn.intf.types.UFExprs;
    using UFExprJ = genrap.ufn.intf.types.UFExpr;

    public partial class UFExprs : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty list; the public constructor builds the same empty contents around
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly UFExprs EMPTY = new UFExprs();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private UFExprs(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        override public bool Equals(Object obj) {
            return obj is UFExprs && eq((UFExprs)obj);
        }

        public UFExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        public bool eq(UFExprs obj) {
            return this.arr.Equals((object)obj.arr);
        }

        public int size() {
            return this.arr.size();
        }

        public UFExprs add(UFExprJ elem) {
            SchemaException.ensure(elem != null);

            return new UFExprs(this.arr.add(elem));
        }

        public UFExprs put(Int32 i, UFExprJ elem) {
            SchemaException.ensure(elem != null);

            return new UFExprs(this.arr.put(i, elem));
        }

        public UFExprs insert(Int32 pos, UFExprJ elem) {
            SchemaException.ensure(elem != null);

            return new UFExprs(this.arr.insert(pos, elem));
        }

        public UFExprs remove(Int32 index) {
            return new UFExprs(this.arr.remove(index));
        }

        public UFExprs move(Int32 oldpos, Int32 newpos) {
            return new UFExprs(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, with each add building a new wrapper; [a] concat
        /// [b, c] yields [a, b, c], and an empty obj returns this unchanged.
        /// </summary>
        public UFExprs concat(UFExprsJ obj) {
            UFExprs v = this;
            for (Int32 i = 0; i < obj.size(); i++) {
                v = v.add(obj.get(i));
            }
            return v;
        }

        /// <summary>
        /// The cast depends on elements entering only through the typed add, put and insert.
        /// </summary>
        public UFExprJ get(Int32 ix) {
            return (UFExprJ)this.arr.get(ix);
        }

        public Int32 find(UFExprJ elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Prints the elements comma-separated inside brackets, giving [] when empty.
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
