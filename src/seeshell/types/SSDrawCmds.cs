/*
 * Holds an immutable sequence of drawing commands backed by a ListObjectArray. add does not
 * reassign the receiver's list; it returns a new SSDrawCmds that wraps whatever arr.add produces.
 * EMPTY and the public constructor both start from ListObjectArray.ZERO, and equality, hashing and
 * size all defer to that list.
 */
using System;
using System.Text;
namespace seeshell {
    namespace types {
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class SSDrawCmds : schema.runtime.datatypes.ImmObject {
            public static readonly SSDrawCmds EMPTY = new SSDrawCmds();
            readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
            SSDrawCmds(schema.runtime.@internal.datatypes.ListObjectArray arr) {
                this.arr = arr;
            }
            public SSDrawCmds() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {}
            public virtual Boolean eq(SSDrawCmds obj) {
                if (obj == null) {
                    return false;
                }
                if ((Object)this == (Object)obj) {
                    return true;
                }
                return arr.Equals(obj.arr);
            }
            public override Boolean Equals(Object obj) {
                return obj is SSDrawCmds && eq((SSDrawCmds)obj);
            }
            public virtual int size() {
                return arr.size();
            }
            /// <summary>
            /// Rejects a null command. The caller must keep the returned value, because this
            /// instance's readonly arr field is not reassigned.
            /// </summary>
            public virtual SSDrawCmds add(SSDrawCmd elem) {
                schema.runtime.err.SchemaException.ensure(elem != null);
                return new SSDrawCmds(arr.add(elem));
            }
            /// <summary>
            /// Casts the stored element back to SSDrawCmd; arr.get decides what happens with an
            /// index out of range.
            /// </summary>
            public virtual SSDrawCmd get(int ix) {
                return (SSDrawCmd)arr.get(ix);
            }
            /// <summary>
            /// Joins the commands with a comma and a space inside brackets, so two commands print
            /// as [a, b] and an empty list prints as [].
            /// </summary>
            public override String ToString() {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                for (int i = 0; i < size(); i++) {
                    sb.Append(get(i));
                    if (i < size() - 1) {
                        sb.Append(", ");
                    }
                }
                sb.Append("]");
                return sb.ToString();
            }
            public override int GetHashCode() {
                return arr.GetHashCode();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
