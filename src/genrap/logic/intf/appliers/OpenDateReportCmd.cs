/*
 * Bundles a DataReport, an FSPath and a SimpleDataDict held as sdd into one immutable command
 * value. create and each setter reject null, and the constructor is private, so all three fields
 * are always set. Each setter returns a new command that keeps the other two fields. Equality
 * checks report, path and sdd in that order through their own eq methods, stopping at the first
 * mismatch. The hash combines all three field hashes with a type constant and is cached once
 * computed.
 */
namespace genrap.logic.intf.appliers {
    
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using genrap.reportschema;
    using genrap.reportschema.fileFormat;
    
    
    ///<summary>
    /// TYPE OpenDateReportCmd
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenDateReportCmd : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 0-1791722226;
        
        /// <summary>
        /// Cached hash; zero marks it as not yet computed, and a setter's new instance starts over
        /// at zero.
        /// </summary>
        private int hash = 0;
        
        private readonly DataReport report;
        
        private readonly FSPath path;
        
        private readonly SimpleDataDict sdd;
        
        /// <summary>
        /// Stores the arguments unchecked; create and the setters validate them before calling.
        /// </summary>
        private OpenDateReportCmd(DataReport report, FSPath path, SimpleDataDict sdd) {
            this.report = report;
            this.path = path;
            this.sdd = sdd;
        }
        
        public static OpenDateReportCmd create(DataReport report, FSPath path, SimpleDataDict sdd) {
            SchemaException.ensure(report != null);
            SchemaException.ensure(path != null);
            SchemaException.ensure(sdd != null);
            return new OpenDateReportCmd(report, path, sdd);
        }
        
        public virtual DataReport getReport() {
            return this.report;
        }
        
        public virtual FSPath getPath() {
            return this.path;
        }
        
        public virtual SimpleDataDict getSdd() {
            return this.sdd;
        }
        
        /// <summary>
        /// Swaps in a new report while path and sdd are copied from the receiver.
        /// </summary>
        public virtual OpenDateReportCmd setReport(DataReport report) {
            SchemaException.ensure(report != null);
            return new OpenDateReportCmd(report, this.path, this.sdd);
        }
        
        /// <summary>
        /// Swaps in a new path while report and sdd are copied from the receiver.
        /// </summary>
        public virtual OpenDateReportCmd setPath(FSPath path) {
            SchemaException.ensure(path != null);
            return new OpenDateReportCmd(this.report, path, this.sdd);
        }
        
        /// <summary>
        /// Swaps in a new sdd while report and path are copied from the receiver.
        /// </summary>
        public virtual OpenDateReportCmd setSdd(SimpleDataDict sdd) {
            SchemaException.ensure(sdd != null);
            return new OpenDateReportCmd(this.report, this.path, sdd);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is OpenDateReportCmd)
                        && this.eq(((OpenDateReportCmd)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public virtual bool eq(OpenDateReportCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Short-circuits: path is compared only if the reports match, and sdd only if the
            // paths match too.
            return ((((OpenDateReportCmd.eqReport(this, obj)
                        && (OpenDateReportCmd.eqPath(this, obj)
                            && OpenDateReportCmd.eqSdd(this, obj)))
                        != false)
                    ? 1
                    : 0)
                        != 0);
        }
        
        /// <summary>
        /// Treats two nulls as equal and one null as unequal before handing over to DataReport.eq.
        /// </summary>
        private static bool eqReport(OpenDateReportCmd o1, OpenDateReportCmd o2) {
            DataReport a = o1.getReport();
            DataReport b = o2.getReport();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        private static bool eqPath(OpenDateReportCmd o1, OpenDateReportCmd o2) {
            FSPath a = o1.getPath();
            FSPath b = o2.getPath();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        private static bool eqSdd(OpenDateReportCmd o1, OpenDateReportCmd o2) {
            SimpleDataDict a = o1.getSdd();
            SimpleDataDict b = o2.getSdd();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        /// <summary>
        /// Renders as {report=..., path=..., sdd=...}, using each field's own text.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("report=");
            sb.append(this.getReport());
            sb.append(", ");
            sb.append("path=");
            sb.append(this.getPath());
            sb.append(", ");
            sb.append("sdd=");
            sb.append(this.getSdd());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = OpenDateReportCmd.TYPE_HASH;
                // Each field's hash plus its own offset is XORed in turn; no null checks are
                // needed because every field is non-null by construction.
                hash = (hash ^ (this.report.GetHashCode() + 2035981956));
                hash = (hash ^ (this.path.GetHashCode() + 0-605765259));
                hash = (hash ^ (this.sdd.GetHashCode() + 1227388131));
                // A zero result is swapped for TYPE_HASH so the cache marker stays unambiguous.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
