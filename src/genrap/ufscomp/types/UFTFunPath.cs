/*
 * Holds an immutable ordered list of non-null strings, backed by an ObjectArray. Each editing
 * method checks its argument, delegates to the matching ObjectArray operation and wraps the
 * returned array in a new path; the receiver's readonly array field is never reassigned. Equality
 * and hashing defer entirely to the backing array. EMPTY and the public constructor both start
 * from ObjectArray.ZERO.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTFunPath : ImmObject {
        
        public static readonly UFTFunPath EMPTY = new UFTFunPath(ObjectArray.ZERO);
        
        private readonly ObjectArray arr;
        
        private UFTFunPath(ObjectArray arr) {
            this.arr = arr;
        }
        
        public UFTFunPath() : 
                this(ObjectArray.ZERO) {
        }
        
        public virtual bool eq(UFTFunPath obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTFunPath) 
                        && this.eq(((UFTFunPath)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are refused before the append, so every element later read through get
        /// started out as a non-null string.
        /// </summary>
        public virtual UFTFunPath add(String elem) {
            SchemaException.ensure((elem != null));
            return new UFTFunPath(this.arr.add(((Object)(elem))));
        }
        
        public virtual UFTFunPath put(int i, String elem) {
            SchemaException.ensure((elem != null));
            return new UFTFunPath(this.arr.put(i, ((Object)(elem))));
        }
        
        public virtual UFTFunPath insert(int pos, String elem) {
            SchemaException.ensure((elem != null));
            return new UFTFunPath(this.arr.insert(pos, ((Object)(elem))));
        }
        
        public virtual UFTFunPath remove(int index) {
            return new UFTFunPath(this.arr.remove(index));
        }
        
        public virtual UFTFunPath move(int oldpos, int newpos) {
            return new UFTFunPath(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time in index order, building a fresh path per element.
        /// For example, [a, b] concat [c] gives [a, b, c], and an empty obj returns this same
        /// instance.
        /// </summary>
        public virtual UFTFunPath concat(UFTFunPath obj) {
            UFTFunPath ar = this;
            for (int i = 0; (i < obj.size()); i++) {
                ar = ar.add(obj.get(i));
            }
            return ar;
        }
        
        /// <summary>
        /// Reads the raw element and converts it with TSUtils.genCastToString before the String
        /// cast.
        /// </summary>
        public virtual String get(int ix) {
            return ((String)(TSUtils.genCastToString(this.arr.get(ix))));
        }
        
        public virtual int find(String elem) {
            return this.arr.find(((Object)(elem)));
        }
        
        /// <summary>
        /// Joins the elements with a comma and space inside brackets, so a path holding a and b
        /// prints as [a, b] and an empty path prints as [].
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < this.size()); i++) {
                sb.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
