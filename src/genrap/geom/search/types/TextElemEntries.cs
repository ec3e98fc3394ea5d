/*
 * Immutable list of TextElemEntry values backed by a ListObjectArray. add wraps the array returned
 * by arr.add in a new TextElemEntries, and the receiver's readonly field stays as it was.
 * Equality, hashing, size and indexing all delegate to the backing array.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextElemEntries : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list. The public constructor also produces an empty list over
        /// ListObjectArray.ZERO, and the two compare through arr.Equals.
        /// </summary>
        public static readonly TextElemEntries EMPTY = new TextElemEntries();

        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

        private TextElemEntries(schema.runtime.@internal.datatypes.ListObjectArray arr) : 
                base() {
            this.arr = arr;
        }

        public TextElemEntries() : 
                this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
        }

        public virtual bool eq(TextElemEntries obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (((this.arr.Equals(obj.arr))? 1 : 0) != 0);
        }

        public override bool Equals(Object obj) {
            return (((obj is TextElemEntries) && this.eq(((TextElemEntries)obj)))? 1 : 0) != 0;
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// A null entry is guarded against before the element is appended.
        /// </summary>
        public virtual TextElemEntries add(TextElemEntry elem) {
            SchemaException.ensure(((Object)elem) != null);
            return (new genrap.geom.search.types.TextElemEntries(arr.add(((Object)elem))));
        }

        /// <summary>
        /// Casts the stored object back to TextElemEntry; index handling is left to
        /// ListObjectArray.get.
        /// </summary>
        public virtual TextElemEntry get(int ix) {
            return ((TextElemEntry)(object)arr.get(ix));
        }

        /// <summary>
        /// Separators are written only between entries. Two entries print as [a, b], and an empty
        /// list prints as [].
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = (new java.lang.StringBuffer());
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                sb.append(this.get(i));
                if (i < (size() - 1)) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }


    } //end of class TextElemEntries
} //end of namespace genrap.geom.search.types
