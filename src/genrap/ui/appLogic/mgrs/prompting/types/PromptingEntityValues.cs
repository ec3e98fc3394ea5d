/*
 * Keeps PromptingEntityValue items in an immutable, ordered list over a shadow list array. add
 * checks the element and wraps the array that arr.add returns in a new instance, leaving this
 * instance's field as it was. get casts stored elements back. Equality and hashing defer to the
 * wrapped array, so instances whose arrays are equal also compare equal and hash alike.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using TShadow = schema.runtime.@internal.datatypes.ListObjectArray;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingEntityValues : ImmObject {
        /// <summary>
        /// Shared empty list; the public constructor builds an equivalent instance over the same
        /// TShadow.ZERO array.
        /// </summary>
        public static readonly PromptingEntityValues EMPTY = new PromptingEntityValues(TShadow.ZERO);
        private readonly TShadow arr;

        private PromptingEntityValues(TShadow arr) {
            this.arr = arr;
        }

        public PromptingEntityValues() : this(TShadow.ZERO) {
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingEntityValues obj) {
            if (obj == null) {
                return false;
            }
            else if (((Object)this == (Object)obj)) {
                return true;
            }
            // Once null and identity are settled, the result rests entirely on the wrapped arrays'
            // Equals.
            return this.arr.Equals(obj.arr);
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingEntityValues))) || !this.eq(((PromptingEntityValues) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual PromptingEntityValues add(PromptingEntityValue elem) {
            // Null elements are refused here, and add is the only way elements enter, so get's
            // cast always meets a non-null PromptingEntityValue.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PromptingEntityValues(this.arr.add(elem));
        }

        public virtual PromptingEntityValue get(int ix) {
            return ((PromptingEntityValue) this.arr.get(ix));
        }

        /// Used for debugging etc. 
        public override string ToString() {
            int i;
            java.lang.StringBuffer sb;
            sb = new java.lang.StringBuffer();
            sb.append("[");
            // The separator goes only between elements: two items give "[a, b]", one gives "[a]"
            // and an empty list gives "[]".
            for (i = 0; i < this.size(); ++i) {
                sb.append((Object) this.get(i));
                if (i < (this.size() - 1)) {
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
// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
// base.MemberwiseClone, which shares the wrapped array with the original.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
