/*
 * Wraps an ObjectArray as a typed, ordered list of LotusColumn items. Each modifying call wraps
 * the array returned by the matching ObjectArray call in a new LotusColumns and leaves this
 * instance's readonly field untouched. add, put and insert reject null, and get casts back to
 * LotusColumn, so the list holds only columns that passed those checks. Equality and hashing are
 * delegated to the underlying array.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LotusColumns : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly genrap.odl_xml.lotus.intf.types.LotusColumns EMPTY = new genrap.odl_xml.lotus.intf.types.LotusColumns();
        /// <summary>
        /// Assigned only in the constructor. It holds only LotusColumn objects, because every
        /// inserting method takes that type.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private LotusColumns(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        /// <summary>
        /// Starts from ObjectArray.ZERO, the same array that EMPTY wraps.
        /// </summary>
        public LotusColumns() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(genrap.odl_xml.lotus.intf.types.LotusColumns obj) {
            // There is no null check here; Equals screens out null and other types with its is
            // test before calling this.
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is LotusColumns && eq((LotusColumns)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        public virtual LotusColumns add(genrap.odl_xml.lotus.intf.types.LotusColumn elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new LotusColumns(arr.add(elem));
        }
        public virtual LotusColumns put(int i, genrap.odl_xml.lotus.intf.types.LotusColumn elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new LotusColumns(arr.put(i, elem));
        }
        public virtual LotusColumns insert(int pos, genrap.odl_xml.lotus.intf.types.LotusColumn elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new LotusColumns(arr.insert(pos, elem));
        }
        public virtual LotusColumns remove(int index) {
            return new LotusColumns(arr.remove(index));
        }
        public virtual LotusColumns move(int oldpos, int newpos) {
            return new LotusColumns(arr.move(oldpos, newpos));
        }
        public virtual LotusColumns concat(LotusColumns obj) {
            // Appends obj's items one at a time through add, so each item gets the null check and
            // every step allocates a new wrapper. Example: [a, b].concat([c]) gives [a, b, c].
            // Passing this itself gives the list twice, because the loop never changes obj.
            LotusColumns result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual genrap.odl_xml.lotus.intf.types.LotusColumn get(int ix) {
            return (genrap.odl_xml.lotus.intf.types.LotusColumn)this.arr.get(ix);
        }
        public virtual int find(genrap.odl_xml.lotus.intf.types.LotusColumn elem) {
            return this.arr.find(elem);
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"["));
            // Separators go only between items: two items give "[x, y]", and none gives "[]".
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
        /// Shallow copy: the clone shares the same arr with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
