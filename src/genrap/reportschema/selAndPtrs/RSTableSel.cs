/*
 * Immutable table selection made of a table pointer and typed begin and end selection pointers
 * from the document package, all three checked for null on creation and in each setter. Values are
 * wrapped by RSSel.createTable or built directly through RSSel.mkTable. setTablePtr, setBegin and
 * setEnd return a new selection with one part replaced. Equality compares all three parts with
 * their eq methods. The hash combines their GetHashCode values and is cached after first use.
 */
namespace genrap.reportschema.selAndPtrs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableSel : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 540109581;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Table the selection lies in.
        /// </summary>
        private readonly RSContentElemPtr tablePtr;
        
        /// <summary>
        /// Start of the selection; begin is not ordered against end here, so the two pointers are
        /// kept as given.
        /// </summary>
        private readonly genrap.reportschema.document.RSTableSelPtr begin;
        
        private readonly genrap.reportschema.document.RSTableSelPtr end;
        
        /// <summary>
        /// Stores its arguments unchecked; create and the setters run the null checks first.
        /// </summary>
        private RSTableSel(
                    RSContentElemPtr tablePtr
                            , genrap.reportschema.document.RSTableSelPtr begin
                            , genrap.reportschema.document.RSTableSelPtr end) {
            this.hash = 0;
            this.tablePtr = tablePtr;
            this.begin = begin;
            this.end = end;
        }
        
        /// <summary>
        /// Checks tablePtr, begin and end with SchemaException.ensure in that order before
        /// building.
        /// </summary>
        public static RSTableSel create(
                    RSContentElemPtr tablePtr
                            , genrap.reportschema.document.RSTableSelPtr begin
                            , genrap.reportschema.document.RSTableSelPtr end) {
            int tmp1;
            if ((tablePtr == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            int tmp2;
            if ((begin == null)) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp2 != 0));
            int tmp3;
            if ((end == null)) {
                tmp3 = 0;
            }
            else {
                tmp3 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp3 != 0));
            return new RSTableSel(tablePtr, begin, end);
        }
        
        public virtual RSContentElemPtr getTablePtr() {
            return this.tablePtr;
        }
        
        public virtual genrap.reportschema.document.RSTableSelPtr getBegin() {
            return this.begin;
        }
        
        public virtual genrap.reportschema.document.RSTableSelPtr getEnd() {
            return this.end;
        }
        
        /// <summary>
        /// Returns a new selection on another table, sharing begin and end with the receiver.
        /// </summary>
        public virtual RSTableSel setTablePtr(RSContentElemPtr tablePtr) {
            int tmp4;
            if ((tablePtr == null)) {
                tmp4 = 0;
            }
            else {
                tmp4 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp4 != 0));
            return new RSTableSel(tablePtr, this.begin, this.end);
        }
        
        /// <summary>
        /// Returns a new selection with a new start; tablePtr and end are shared with the receiver.
        /// </summary>
        public virtual RSTableSel setBegin(genrap.reportschema.document.RSTableSelPtr begin) {
            int tmp5;
            if ((begin == null)) {
                tmp5 = 0;
            }
            else {
                tmp5 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp5 != 0));
            return new RSTableSel(this.tablePtr, begin, this.end);
        }
        
        /// <summary>
        /// Returns a new selection with a new end; tablePtr and begin are shared with the receiver.
        /// </summary>
        public virtual RSTableSel setEnd(genrap.reportschema.document.RSTableSelPtr end) {
            int tmp6;
            if ((end == null)) {
                tmp6 = 0;
            }
            else {
                tmp6 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp6 != 0));
            return new RSTableSel(this.tablePtr, this.begin, end);
        }
        
        public override bool Equals(object obj) {
            int tmp7;
            if ((!(obj is RSTableSel) 
                        || !this.eq(((RSTableSel)(obj))))) {
                tmp7 = 0;
            }
            else {
                tmp7 = 1;
            }
            return (tmp7 != 0);
        }
        
        /// <summary>
        /// All three parts must match; checking stops at the first part that differs, in the order
        /// table pointer, begin, end.
        /// </summary>
        public virtual bool eq(RSTableSel obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp8;
            if (((!genrap.reportschema.selAndPtrs.RSTableSel.eqTablePtr(this, obj) 
                        || !genrap.reportschema.selAndPtrs.RSTableSel.eqBegin(this, obj)) 
                        || !genrap.reportschema.selAndPtrs.RSTableSel.eqEnd(this, obj))) {
                tmp8 = 0;
            }
            else {
                tmp8 = 1;
            }
            return (tmp8 != 0);
        }
        
        /// <summary>
        /// Two null table pointers count as equal and a single null as different; otherwise
        /// RSContentElemPtr.eq decides.
        /// </summary>
        private static bool eqTablePtr(RSTableSel o1, RSTableSel o2) {
            RSContentElemPtr x1 = o1.getTablePtr();
            RSContentElemPtr x2 = o2.getTablePtr();
            int tmp9;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp9 = 0;
                }
                else {
                    tmp9 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !x1.eq(x2))) {
                    tmp9 = 0;
                }
                else {
                    tmp9 = 1;
                }
            }
            return (tmp9 != 0);
        }
        
        /// <summary>
        /// The same null-aware rule for begin, with RSTableSelPtr.eq deciding when both are
        /// present.
        /// </summary>
        private static bool eqBegin(RSTableSel o1, RSTableSel o2) {
            genrap.reportschema.document.RSTableSelPtr x1 = o1.getBegin();
            genrap.reportschema.document.RSTableSelPtr x2 = o2.getBegin();
            int tmp10;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp10 = 0;
                }
                else {
                    tmp10 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !x1.eq(x2))) {
                    tmp10 = 0;
                }
                else {
                    tmp10 = 1;
                }
            }
            return (tmp10 != 0);
        }
        
        private static bool eqEnd(RSTableSel o1, RSTableSel o2) {
            genrap.reportschema.document.RSTableSelPtr x1 = o1.getEnd();
            genrap.reportschema.document.RSTableSelPtr x2 = o2.getEnd();
            int tmp11;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp11 = 0;
                }
                else {
                    tmp11 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !x1.eq(x2))) {
                    tmp11 = 0;
                }
                else {
                    tmp11 = 1;
                }
            }
            return (tmp11 != 0);
        }
        
        /// <summary>
        /// Formats as {tablePtr=..., begin=..., end=...} using each part's own text.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("tablePtr=");
            buffer.append(this.getTablePtr());
            buffer.append(", ");
            buffer.append("begin=");
            buffer.append(this.getBegin());
            buffer.append(", ");
            buffer.append("end=");
            buffer.append(this.getEnd());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // Each part gets its own offset before the XOR; the table-pointer offset is the
                // one RSTablePlace uses for its table pointer. The parts are dereferenced without
                // null tests, relying on the checks in create and the setters.
                h = (h ^ (this.tablePtr.GetHashCode() + 1900149136));
                h = (h ^ (this.begin.GetHashCode() + -1611676327));
                h = (h ^ (this.end.GetHashCode() + 1227374987));
                // A zero result is replaced by TYPE_HASH so zero keeps meaning not yet computed.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RSTableSel)(base.MemberwiseClone()));
        }
    }
}
