/*
 * Keeps an immutable ordered list of EVParElem values on top of ObjectArray. add, put, insert,
 * remove, move and concat leave this list as it is. Each of them returns a new EVParElems that
 * wraps the array the matching ObjectArray call returns. Equality and hashing are handed to the
 * underlying array.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParElems : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list; the public constructor builds another empty list over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly EVParElems EMPTY = new EVParElems();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private EVParElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public EVParElems()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        public virtual bool eq(EVParElems obj) {
            // Expects a non-null argument, because obj.arr is read without a test; Equals calls
            // this only after its type check.
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj) {
            return (obj is EVParElems) && eq((EVParElems)obj);
        }
        public virtual int size() {
            return this.arr.size();
        }
        public virtual EVParElems add(EVParElem elem) {
            // Nulls are refused here and in put and insert, so no entry in the list is ever null.
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EVParElems(this.arr.add(elem));
        }
        public virtual EVParElems put(int i, EVParElem elem) {
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EVParElems(this.arr.put(i, elem));
        }
        public virtual EVParElems insert(int pos, EVParElem elem) {
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EVParElems(this.arr.insert(pos, elem));
        }
        public virtual EVParElems remove(int index) {
            return new EVParElems(this.arr.remove(index));
        }
        public virtual EVParElems move(int oldpos, int newpos) {
            return new EVParElems(this.arr.move(oldpos, newpos));
        }
        public virtual EVParElems concat(EVParElems obj) {
            EVParElems nobj = this;
            // Appends the elements of obj one at a time in their order; for example, [a,
            // b].concat([c]) gives [a, b, c]. An empty obj returns this same instance.
            for (int i = 0; i < obj.size(); i++) {
                nobj = nobj.add(obj.get(i));
            }
            return nobj;
        }
        public virtual EVParElem get(int ix) {
            return ((EVParElem)(this.arr.get(ix)));
        }
        public virtual int find(EVParElem elem) {
            return this.arr.find(elem);
        }
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++) {
                buf.append((object)this.get(i));
                // The separator goes only between items, so two items print as [x, y] and an empty
                // list prints as [].
                if (i < this.size()-1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
