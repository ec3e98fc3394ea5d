/*
 * Holds an immutable list of UFTLinkNd nodes backed by a ListObjectArray; EMPTY and the public
 * constructor both start from ListObjectArray.ZERO. add refuses null, appends through the backing
 * array and returns a new list while leaving the receiver unchanged, and get casts the stored
 * element back to UFTLinkNd. Equality and hashing delegate to the backing array.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTLinkNds : ImmObject {
        
        public static readonly UFTLinkNds EMPTY = new UFTLinkNds(ListObjectArray.ZERO);
        
        private readonly ListObjectArray arr;
        
        private UFTLinkNds(ListObjectArray arr) {
            this.arr = arr;
        }
        
        public UFTLinkNds() : 
                this(ListObjectArray.ZERO) {
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true; otherwise the result is
        /// whatever ListObjectArray.Equals decides for the two arrays.
        /// </summary>
        public virtual bool eq(UFTLinkNds obj) {
            if ((null == obj)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTLinkNds) 
                        && this.eq(((UFTLinkNds)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        public virtual UFTLinkNds add(UFTLinkNd elem) {
            SchemaException.ensure((elem != null));
            return new UFTLinkNds(this.arr.add(((Object)(elem))));
        }
        
        public virtual UFTLinkNd get(int ix) {
            return ((UFTLinkNd)(this.arr.get(ix)));
        }
        
        /// <summary>
        /// Puts each node's own string form inside brackets, separated by a comma and space, so an
        /// empty list prints as [].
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
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
