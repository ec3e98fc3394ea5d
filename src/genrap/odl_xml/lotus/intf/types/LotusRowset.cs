/*
 * Wraps an ObjectArray as an ordered list of LotusRow items. Every change returns a new
 * LotusRowset around the array that the ObjectArray call returns. The readonly field is never
 * reassigned. Null rows are refused on add, put and insert, and get casts each stored item back to
 * LotusRow. Equality and hashing go straight to the wrapped array.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LotusRowset : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly LotusRowset EMPTY = new LotusRowset();
        /// <summary>
        /// Holds only LotusRow objects, because all inserting methods are typed to LotusRow.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private LotusRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public LotusRowset() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(LotusRowset obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is LotusRowset && eq((LotusRowset)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// A null row is rejected before the array is touched.
        /// </summary>
        public virtual LotusRowset add(LotusRow elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new LotusRowset(arr.add(elem));
        }
        public virtual LotusRowset put(int i, LotusRow elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new LotusRowset(arr.put(i, elem));
        }
        public virtual LotusRowset insert(int pos, LotusRow elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new LotusRowset(arr.insert(pos, elem));
        }
        public virtual LotusRowset remove(int index) {
            // No element check is needed; index handling is left to ObjectArray.remove.
            return new LotusRowset(arr.remove(index));
        }
        public virtual LotusRowset move(int oldpos, int newpos) {
            return new LotusRowset(arr.move(oldpos, newpos));
        }
        public virtual LotusRowset concat(LotusRowset obj) {
            // Adds obj's rows one by one through add, giving a new wrapper per row. Example: a
            // rowset of 2 rows concatenated with one of 3 yields 5 rows, with this rowset's rows
            // first.
            LotusRowset result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual LotusRow get(int ix) {
            // The cast holds because only LotusRow values are ever inserted.
            return (LotusRow)this.arr.get(ix);
        }
        public virtual int find(LotusRow elem) {
            return this.arr.find(elem);
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"["));
            // A comma goes only after items that are not last, so three rows give "[r1, r2, r3]".
            for (int i = 0; i < this.size(); i++) {
                sb.append(this.get(i));
                if (i < this.size() - 1) sb.append(((string)", "));
            }
            sb.append(((string)"]"));
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Uses the same array as eq, so equal rowsets hash alike.
            return this.arr.GetHashCode();
        }
        /// <summary>
        /// Shallow copy: the clone shares arr with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
