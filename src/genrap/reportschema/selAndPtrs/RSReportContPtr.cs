/*
 * Immutable pair of a ReportElemPtr kind and an RSContentPtr ptr, both checked for null whenever a
 * value is made. Values come from create. setKind and setPtr return a new pair with one side
 * replaced and leave the original unchanged. Equality goes through eq, which compares each side
 * with that side's own eq method. The hash is built from both sides' GetHashCode on first use and
 * then cached.
 */
namespace genrap.reportschema.selAndPtrs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSReportContPtr : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value of the hash, and the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 915815879;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly ReportElemPtr kind;
        
        private readonly RSContentPtr ptr;
        
        /// <summary>
        /// Does no checks itself; create, setKind and setPtr run the null checks before calling it.
        /// </summary>
        private RSReportContPtr(ReportElemPtr kind, RSContentPtr ptr) {
            this.hash = 0;
            this.kind = kind;
            this.ptr = ptr;
        }
        
        /// <summary>
        /// Both parts are checked non-null with SchemaException.ensure, kind first, then ptr.
        /// </summary>
        public static RSReportContPtr create(ReportElemPtr kind, RSContentPtr ptr) {
            int tmp1;
            if ((kind == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            int tmp2;
            if ((ptr == null)) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp2 != 0));
            return new RSReportContPtr(kind, ptr);
        }
        
        public virtual ReportElemPtr getKind() {
            return this.kind;
        }
        
        public virtual RSContentPtr getPtr() {
            return this.ptr;
        }
        
        /// <summary>
        /// Returns a fresh pair sharing this ptr, with its own empty hash cache; the receiver is
        /// not changed.
        /// </summary>
        public virtual RSReportContPtr setKind(ReportElemPtr kind) {
            int tmp1;
            if ((kind == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            return new RSReportContPtr(kind, this.ptr);
        }
        
        /// <summary>
        /// Returns a fresh pair sharing this kind after the same null check on the new ptr.
        /// </summary>
        public virtual RSReportContPtr setPtr(RSContentPtr ptr) {
            int tmp3;
            if ((ptr == null)) {
                tmp3 = 0;
            }
            else {
                tmp3 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp3 != 0));
            return new RSReportContPtr(this.kind, ptr);
        }
        
        /// <summary>
        /// Anything that is not an RSReportContPtr, including null, is unequal; otherwise eq
        /// decides.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp4;
            if ((!(obj is RSReportContPtr) 
                        || !this.eq(((RSReportContPtr)(obj))))) {
                tmp4 = 0;
            }
            else {
                tmp4 = 1;
            }
            return (tmp4 != 0);
        }
        
        /// <summary>
        /// Equal when both kind and ptr match under eqKind and eqPtr; the ptr comparison is skipped
        /// once the kinds differ.
        /// </summary>
        public virtual bool eq(RSReportContPtr obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp5;
            if (((!genrap.reportschema.selAndPtrs.RSReportContPtr.eqKind(this, obj) 
                        || !genrap.reportschema.selAndPtrs.RSReportContPtr.eqPtr(this, obj)))) {
                tmp5 = 0;
            }
            else {
                tmp5 = 1;
            }
            return (tmp5 != 0);
        }
        
        /// <summary>
        /// Treats two null kinds as equal and a single null as unequal, then defers to
        /// ReportElemPtr.eq.
        /// </summary>
        private static bool eqKind(RSReportContPtr o1, RSReportContPtr o2) {
            ReportElemPtr x1 = o1.getKind();
            ReportElemPtr x2 = o2.getKind();
            int tmp6;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp6 = 0;
                }
                else {
                    tmp6 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !x1.eq(x2))) {
                    tmp6 = 0;
                }
                else {
                    tmp6 = 1;
                }
            }
            return (tmp6 != 0);
        }
        
        private static bool eqPtr(RSReportContPtr o1, RSReportContPtr o2) {
            RSContentPtr x1 = o1.getPtr();
            RSContentPtr x2 = o2.getPtr();
            int tmp7;
            if ((x1 == null)) {
                if ((x2 != null)) {
                    tmp7 = 0;
                }
                else {
                    tmp7 = 1;
                }
            }
            else {
                if (((x2 == null) 
                            || !x1.eq(x2))) {
                    tmp7 = 0;
                }
                else {
                    tmp7 = 1;
                }
            }
            return (tmp7 != 0);
        }
        
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("kind=");
            buffer.append(this.getKind());
            buffer.append(", ");
            buffer.append("ptr=");
            buffer.append(this.getPtr());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // Each part's hash is shifted by its own constant before the XOR, so kind and ptr
                // do not enter the hash the same way. Neither part is null-tested here; this
                // relies on the checks in create and the setters.
                h = (h ^ (this.kind.GetHashCode() + -605906716));
                h = (h ^ (this.ptr.GetHashCode() + 1227385758));
                // A zero result is replaced by TYPE_HASH so the cache field can keep zero as its
                // not-yet-computed marker.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RSReportContPtr)(base.MemberwiseClone()));
        }
    }
}
