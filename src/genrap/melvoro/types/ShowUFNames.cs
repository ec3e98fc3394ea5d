#pragma warning disable 108

namespace genrap.melvoro.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowUFNames : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 598848890;
        /// <summary>
        /// Cached hash code: 0 means not yet computed. Only GetHashCode writes it, and it never
        /// needs resetting because every other field is readonly.
        /// </summary>
        private int hash;
        private readonly bool showUFName;
        
        /// <summary>
        /// The only reference field. create and setSeparateUFN test it against null, and
        /// GetHashCode depends on that when it calls separateUFN.GetHashCode without a check.
        /// </summary>
        private readonly SeparateUFN separateUFN;
        
        private readonly bool separateOther;
        
        private readonly bool ufnFirst;
        
        private readonly bool validOnly;
        
        private readonly bool showOther;
        
        /// <summary>
        /// Private, so every instance goes through create, a set method or MemberwiseClone. hash
        /// starts at 0 so that the first GetHashCode call computes it.
        /// </summary>
        private ShowUFNames(bool showUFName, SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
            this.hash = 0;
            this.showUFName = showUFName;
            this.separateUFN = separateUFN;
            this.separateOther = separateOther;
            this.ufnFirst = ufnFirst;
            this.validOnly = validOnly;
            this.showOther = showOther;
        }
        
        public static ShowUFNames create(bool showUFName, SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
            schema.runtime.err.SchemaException.ensure(true);
            // The only test here that looks at a runtime value; each boolean argument is passed to
            // ensure as the constant true.
            schema.runtime.err.SchemaException.ensure(separateUFN != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
        }
        
        public virtual bool getShowUFName() {
            return this.showUFName;
        }
        
        public virtual SeparateUFN getSeparateUFN() {
            return this.separateUFN;
        }
        
        public virtual bool getSeparateOther() {
            return this.separateOther;
        }
        
        public virtual bool getUfnFirst() {
            return this.ufnFirst;
        }
        
        public virtual bool getValidOnly() {
            return this.validOnly;
        }
        
        public virtual bool getShowOther() {
            return this.showOther;
        }
        
        /// <summary>
        /// Like every set method here, this copies the other five fields into a new instance. The
        /// receiver keeps its old value and its cached hash, while the new instance starts with
        /// hash 0.
        /// </summary>
        public virtual ShowUFNames setShowUFName(bool showUFName) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(showUFName, this.separateUFN, this.separateOther, this.ufnFirst, this.validOnly, this.showOther);
        }
        
        public virtual ShowUFNames setSeparateUFN(SeparateUFN separateUFN) {
            schema.runtime.err.SchemaException.ensure(separateUFN != null);
            return new ShowUFNames(this.showUFName, separateUFN, this.separateOther, this.ufnFirst, this.validOnly, this.showOther);
        }
        
        public virtual ShowUFNames setSeparateOther(bool separateOther) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, separateOther, this.ufnFirst, this.validOnly, this.showOther);
        }
        
        public virtual ShowUFNames setUfnFirst(bool ufnFirst) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, ufnFirst, this.validOnly, this.showOther);
        }
        
        public virtual ShowUFNames setValidOnly(bool validOnly) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, this.ufnFirst, validOnly, this.showOther);
        }
        
        public virtual ShowUFNames setShowOther(bool showOther) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, this.ufnFirst, this.validOnly, showOther);
        }
        
        /// <summary>
        /// The is test returns false for null and for unrelated types before eq is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is ShowUFNames) 
                        && this.eq(((ShowUFNames)(obj))));
        }
        
        public virtual bool eq(ShowUFNames obj) {
            if ((obj == null)) {
                return false;
            }
            // Reference shortcut that skips all six field comparisons when an instance is compared
            // with itself.
            if ((this == obj)) {
                return true;
            }
            // The && chain stops at the first field that differs, so fields are compared in
            // declaration order.
            return (((((ShowUFNames.eqShowUFName(this, obj) 
                        && ShowUFNames.eqSeparateUFN(this, obj)) 
                        && ShowUFNames.eqSeparateOther(this, obj)) 
                        && ShowUFNames.eqUfnFirst(this, obj)) 
                        && ShowUFNames.eqValidOnly(this, obj)) 
                        && ShowUFNames.eqShowOther(this, obj));
        }
        
        private static bool eqShowUFName(ShowUFNames o1, ShowUFNames o2) {
            bool value = o1.getShowUFName();
            bool expected = o2.getShowUFName();
            return (value == expected);
        }
        
        private static bool eqSeparateUFN(ShowUFNames o1, ShowUFNames o2) {
            genrap.melvoro.types.SeparateUFN value = o1.getSeparateUFN();
            genrap.melvoro.types.SeparateUFN expected = o2.getSeparateUFN();
            // Tolerates null even though create never stores it: two nulls match, one null does
            // not, and otherwise SeparateUFN.eq decides.
            return ((value == null) ? (expected == null) : ((expected != null) && value.eq(expected)));
        }
        
        private static bool eqSeparateOther(ShowUFNames o1, ShowUFNames o2) {
            bool value = o1.getSeparateOther();
            bool expected = o2.getSeparateOther();
            return (value == expected);
        }
        
        private static bool eqUfnFirst(ShowUFNames o1, ShowUFNames o2) {
            bool value = o1.getUfnFirst();
            bool expected = o2.getUfnFirst();
            return (value == expected);
        }
        
        private static bool eqValidOnly(ShowUFNames o1, ShowUFNames o2) {
            bool value = o1.getValidOnly();
            bool expected = o2.getValidOnly();
            return (value == expected);
        }
        
        private static bool eqShowOther(ShowUFNames o1, ShowUFNames o2) {
            bool value = o1.getShowOther();
            bool expected = o2.getShowOther();
            return (value == expected);
        }
        
        /// <summary>
        /// Produces text such as {showUFName=true, separateUFN=..., separateOther=false, ...}. The
        /// separateUFN part comes from appending that object itself.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sbuf = new java.lang.StringBuffer();
            sbuf.append("{");
            sbuf.append("showUFName=");
            sbuf.append(this.getShowUFName());
            sbuf.append(", ");
            sbuf.append("separateUFN=");
            sbuf.append(this.getSeparateUFN());
            sbuf.append(", ");
            sbuf.append("separateOther=");
            sbuf.append(this.getSeparateOther());
            sbuf.append(", ");
            sbuf.append("ufnFirst=");
            sbuf.append(this.getUfnFirst());
            sbuf.append(", ");
            sbuf.append("validOnly=");
            sbuf.append(this.getValidOnly());
            sbuf.append(", ");
            sbuf.append("showOther=");
            sbuf.append(this.getShowOther());
            sbuf.append("}");
            return sbuf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // Each boolean picks one of two constants that are bitwise complements. Flipping
                // any single boolean therefore inverts every bit of the result, and flipping any
                // two of them gives back the same hash.
                hash = (hash ^ (this.showUFName ? -1297657015 : 1297657014));
                hash = (hash ^ (this.separateUFN.GetHashCode() + -1701718390));
                hash = (hash ^ (this.separateOther ? 1027024477 : -1027024478));
                hash = (hash ^ (this.ufnFirst ? -200848893 : 200848892));
                hash = (hash ^ (this.validOnly ? -346604936 : 346604935));
                hash = (hash ^ (this.showOther ? -1154384189 : 1154384188));
                // A computed 0 is stored as TYPE_HASH, because 0 is reserved to mean not yet
                // computed and would otherwise force a recomputation on every call.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
