/*
 * Immutable tagged union over four selection kinds: caret (variant 0, RSCaret), normal (1,
 * RSNormalSel), grid (2, RSGridSel) and table (3, RSTableSel), each carrying a payload that is
 * checked for null. The create factories wrap an existing payload. The mk factories first build
 * the payload from its parts and then wrap it. Callers test the kind with an is method and read it
 * with the matching as method, which checks the tag before casting. Equality requires the same tag
 * and payloads that are Equals, and the hash is computed from tag and payload on first use and
 * cached.
 */
namespace genrap.reportschema.selAndPtrs {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSSel : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Used in the hash when the payload is null and as the replacement for a computed zero.
        /// </summary>
        private const int TYPE_HASH = 78284377;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Case tag in the range 0 to 3, fixed by which factory built the value.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload whose runtime type matches the tag; the as methods cast it after checking only
        /// the tag.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// The only constructor; every case needs a payload, so value is checked for null with
        /// SchemaException.ensure before tag and payload are stored.
        /// </summary>
        private RSSel(int variant, object value) {
            this.hash = 0;
            int tmp1;
            if ((value == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSSel createCaret(RSCaret value) {
            return new RSSel(0, value);
        }
        
        public static RSSel createNormal(RSNormalSel value) {
            return new RSSel(1, value);
        }
        
        public static RSSel createGrid(RSGridSel value) {
            return new RSSel(2, value);
        }
        
        public static RSSel createTable(RSTableSel value) {
            return new RSSel(3, value);
        }
        
        /// <summary>
        /// Builds the caret payload from prefix and sufix with RSCaret.create, then tags it as the
        /// caret case.
        /// </summary>
        public static RSSel mkCaret(RSReportContPtr prefix, RSCaretPtr sufix) {
            return RSSel.createCaret(RSCaret.create(prefix, sufix));
        }
        
        /// <summary>
        /// Wraps a normal selection built from a context and document begin and end pointers.
        /// </summary>
        public static RSSel mkNormal(
                    RSReportContPtr context
                            , genrap.reportschema.document.RSSelPtr begin
                            , genrap.reportschema.document.RSSelPtr end) {
            return RSSel.createNormal(RSNormalSel.create(context, begin, end));
        }
        
        public static RSSel mkGrid(
                    RSContentElemPtr gridPtr
                            , genrap.reportschema.document.RSGridSelPtr begin
                            , genrap.reportschema.document.RSGridSelPtr end) {
            return RSSel.createGrid(RSGridSel.create(gridPtr, begin, end));
        }
        
        /// <summary>
        /// RSTableSel.create checks tablePtr, begin and end for null before the result is wrapped
        /// as the table case.
        /// </summary>
        public static RSSel mkTable(
                    RSContentElemPtr tablePtr
                            , genrap.reportschema.document.RSTableSelPtr begin
                            , genrap.reportschema.document.RSTableSelPtr end) {
            return RSSel.createTable(RSTableSel.create(tablePtr, begin, end));
        }
        
        public virtual bool isCaret() {
            int tmp;
            if ((this.variant != 0)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Tag check before the cast; calling it on another case sends false to
        /// SchemaException.ensure.
        /// </summary>
        public virtual RSCaret asCaret() {
            schema.runtime.err.SchemaException.ensure(this.isCaret());
            return ((RSCaret)(this.value));
        }
        
        public virtual bool isNormal() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }
        
        public virtual RSNormalSel asNormal() {
            schema.runtime.err.SchemaException.ensure(this.isNormal());
            return ((RSNormalSel)(this.value));
        }
        
        public virtual bool isGrid() {
            return (this.variant == 2 ? 1 : 0) != 0;
        }
        
        public virtual RSGridSel asGrid() {
            schema.runtime.err.SchemaException.ensure(this.isGrid());
            return ((RSGridSel)(this.value));
        }
        
        public virtual bool isTable() {
            return (this.variant == 3 ? 1 : 0) != 0;
        }
        
        public virtual RSTableSel asTable() {
            schema.runtime.err.SchemaException.ensure(this.isTable());
            return ((RSTableSel)(this.value));
        }
        
        /// <summary>
        /// Err.errM is reached only for a tag outside 0 to 3, which no factory creates.
        /// </summary>
        public virtual void match() {
            if ((!this.isCaret() && !this.isNormal() && !this.isGrid() && !this.isTable())) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Reads the payload through the as accessor of whichever case is set; each accessor
        /// repeats the tag check.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isCaret()) {
                RSCaret v = this.asCaret();
            }
            else {
                if (this.isNormal()) {
                    RSNormalSel v = this.asNormal();
                }
                else {
                    if (this.isGrid()) {
                        RSGridSel v = this.asGrid();
                    }
                    else {
                        if (this.isTable()) {
                            RSTableSel v = this.asTable();
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Produces caret(...), normal(...), grid(...) or table(...) around the payload's own text.
        /// </summary>
        public override string ToString() {
            if (this.isCaret()) {
                return new java.lang.StringBuffer().append("caret(").append(this.asCaret()).append(")").ToString();
            }
            else {
                if (this.isNormal()) {
                    return new java.lang.StringBuffer().append("normal(").append(this.asNormal()).append(")").ToString();
                }
                else {
                    if (this.isGrid()) {
                        return new java.lang.StringBuffer().append("grid(").append(this.asGrid()).append(")").ToString();
                    }
                    else {
                        if (this.isTable()) {
                            return new java.lang.StringBuffer().append("table(").append(this.asTable()).append(")").ToString();
                        }
                        else {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Different tags are never equal; with equal tags, two null payloads match and otherwise
        /// the payloads are compared with Equals.
        /// </summary>
        public virtual bool eq(RSSel obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant == obj.variant)) {
                int tmp1;
                if ((this.value == null)) {
                    if ((obj.value != null)) {
                        tmp1 = 0;
                    }
                    else {
                        tmp1 = 1;
                    }
                }
                else {
                    if (((obj.value == null) 
                                || !this.value.Equals(obj.value))) {
                        tmp1 = 0;
                    }
                    else {
                        tmp1 = 1;
                    }
                }
                if ((0 != tmp1)) {
                    return true;
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            int tmp2;
            if ((!(obj is RSSel) 
                        || !this.eq(((RSSel)(obj))))) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            return (tmp2 != 0);
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Tag seed variant * (variant - 79) + 1601: 0 gives 1601, 1 gives 1523, 2 gives
                // 1447, 3 gives 1373.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    int h_1 = h;
                    object tmp3 = this.value;
                    // Strings hash through StringImpl.hashCode and other payloads through
                    // ObjectImpl.hashCode before being XORed into the seed.
                    h = (h_1 ^ (((tmp3 is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(tmp3))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp3))));
                }
                else {
                    h = (h ^ TYPE_HASH);
                }
                // A computed zero becomes TYPE_HASH so the cached value is never the zero marker.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RSSel)(base.MemberwiseClone()));
        }
    }
}
