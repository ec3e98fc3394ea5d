/*
 * Keeps an immutable, ordered list of Cell values on top of the runtime's ObjectArray. Each change
 * (add, put, insert, remove, move or concat) returns a new Cells over the array the operation
 * gives back and leaves the receiver as it was. Null elements are refused on the way in, and get
 * casts each stored object back to Cell.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
//'Cells' input type file
namespace ZennoRio.types {
    public class Cells : ImmObject {
        /// <summary>
        /// Shared empty list; since no method changes a Cells in place, one instance can serve
        /// every caller.
        /// </summary>
        public static readonly Cells EMPTY = new Cells();
        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        Cells(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public Cells() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) { }
        public virtual bool eq(Cells obj) {
            // Equality is handed to the wrapped arrays' Equals, and GetHashCode likewise uses the
            // array's hash, so the two stay consistent.
            return ((Object)this.arr).Equals((Object)obj.arr);
        }
        public override bool Equals(Object obj) {
            return (obj is Cells) && eq((Cells)obj);
        }
        public virtual int size() { return arr.size(); }
        public virtual Cells add(Cell elem) {
            SchemaException.ensure(elem != null);
            return new Cells(this.arr.add((Object)elem));
        }
        public virtual Cells put(int i, Cell elem) {
            SchemaException.ensure(elem != null);
            return new Cells(this.arr.put(i, (Object)elem));
        }
        public virtual Cells insert(int pos, Cell elem) {
            SchemaException.ensure(elem != null);
            return new Cells(this.arr.insert(pos, (Object)elem));
        }
        public virtual Cells remove(int index) {
            return new Cells(this.arr.remove(index));
        }
        public virtual Cells move(int oldpos, int newpos) {
            return new Cells(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends the cells of obj one by one in order, and for an empty obj this same instance
        /// comes back. For example, [a] concat [b, c] gives [a, b, c] through two add calls.
        /// </summary>
        public virtual Cells concat(Cells obj) {
            Cells r = this;
            for (int i = 0; i < obj.size(); ++i)
                r = r.add(obj.get(i));
            return r;
        }
        public virtual Cell get(int ix) {
            return (Cell)this.arr.get(ix);
        }
        public virtual int find(Cell elem) {
            return this.arr.find((Object)elem);
        }
        /// <summary>
        /// Renders as [x, y, z] with a separator only between items, so an empty list prints [].
        /// </summary>
        public override String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); ++i) {
                sb.append(get(i));
                if (i < size() - 1) sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        [JavaFlags(4227077)]
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
