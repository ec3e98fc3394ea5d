#pragma warning disable 108

namespace genrap.melvoro.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFPropertyRefArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly UFPropertyRefArray EMPTY = new UFPropertyRefArray();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UFPropertyRefArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Public empty constructor; EMPTY is built through it from ObjectArray.ZERO.
        /// </summary>
        public UFPropertyRefArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Throws NullReferenceException when obj is null; Equals guards against this with its is
        /// test.
        /// </summary>
        public virtual bool eq(UFPropertyRefArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UFPropertyRefArray) 
                        && this.eq(((UFPropertyRefArray)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are rejected here and in put and insert, so get's string cast holds for
        /// every element added through these methods.
        /// </summary>
        public virtual UFPropertyRefArray add(string elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFPropertyRefArray(this.arr.@add(elem));
        }
        
        public virtual UFPropertyRefArray put(int i, string elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFPropertyRefArray(this.arr.put(i, elem));
        }
        
        public virtual UFPropertyRefArray insert(int pos, string elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFPropertyRefArray(this.arr.insert(pos, elem));
        }
        
        public virtual UFPropertyRefArray remove(int index) {
            return new UFPropertyRefArray(this.arr.remove(index));
        }
        
        public virtual UFPropertyRefArray move(int oldpos, int newpos) {
            return new UFPropertyRefArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time with add, which re-checks each for null. For
        /// example, [a, b].concat([c]) gives [a, b, c], and concatenating an empty array returns
        /// this same reference.
        /// </summary>
        public virtual UFPropertyRefArray concat(UFPropertyRefArray obj) {
            UFPropertyRefArray ret = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }
        
        public virtual string get(int ix) {
            return ((string)(this.arr.get(ix)));
        }
        
        public virtual int find(string elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Writes the elements separated by a comma and a space, as in [x, y]; an empty array gives
        /// [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; (i < this.size()); i = (i + 1)) {
                buf.append(this.get(i));
                if ((i < (this.size() - 1))) {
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
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
