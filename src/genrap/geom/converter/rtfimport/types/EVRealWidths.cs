/*
 * Keeps an immutable ordered list of EVRealWidth values on ListObjectArray, and offers only
 * appending, indexed reading and size. add leaves this list unchanged and returns a new
 * EVRealWidths around the array that ListObjectArray.add returns. Equality and hashing come from
 * the underlying array.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVRealWidths : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list over ListObjectArray.ZERO; the public constructor builds another empty
        /// list over the same array.
        /// </summary>
        public static readonly EVRealWidths EMPTY = new EVRealWidths();
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
        private EVRealWidths(schema.runtime.@internal.datatypes.ListObjectArray arr) {
            this.arr = arr;
        }
        public EVRealWidths()
            : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
        }
        
        public virtual bool eq(EVRealWidths obj) {
            // Returns false for null and true for the same object before comparing the arrays.
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj) {
            return (obj is EVRealWidths) && eq((EVRealWidths)obj);
        }
        public virtual int size() {
            return this.arr.size();
        }
        public virtual EVRealWidths add(EVRealWidth elem) {
            // Nulls are refused, so the list never holds a null entry and get returns a real width
            // for any stored index.
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EVRealWidths(this.arr.add(elem));
        }
        public virtual EVRealWidth get(int ix) {
            return ((EVRealWidth)(this.arr.get(ix)));
        }
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++) {
                buf.append((object)this.get(i));
                // The separator goes only between items, so the output is [w1, w2], or [] when the
                // list is empty.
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
