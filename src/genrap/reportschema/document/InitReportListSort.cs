/*
 * Wraps an ObjectArray as an immutable, ordered list of InitReportListSortElem values. Each
 * editing method (add, put, insert, remove, move, concat) returns a new InitReportListSort around
 * the array that the matching ObjectArray call returns, and the receiver's field is never
 * reassigned. Equality and hashing are delegated entirely to the wrapped array. get casts each
 * stored object back to the element type. EMPTY and the public constructor both start from
 * ObjectArray.ZERO.
 */
namespace genrap.reportschema.document {
    public class InitReportListSort : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list; no method here reassigns its array, so it can serve as the starting
        /// point for building lists with add.
        /// </summary>
        public static readonly genrap.reportschema.document.InitReportListSort EMPTY = new genrap.reportschema.document.InitReportListSort();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private InitReportListSort(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public InitReportListSort()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// obj must not be null, since there is no null check here; Equals only calls this after a
        /// type test, which a null argument fails.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.InitReportListSort obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.InitReportListSort && this.eq(((genrap.reportschema.document.InitReportListSort)obj));
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// add, put and insert all reject null elements, so every element stored through this class
        /// is non-null.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportListSort add(genrap.reportschema.document.InitReportListSortElem elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.InitReportListSort(arr.add(elem));
        }
        public virtual genrap.reportschema.document.InitReportListSort put(int i, genrap.reportschema.document.InitReportListSortElem elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.InitReportListSort(arr.put(i, elem));
        }
        public virtual genrap.reportschema.document.InitReportListSort insert(int pos, genrap.reportschema.document.InitReportListSortElem elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.InitReportListSort(arr.insert(pos, elem));
        }
        /// <summary>
        /// remove and move pass their positions straight to ObjectArray; range handling is left to
        /// it.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportListSort remove(int index) {
            return new genrap.reportschema.document.InitReportListSort(arr.remove(index));
        }
        public virtual genrap.reportschema.document.InitReportListSort move(int oldpos, int newpos) {
            return new genrap.reportschema.document.InitReportListSort(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time through add, and each step produces a new list. For
        /// example, [a] concat [b, c] yields [a, b, c] after two adds, and neither input changes.
        /// Because obj cannot change while the loop runs, concatenating a list with itself stops
        /// after its original size.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportListSort concat(genrap.reportschema.document.InitReportListSort obj) {
            genrap.reportschema.document.InitReportListSort res = this;
            for (int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        public virtual genrap.reportschema.document.InitReportListSortElem get(int ix) {
            System.Object val = arr.get(ix);
            return ((genrap.reportschema.document.InitReportListSortElem)(val));
        }
        public virtual int find(genrap.reportschema.document.InitReportListSortElem elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Joins the elements as [e1, e2]; the separator goes only between elements, and an empty
        /// list gives [].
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
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the same ObjectArray
        /// reference.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
