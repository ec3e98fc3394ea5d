/*
 * Holds an immutable ordered list of int values, storing each one as a java.lang.Integer inside an
 * ObjectArray. add, put, insert and find box their int argument, and get unboxes, so callers work
 * only with int. Each change returns a new TColMetaID around the array that the ObjectArray call
 * returns, and the readonly field stays as it was.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class TColMetaID : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TColMetaID EMPTY = new TColMetaID();
        /// <summary>
        /// Every element is an Integer, because all inserting methods box their argument.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private TColMetaID(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public TColMetaID() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(TColMetaID obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is TColMetaID && eq((TColMetaID)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        public virtual TColMetaID add(int elem) {
            // The check always passes, since an int cannot be null; it only keeps the same shape
            // as the object-typed lists.
            schema.runtime.err.SchemaException.ensure((true));
            return new TColMetaID(arr.add(new java.lang.Integer(elem)));
        }
        public virtual TColMetaID put(int i, int elem) {
            schema.runtime.err.SchemaException.ensure((true));
            return new TColMetaID(arr.put(i, new java.lang.Integer(elem)));
        }
        public virtual TColMetaID insert(int pos, int elem) {
            schema.runtime.err.SchemaException.ensure((true));
            return new TColMetaID(arr.insert(pos, new java.lang.Integer(elem)));
        }
        public virtual TColMetaID remove(int index) {
            return new TColMetaID(arr.remove(index));
        }
        public virtual TColMetaID move(int oldpos, int newpos) {
            return new TColMetaID(arr.move(oldpos, newpos));
        }
        public virtual TColMetaID concat(TColMetaID obj) {
            TColMetaID result = this;
            for (int i = 0; i < obj.size(); i++) {
                // Reads each int from obj and boxes it again through add. Example: [1,
                // 2].concat([3]) gives [1, 2, 3].
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual int get(int ix) {
            // The cast holds because only boxed ints are stored; intValue then returns the plain
            // int.
            java.lang.Integer wrapElem = (java.lang.Integer)this.arr.get(ix);
            return wrapElem.intValue();
        }
        public virtual int find(int elem) {
            // Boxes the probe so it can be compared against the stored Integer wrappers.
            return this.arr.find(new java.lang.Integer(elem));
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"["));
            for (int i = 0; i < this.size(); i++) {
                // Appends the plain int, so two elements 4 and 7 give "[4, 7]".
                sb.append(this.get(i));
                if (i < this.size() - 1) sb.append(((string)", "));
            }
            sb.append(((string)"]"));
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Delegated to the wrapped array, the same array that eq compares.
            return this.arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
