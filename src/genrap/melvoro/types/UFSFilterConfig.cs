#pragma warning disable 108

namespace genrap.melvoro.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSFilterConfig : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1515887068;
        /// <summary>
        /// Lazily cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly bool caseSensitive;
        
        private readonly UFSGroupsToFilter groups;
        
        private readonly SearchNames searchNames;
        
        private readonly bool prefixMode;
        
        private UFSFilterConfig(bool caseSensitive, UFSGroupsToFilter groups, SearchNames searchNames, bool prefixMode) {
            this.hash = 0;
            this.caseSensitive = caseSensitive;
            this.groups = groups;
            this.searchNames = searchNames;
            this.prefixMode = prefixMode;
        }
        
        /// <summary>
        /// The two reference arguments are the only ones tested against a runtime value; the
        /// boolean arguments reach ensure only as the constant true.
        /// </summary>
        public static UFSFilterConfig create(bool caseSensitive, UFSGroupsToFilter groups, SearchNames searchNames, bool prefixMode) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(groups != null);
            schema.runtime.err.SchemaException.ensure(searchNames != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new UFSFilterConfig(caseSensitive, groups, searchNames, prefixMode);
        }
        
        public virtual bool getCaseSensitive() {
            return this.caseSensitive;
        }
        
        public virtual UFSGroupsToFilter getGroups() {
            return this.groups;
        }
        
        public virtual SearchNames getSearchNames() {
            return this.searchNames;
        }
        
        public virtual bool getPrefixMode() {
            return this.prefixMode;
        }
        
        public virtual UFSFilterConfig setCaseSensitive(bool caseSensitive) {
            schema.runtime.err.SchemaException.ensure(true);
            return new UFSFilterConfig(caseSensitive, this.groups, this.searchNames, this.prefixMode);
        }
        
        /// <summary>
        /// Builds a new instance; the receiver's groups and its cached hash are untouched.
        /// </summary>
        public virtual UFSFilterConfig setGroups(UFSGroupsToFilter groups) {
            schema.runtime.err.SchemaException.ensure(groups != null);
            return new UFSFilterConfig(this.caseSensitive, groups, this.searchNames, this.prefixMode);
        }
        
        public virtual UFSFilterConfig setSearchNames(SearchNames searchNames) {
            schema.runtime.err.SchemaException.ensure(searchNames != null);
            return new UFSFilterConfig(this.caseSensitive, this.groups, searchNames, this.prefixMode);
        }
        
        public virtual UFSFilterConfig setPrefixMode(bool prefixMode) {
            schema.runtime.err.SchemaException.ensure(true);
            return new UFSFilterConfig(this.caseSensitive, this.groups, this.searchNames, prefixMode);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UFSFilterConfig) 
                        && this.eq(((UFSFilterConfig)(obj))));
        }
        
        public virtual bool eq(UFSFilterConfig obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Each helper must agree in turn. The nested checks use UFSGroupsToFilter.eq and
            // SearchNames.eq, so equality is by value, not by reference.
            return (((UFSFilterConfig.eqCaseSensitive(this, obj) 
                        && UFSFilterConfig.eqGroups(this, obj)) 
                        && UFSFilterConfig.eqSearchNames(this, obj)) 
                        && UFSFilterConfig.eqPrefixMode(this, obj));
        }
        
        private static bool eqCaseSensitive(UFSFilterConfig o1, UFSFilterConfig o2) {
            bool value = o1.getCaseSensitive();
            bool expected = o2.getCaseSensitive();
            return (value == expected);
        }
        
        private static bool eqGroups(UFSFilterConfig o1, UFSFilterConfig o2) {
            genrap.melvoro.types.UFSGroupsToFilter value = o1.getGroups();
            genrap.melvoro.types.UFSGroupsToFilter expected = o2.getGroups();
            // Handles null on either side even though create and setGroups never store it: two
            // nulls match and one null does not.
            return ((value == null) ? (expected == null) : ((expected != null) && value.eq(expected)));
        }
        
        private static bool eqSearchNames(UFSFilterConfig o1, UFSFilterConfig o2) {
            genrap.melvoro.types.SearchNames value = o1.getSearchNames();
            genrap.melvoro.types.SearchNames expected = o2.getSearchNames();
            return ((value == null) ? (expected == null) : ((expected != null) && value.eq(expected)));
        }
        
        private static bool eqPrefixMode(UFSFilterConfig o1, UFSFilterConfig o2) {
            bool value = o1.getPrefixMode();
            bool expected = o2.getPrefixMode();
            return (value == expected);
        }
        
        /// <summary>
        /// Produces output such as {caseSensitive=false, groups=..., searchNames=...,
        /// prefixMode=true}, with the nested parts coming from appending those objects.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sbuf = new java.lang.StringBuffer();
            sbuf.append("{");
            sbuf.append("caseSensitive=");
            sbuf.append(this.getCaseSensitive());
            sbuf.append(", ");
            sbuf.append("groups=");
            sbuf.append(this.getGroups());
            sbuf.append(", ");
            sbuf.append("searchNames=");
            sbuf.append(this.getSearchNames());
            sbuf.append(", ");
            sbuf.append("prefixMode=");
            sbuf.append(this.getPrefixMode());
            sbuf.append("}");
            return sbuf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // Each boolean's two constants are bitwise complements. Toggling caseSensitive and
                // prefixMode together therefore leaves the hash unchanged, while toggling only one
                // inverts every bit.
                hash = (hash ^ (this.caseSensitive ? 1295787510 : -1295787511));
                // groups and searchNames are hashed without null checks, relying on the non-null
                // invariant that create and the set methods keep.
                hash = (hash ^ (this.groups.GetHashCode() + 1733042980));
                hash = (hash ^ (this.searchNames.GetHashCode() + -1059138768));
                hash = (hash ^ (this.prefixMode ? 860022949 : -860022950));
                // 0 is the not-yet-computed marker, so a computed 0 is stored as TYPE_HASH.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
