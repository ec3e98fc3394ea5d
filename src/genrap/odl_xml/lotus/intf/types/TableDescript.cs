/*
 * Wraps an ObjectArray as an ordered list of TTableMeta entries. add, put and insert reject null,
 * and each returns a new TableDescript around the array that the ObjectArray call produces,
 * leaving this instance unchanged. get casts stored items back to TTableMeta. Equality and hashing
 * defer to the wrapped array.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class TableDescript : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TableDescript EMPTY = new TableDescript();
        /// <summary>
        /// Holds only TTableMeta objects, since every inserting method is typed to TTableMeta.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private TableDescript(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public TableDescript() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(TableDescript obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is TableDescript && eq((TableDescript)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// A null entry fails the check before the array is touched.
        /// </summary>
        public virtual TableDescript add(TTableMeta elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new TableDescript(arr.add(elem));
        }
        public virtual TableDescript put(int i, TTableMeta elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new TableDescript(arr.put(i, elem));
        }
        public virtual TableDescript insert(int pos, TTableMeta elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new TableDescript(arr.insert(pos, elem));
        }
        /// <summary>
        /// No element check is needed; index handling belongs to ObjectArray.remove.
        /// </summary>
        public virtual TableDescript remove(int index) {
            return new TableDescript(arr.remove(index));
        }
        public virtual TableDescript move(int oldpos, int newpos) {
            return new TableDescript(arr.move(oldpos, newpos));
        }
        public virtual TableDescript concat(TableDescript obj) {
            // Re-adds obj's entries one at a time, so each passes the null check again. Example: 1
            // entry concatenated with 2 entries gives 3, with this list's entry first.
            TableDescript result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual TTableMeta get(int ix) {
            // The cast holds because only TTableMeta values are ever inserted.
            return (TTableMeta)this.arr.get(ix);
        }
        public virtual int find(TTableMeta elem) {
            return this.arr.find(elem);
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"["));
            // Each entry is rendered through StringBuffer.append, with ", " only between entries,
            // so an empty list gives "[]".
            for (int i = 0; i < this.size(); i++) {
                sb.append(this.get(i));
                if (i < this.size() - 1) sb.append(((string)", "));
            }
            sb.append(((string)"]"));
            return sb.ToString();
        }
        public override int GetHashCode() {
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
