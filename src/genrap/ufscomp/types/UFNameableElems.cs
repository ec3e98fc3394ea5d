/*
 * Immutable ordered list of UFNameableElem values backed by a ListObjectArray. add returns a new
 * list instead of changing this one, and equality and hashing are delegated to the backing array.
 */
namespace genrap.ufscomp.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFNameableElems : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list. The public no-arg constructor builds an equal empty instance over the
        /// same ListObjectArray.ZERO.
        /// </summary>
        public static readonly UFNameableElems EMPTY = new UFNameableElems();
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
        private UFNameableElems(schema.runtime.@internal.datatypes.ListObjectArray arr) {
            this.arr = arr;
        }

        public UFNameableElems()
            : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
        }

        public virtual bool eq(UFNameableElems obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return this.arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is UFNameableElems && this.eq((UFNameableElems)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual UFNameableElems add(UFNameableElem elem) {
            // Null elements are refused, so every stored element has passed this check.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new UFNameableElems(this.arr.add((object)elem));
        }

        public virtual UFNameableElem get(int ix) {
            return (UFNameableElem)this.arr.get(ix);
        }

        /// <summary>
        /// Joins the elements' own text with ", " inside brackets. Two elements print as
        /// [entity(...), fun(...)] and an empty list prints as [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.append((object)this.get(i));
                if (i < this.size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
    }
}
