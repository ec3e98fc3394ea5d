/*
 * Keeps an immutable, ordered list of InitReportValueParam on top of an ObjectArray. Editing calls
 * go through the matching ObjectArray method and wrap its result in a new InitReportValueParams,
 * and this instance's field is never reassigned. Equality and hashing come straight from the
 * wrapped array, so two lists are equal exactly when their arrays say so. Elements come back from
 * get through a cast to InitReportValueParam.
 */
namespace genrap.reportschema.document {
    public class InitReportValueParams : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO; lists are typically grown from it with add
        /// or concat.
        /// </summary>
        public static readonly genrap.reportschema.document.InitReportValueParams EMPTY = new genrap.reportschema.document.InitReportValueParams();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private InitReportValueParams(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public InitReportValueParams()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// There is no null check here, so obj must be non-null; Equals reaches this only after a
        /// type test that null fails.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.InitReportValueParams obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.InitReportValueParams && this.eq(((genrap.reportschema.document.InitReportValueParams)obj));
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// add, put and insert reject a null element before touching the array.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportValueParams add(genrap.reportschema.document.InitReportValueParam elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.InitReportValueParams(arr.add(elem));
        }
        public virtual genrap.reportschema.document.InitReportValueParams put(int i, genrap.reportschema.document.InitReportValueParam elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.InitReportValueParams(arr.put(i, elem));
        }
        public virtual genrap.reportschema.document.InitReportValueParams insert(int pos, genrap.reportschema.document.InitReportValueParam elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.InitReportValueParams(arr.insert(pos, elem));
        }
        public virtual genrap.reportschema.document.InitReportValueParams remove(int index) {
            return new genrap.reportschema.document.InitReportValueParams(arr.remove(index));
        }
        public virtual genrap.reportschema.document.InitReportValueParams move(int oldpos, int newpos) {
            return new genrap.reportschema.document.InitReportValueParams(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Adds obj's elements in order through add, one new list per step. For example, [p] concat
        /// [q] gives [p, q], and both inputs stay as they were. obj.size() is fixed for the whole
        /// loop, even when obj is this list.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportValueParams concat(genrap.reportschema.document.InitReportValueParams obj) {
            genrap.reportschema.document.InitReportValueParams res = this;
            for (int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        /// <summary>
        /// Elements stored through this class are all InitReportValueParam, so the cast holds for
        /// them.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportValueParam get(int ix) {
            System.Object val = arr.get(ix);
            return ((genrap.reportschema.document.InitReportValueParam)(val));
        }
        public virtual int find(genrap.reportschema.document.InitReportValueParam elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Writes [p1, p2] with a comma only between items; an empty list gives [].
        /// </summary>
        public override System.String ToString() {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append("[");
            for (int i = 0; i < size(); i++) {
                _sb.Append(get(i));
                if (i < size() - 1) {
                    _sb.Append(", ");
                }
            }
            _sb.Append("]");
            return _sb.ToString();
        }
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the ObjectArray
        /// reference.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
