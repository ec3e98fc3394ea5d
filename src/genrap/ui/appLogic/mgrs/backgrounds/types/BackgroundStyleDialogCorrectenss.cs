/*
 * Holds an immutable pair of a dialog header and an OK-enabled flag, built through create and
 * changed only by setters that return new instances. Both create and setHeader pass the header
 * through SchemaException.ensure(header != null), and setOkEnabled reuses the existing header, so
 * GetHashCode calls header.GetHashCode without its own null test. Equality compares the header by
 * its variant through eq and the flag directly. The hash is computed on first use and then kept in
 * the hash field.
 */
namespace genrap.ui.appLogic.mgrs.backgrounds.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleDialogCorrectenss : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 447672072;
    
        /// <summary>
        /// Cached hash code; the value 0 marks it as not yet computed, which is why GetHashCode
        /// never stores 0.
        /// </summary>
        private int hash;
    
        private readonly BackgroundStyleDialogHeader header;
        public virtual BackgroundStyleDialogHeader getHeader() {
            return header;
        }
    
        private readonly bool okEnabled;
        public virtual bool getOkEnabled() {
            return okEnabled;
        }
        
        /// <summary>
        /// hash starts at 0 so that the first GetHashCode call computes it; the fields are not
        /// otherwise checked here.
        /// </summary>
        private BackgroundStyleDialogCorrectenss(BackgroundStyleDialogHeader header, bool okEnabled) {
            this.hash = 0;
            this.header = header;
            this.okEnabled = okEnabled;
        }
        
        public static BackgroundStyleDialogCorrectenss create(BackgroundStyleDialogHeader header, bool okEnabled) {
            schema.runtime.err.SchemaException.ensure(header != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new BackgroundStyleDialogCorrectenss(header, okEnabled);
        }
        
        public virtual BackgroundStyleDialogCorrectenss setHeader(BackgroundStyleDialogHeader header) {
            schema.runtime.err.SchemaException.ensure(header != null);
            return new BackgroundStyleDialogCorrectenss(header, okEnabled);
        }
        
        public virtual BackgroundStyleDialogCorrectenss setOkEnabled(bool okEnabled) {
            schema.runtime.err.SchemaException.ensure(true);
            return new BackgroundStyleDialogCorrectenss(header, okEnabled);
        }
        
        public  override bool Equals(object obj) {
            return obj is BackgroundStyleDialogCorrectenss && eq((BackgroundStyleDialogCorrectenss)obj);
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true before any field is read;
        /// otherwise both the header and the flag must match.
        /// </summary>
        public virtual bool eq(BackgroundStyleDialogCorrectenss obj) {
            if (obj == null) {
                return false;
            } else if ((object)this == (object)obj) {
                return true;
            } else {
                return eqHeader(this, obj) && eqOkEnabled(this, obj);
            };
        }
        
        private static bool eqHeader(BackgroundStyleDialogCorrectenss o, BackgroundStyleDialogCorrectenss o2) {
            BackgroundStyleDialogHeader fi = o.getHeader();
            BackgroundStyleDialogHeader fi2 = o2.getHeader();
            // Handles a null header on either side even though create and setHeader refuse one.
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqOkEnabled(BackgroundStyleDialogCorrectenss o, BackgroundStyleDialogCorrectenss o2) {
            bool fi = o.getOkEnabled();
            bool fi2 = o2.getOkEnabled();
            return fi == fi2;
        }
        
        /// <summary>
        /// Produces text such as {header=displPrompt, okEnabled=true}, with the header printed
        /// through its own ToString.
        /// </summary>
        public  override string ToString() {
            java.lang.StringBuffer text = new java.lang.StringBuffer();
            text.append("{");
            text.append("header=");
            text.append((object)this.getHeader());
            text.append(", ");
            text.append("okEnabled=");
            text.append(this.getOkEnabled());
            text.append("}");
            return text.ToString();
        }
        
        public  override int GetHashCode() {
            // A computed result of 0 is replaced by TYPE_HASH below, so a stored 0 can only mean
            // the hash has not been computed yet.
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= header.GetHashCode() + 1749232605;
                // The two constants are bitwise complements (~443057546 == -443057547), so
                // flipping okEnabled inverts every bit this term contributes.
                result ^= !okEnabled ? 443057546 : -443057547;
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public  virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
