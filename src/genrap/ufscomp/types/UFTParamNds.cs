/*
 * Holds an immutable list of UFTParamNd records backed by a ListObjectArray, with EMPTY and the
 * public constructor both starting from ListObjectArray.ZERO. add returns a new list and leaves
 * the receiver as it was, and get casts the stored element back to UFTParamNd. Equality and
 * hashing delegate to the backing array.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTParamNds : ImmObject {
        
        public static readonly UFTParamNds EMPTY = new UFTParamNds(ListObjectArray.ZERO);
        
        private readonly ListObjectArray arr;
        
        private UFTParamNds(ListObjectArray arr) {
            this.arr = arr;
        }
        
        public UFTParamNds() : 
                this(ListObjectArray.ZERO) {
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true; otherwise the result is
        /// ListObjectArray.Equals on the two arrays.
        /// </summary>
        public virtual bool eq(UFTParamNds obj) {
            if ((null == obj)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTParamNds) 
                        && this.eq(((UFTParamNds)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Rejects a null record, then wraps the array returned by ListObjectArray.add in a new
        /// list.
        /// </summary>
        public virtual UFTParamNds add(UFTParamNd elem) {
            SchemaException.ensure((elem != null));
            return new UFTParamNds(this.arr.add(((Object)(elem))));
        }
        
        public virtual UFTParamNd get(int ix) {
            return ((UFTParamNd)(this.arr.get(ix)));
        }
        
        /// <summary>
        /// Lists each record's string form in brackets with comma and space separators; an empty
        /// list prints as [].
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < this.size()); i++) {
                sb.append(((Object)(this.get(i))));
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
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
