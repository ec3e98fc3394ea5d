/*
 * Holds the inputs shown by the RTF options dialog, a header, a file name and an OK-enabled flag,
 * as an immutable value. The create factory and the setters pass non-null checks on header and
 * fileName to SchemaException.ensure. Each setter returns a new instance with one field changed
 * and leaves the original untouched. Equality compares all three fields, and the hash mixes all
 * three and is cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using com.ms.vjsharp.lang;
    using gumga = genrap.ui.appLogic.mgrs.types;
    using java = com.ms.vjsharp.lang;
    using runtime = schema.runtime;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFOptionsDialogInputs : runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, and the stored value whenever the mixed result comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1351552555;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed; the fallback to TYPE_HASH keeps a real
        /// result from being 0.
        /// </summary>
        private int hash;

        private readonly gumga.RTFOptionsHeader header;

        private readonly string fileName;

        private readonly bool okEnabled;
        
        /// <summary>
        /// Private constructor, reached only through create and the setters, which do the null
        /// checks.
        /// </summary>
        private RTFOptionsDialogInputs(RTFOptionsHeader header, string fileName, bool okEnabled) {
            this.hash = (int)(0);
            this.header = header;
            this.fileName = fileName;
            this.okEnabled = okEnabled;
        }
        
        /// <summary>
        /// header and fileName must be non-null. okEnabled has no constraint, so its ensure(true)
        /// check always passes.
        /// </summary>
        public static RTFOptionsDialogInputs create(RTFOptionsHeader header, string fileName, bool okEnabled) {
            runtime.err.SchemaException.ensure((header != null));
            runtime.err.SchemaException.ensure((fileName != null));
            runtime.err.SchemaException.ensure(true);
            return new RTFOptionsDialogInputs(header, fileName, okEnabled);
        }
        
        public virtual RTFOptionsHeader getHeader() {
            return this.header;
        }
        
        public virtual string getFileName() {
            return this.fileName;
        }
        
        public virtual bool getOkEnabled() {
            return ((bool)(this.okEnabled));
        }
        
        /// <summary>
        /// Copies the other two fields unchanged; calling a setter with the current value still
        /// allocates a new instance.
        /// </summary>
        public virtual RTFOptionsDialogInputs setHeader(RTFOptionsHeader header) {
            runtime.err.SchemaException.ensure((header != null));
            return new RTFOptionsDialogInputs(header, this.fileName, this.okEnabled);
        }
        
        public virtual RTFOptionsDialogInputs setFileName(string fileName) {
            runtime.err.SchemaException.ensure((fileName != null));
            return new RTFOptionsDialogInputs(this.header, fileName, this.okEnabled);
        }
        
        public virtual RTFOptionsDialogInputs setOkEnabled(bool okEnabled) {
            runtime.err.SchemaException.ensure(true);
            return new RTFOptionsDialogInputs(this.header, this.fileName, okEnabled);
        }
        
        public override bool Equals(object obj) {
            if ((obj is RTFOptionsDialogInputs)) {
                return ((bool)(this.eq(((RTFOptionsDialogInputs)(obj)))));
            }
            return ((bool)(false));
        }
        
        /// <summary>
        /// Short-circuits on the first field that differs, checking header, then file name, then
        /// the flag.
        /// </summary>
        public virtual bool eq(RTFOptionsDialogInputs obj) {
            if ((obj == null)) {
                return ((bool)(false));
            }
            if ((this == obj)) {
                return ((bool)(true));
            }
            if (((eqHeader(this, obj) && eqFileName(this, obj)) 
                        && eqOkEnabled(this, obj))) {
                return ((bool)(true));
            }
            return ((bool)(false));
        }
        
        /// <summary>
        /// Null-aware, although every shown path into the constructor requires a non-null header.
        /// Header equality uses the header's own eq.
        /// </summary>
        private static bool eqHeader(RTFOptionsDialogInputs o1, RTFOptionsDialogInputs o2) {
            gumga.RTFOptionsHeader v1 = o1.getHeader();
            gumga.RTFOptionsHeader v2 = o2.getHeader();
            if ((v1 == null)) {
                return ((bool)((v2 == null)));
            }
            else if (((v2 == null) 
                        || !v1.eq(v2))) {
                return ((bool)(false));
            }
            return ((bool)(true));
        }
        
        /// <summary>
        /// Compares with java.StringImpl.equals after the same null handling as eqHeader.
        /// </summary>
        private static bool eqFileName(RTFOptionsDialogInputs o1, RTFOptionsDialogInputs o2) {
            string v1 = o1.getFileName();
            string v2 = o2.getFileName();
            if ((v1 == null)) {
                return ((bool)((v2 == null)));
            }
            else if (((v2 == null) 
                        || !java.StringImpl.equals(v1, v2))) {
                return ((bool)(false));
            }
            return ((bool)(true));
        }
        
        private static bool eqOkEnabled(RTFOptionsDialogInputs o1, RTFOptionsDialogInputs o2) {
            bool v1 = o1.getOkEnabled();
            bool v2 = o2.getOkEnabled();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Produces text of the form {header=&lt;header text&gt;, fileName=report.rtf,
        /// okEnabled=true}.
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer sb;
            sb = new global::java.lang.StringBuffer();
            sb = sb.append("{");
            sb = sb.append("header=");
            sb = sb.append(((gumga.RTFOptionsHeader)(this.getHeader())));
            sb = sb.append(", ");
            sb = sb.append("fileName=");
            sb = sb.append(((string)(this.getFileName())));
            sb = sb.append(", ");
            sb = sb.append("okEnabled=");
            sb = sb.append(((bool)(this.getOkEnabled())));
            sb = sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result;
                result = gumga.RTFOptionsDialogInputs.TYPE_HASH;
                // Dereferences header and fileName directly, which relies on the non-null checks
                // in create and the setters. Adding a constant to each field's hash before the XOR
                // keeps a zero field hash from leaving the result unchanged.
                result = ((int)((result ^ (this.header.GetHashCode() + 1749232605))));
                result = ((int)((result ^ (java.StringImpl.hashCode(this.fileName) + 2059860855))));
                // okEnabled contributes one of two fixed constants, so flipping only the flag
                // changes the hash.
                result = ((int)((result ^ (this.okEnabled ? -443057547 : 443057546))));
                this.hash = ((int)(((result != 0) ? result : gumga.RTFOptionsDialogInputs.TYPE_HASH)));
            }
            return ((int)(this.hash));
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone() {
            java.ObjectImpl.clone(this);
            return ((object)(base.MemberwiseClone()));
        }
    }
}
