/*
 * Keeps an ordered sequence of strings in an ObjectArray, and each edit (add, put, insert, remove,
 * move) wraps the array's returned result in a new TColLotusName. Reads go through get, which
 * casts back to string, and through find, which delegates to the array. Equality and hashing both
 * delegate to the wrapped array. EMPTY and the public constructor both start from
 * ObjectArray.ZERO.
 */
namespace genrap.odl_xml.lotus.intf.types {
    /// <summary>
    /// Immutable ordered list of names that are never null. Each edit returns a new list.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class TColLotusName : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TColLotusName EMPTY = new TColLotusName();
        /// <summary>
        /// This is the only state. Every method reads it or replaces it through ObjectArray, and
        /// this class never reassigns it after construction.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private TColLotusName(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        /// <summary>
        /// Starts from ObjectArray.ZERO, the same array EMPTY wraps.
        /// </summary>
        public TColLotusName() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(TColLotusName obj) {
            // Equality depends on order. A null argument throws.
            return arr.Equals(obj.arr);
        }
        /// <summary>
        /// A null or non-TColLotusName argument returns false before eq is reached, so only a
        /// direct call to eq throws on null.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is TColLotusName && eq((TColLotusName)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// Null strings are rejected. An empty string is still accepted.
        /// </summary>
        public virtual TColLotusName add(string elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new TColLotusName(arr.add(elem));
        }
        public virtual TColLotusName put(int i, string elem) {
            // put and insert apply the same non-null rule as add. Index range checks are left to
            // ObjectArray.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new TColLotusName(arr.put(i, elem));
        }
        public virtual TColLotusName insert(int pos, string elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new TColLotusName(arr.insert(pos, elem));
        }
        public virtual TColLotusName remove(int index) {
            return new TColLotusName(arr.remove(index));
        }
        public virtual TColLotusName move(int oldpos, int newpos) {
            return new TColLotusName(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Builds a new list for each appended name. An empty argument returns this same instance.
        /// </summary>
        public virtual TColLotusName concat(TColLotusName obj) {
            TColLotusName result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        /// <summary>
        /// The cast holds because add, put and insert only ever store strings.
        /// </summary>
        public virtual string get(int ix) {
            return (string)this.arr.get(ix);
        }
        public virtual int find(string elem) {
            return this.arr.find(elem);
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"["));
            for (int i = 0; i < this.size(); i++) {
                // Names are appended unquoted, so a list holding "a, b" and one holding "a" and
                // "b" both print as [a, b].
                sb.append(this.get(i));
                if (i < this.size() - 1) sb.append(((string)", "));
            }
            sb.append(((string)"]"));
            return sb.ToString();
        }
        /// <summary>
        /// Uses the array's hash, matching eq, which compares the same arrays.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
