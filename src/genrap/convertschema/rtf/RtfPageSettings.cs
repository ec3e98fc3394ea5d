/*
 * Groups the page-level settings for RTF output as one immutable value: the page dimensions, the
 * margins, a default tab length and the RtfHeaders describing headers and footers. All four are
 * required, and create and each setter reject null through SchemaException.ensure before building
 * a new instance. Equality compares the four parts in turn using each part's own eq, and the hash
 * code combines their hash codes once and caches the result. The RtfHeaders value in hf in turn
 * holds the header/footer pairs, so comparing or hashing two settings reaches down through those
 * nested values.
 */
using System.Text;


namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfPageSettings : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 487642166;
        /// <summary>
        /// All four fields are required; no factory or setter stores null in them.
        /// </summary>
        private readonly genrap.reportschema.document.PageDim pageSize;
        private readonly genrap.reportschema.document.RSMargin margins;
        private readonly genrap.reportschema.@base.Length defTab;
        private readonly RtfHeaders hf;
        /// <summary>
        /// Private, so instances exist only after create or a setter has checked the arguments.
        /// </summary>
        private RtfPageSettings(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margins, genrap.reportschema.@base.Length defTab, RtfHeaders hf)
            : base() {
            this.hash = 0;
            this.pageSize = pageSize;
            this.margins = margins;
            this.defTab = defTab;
            this.hf = hf;
        }
        
        /// @pre pageSize != null;
        /// @pre margins != null;
        /// @pre defTab != null;
        /// @pre hf != null;
        /// @post getPageSize() == pageSize;
        /// @post getMargins() == margins;
        /// @post getDefTab() == defTab;
        /// @post getHf() == hf;
        public static RtfPageSettings create(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margins, genrap.reportschema.@base.Length defTab, RtfHeaders hf) {
            schema.runtime.err.SchemaException.ensure(pageSize != null);
            schema.runtime.err.SchemaException.ensure(margins != null);
            schema.runtime.err.SchemaException.ensure(defTab != null);
            schema.runtime.err.SchemaException.ensure(hf != null);
            // All four checks run before construction, so a null argument leads to no instance
            // being built.
            return new RtfPageSettings(pageSize, margins, defTab, hf);
        }
        
        /// @post $result != null;
        public virtual genrap.reportschema.document.PageDim getPageSize() {
            return this.pageSize;
        }
        
        /// @post $result != null;
        public virtual genrap.reportschema.document.RSMargin getMargins() {
            return this.margins;
        }
        
        /// @post $result != null;
        public virtual genrap.reportschema.@base.Length getDefTab() {
            return this.defTab;
        }
        
        /// @post $result != null;
        public virtual RtfHeaders getHf() {
            return this.hf;
        }
        
        /// @pre pageSize != null;
        /// @post $result != null;
        /// @post getPageSize() == pageSize;
        public virtual RtfPageSettings setPageSize(genrap.reportschema.document.PageDim pageSize) {
            schema.runtime.err.SchemaException.ensure(pageSize != null);
            // Returns a new instance with a different page size; margins, defTab and hf are shared
            // with this one.
            return new RtfPageSettings(pageSize, this.margins, this.defTab, this.hf);
        }
        
        /// @pre margins != null;
        /// @post $result != null;
        /// @post getMargins() == margins;
        public virtual RtfPageSettings setMargins(genrap.reportschema.document.RSMargin margins) {
            schema.runtime.err.SchemaException.ensure(margins != null);
            // Returns a new instance with different margins; the other three fields are shared.
            return new RtfPageSettings(this.pageSize, margins, this.defTab, this.hf);
        }
        
        /// @pre defTab != null;
        /// @post $result != null;
        /// @post getDefTab() == defTab;
        public virtual RtfPageSettings setDefTab(genrap.reportschema.@base.Length defTab) {
            schema.runtime.err.SchemaException.ensure(defTab != null);
            // Returns a new instance with a different default tab length.
            return new RtfPageSettings(this.pageSize, this.margins, defTab, this.hf);
        }
        
        /// @pre hf != null;
        /// @post $result != null;
        /// @post getHf() == hf;
        public virtual RtfPageSettings setHf(RtfHeaders hf) {
            schema.runtime.err.SchemaException.ensure(hf != null);
            // Returns a new instance with a different RtfHeaders value.
            return new RtfPageSettings(this.pageSize, this.margins, this.defTab, hf);
        }
        
        public override bool Equals(object obj) {
            // Null and other types are unequal; RtfPageSettings values are passed to eq.
            return (obj is RtfPageSettings && eq(((RtfPageSettings)(obj))));
        }
        
        public virtual bool eq(RtfPageSettings obj) {
            if ((obj == null)) {
                return false;
            }
            // Identical references are equal without comparing parts.
            if ((((object)this) == ((object)(obj)))) {
                return true;
            }
            // Compares pageSize, then margins, then defTab, then hf, stopping at the first
            // mismatch; because hf is compared last, the deep comparison through RtfHeaders runs
            // only when the simpler fields already match.
            return (RtfPageSettings.eqPageSize(this, obj) && (RtfPageSettings.eqMargins(this, obj) && (RtfPageSettings.eqDefTab(this, obj) && RtfPageSettings.eqHf(this, obj))));
        }
        
        private static bool eqPageSize(RtfPageSettings o1, RtfPageSettings o2) {
            genrap.reportschema.document.PageDim i1 = o1.getPageSize();
            genrap.reportschema.document.PageDim i2 = o2.getPageSize();
            // Both null counts as equal, and only one null as unequal; this keeps eq from being
            // called on null.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqMargins(RtfPageSettings o1, RtfPageSettings o2) {
            genrap.reportschema.document.RSMargin i1 = o1.getMargins();
            genrap.reportschema.document.RSMargin i2 = o2.getMargins();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqDefTab(RtfPageSettings o1, RtfPageSettings o2) {
            genrap.reportschema.@base.Length i1 = o1.getDefTab();
            genrap.reportschema.@base.Length i2 = o2.getDefTab();
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        private static bool eqHf(RtfPageSettings o1, RtfPageSettings o2) {
            RtfHeaders i1 = o1.getHf();
            RtfHeaders i2 = o2.getHf();
            // A mismatch here returns the result of RtfHeaders.eq, which walks all six of its own
            // fields.
            if ((i1 == null)) {
                return (i2 == null);
            }
            else {
                return (i2 != null && i1.eq(i2));
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder tmp4 = new System.Text.StringBuilder(64);
            // Renders as {pageSize=..., margins=..., defTab=..., hf=...}, using each part's own
            // ToString, so hf is expanded in full.
            tmp4.Append("{");
            tmp4.Append("pageSize").Append("=");
            tmp4.Append(this.getPageSize());
            tmp4.Append(", ");
            tmp4.Append("margins").Append("=");
            tmp4.Append(this.getMargins());
            tmp4.Append(", ");
            tmp4.Append("defTab").Append("=");
            tmp4.Append(this.getDefTab());
            tmp4.Append(", ");
            tmp4.Append("hf").Append("=");
            tmp4.Append(this.getHf());
            tmp4.Append("}");
            return tmp4.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Each part's hash is offset by its own constant and XORed into TYPE_HASH, with
                // int addition wrapping on overflow. The first call triggers hf's own lazy hash,
                // and hashes stay consistent with eq only if every part type keeps its eq and
                // GetHashCode consistent.
                int h = TYPE_HASH;
                h = (h ^ (this.pageSize.GetHashCode() + -639955840));
                h = (h ^ (this.margins.GetHashCode() + -1564536523));
                h = (h ^ (this.defTab.GetHashCode() + 1634849440));
                h = (h ^ (this.hf.GetHashCode() + -1345880498));
                // A 0 result becomes TYPE_HASH so that the cache check on the next call still sees
                // a computed value.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy: all four parts are shared, and the cached hash is copied
            // with them.
            return base.MemberwiseClone();
        }
    }
}
