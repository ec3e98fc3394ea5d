#pragma warning disable 108

namespace genrap.melvoro.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSLorveNorions : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1160326989;
        /// <summary>
        /// Cached hash; 0 until first computed.
        /// </summary>
        private int hash;
        private readonly UFSWorkingMode ufsWorkingMode;
        
        private readonly PropertiesOptions propertiesOptions;
        
        private UFSLorveNorions(UFSWorkingMode ufsWorkingMode, PropertiesOptions propertiesOptions) {
            this.hash = 0;
            this.ufsWorkingMode = ufsWorkingMode;
            this.propertiesOptions = propertiesOptions;
        }
        
        public static UFSLorveNorions create(UFSWorkingMode ufsWorkingMode, PropertiesOptions propertiesOptions) {
            schema.runtime.err.SchemaException.ensure(ufsWorkingMode != null);
            schema.runtime.err.SchemaException.ensure(propertiesOptions != null);
            return new UFSLorveNorions(ufsWorkingMode, propertiesOptions);
        }
        
        public virtual UFSWorkingMode getUfsWorkingMode() {
            return this.ufsWorkingMode;
        }
        
        public virtual PropertiesOptions getPropertiesOptions() {
            return this.propertiesOptions;
        }
        
        /// <summary>
        /// Keeps propertiesOptions by reference and replaces only ufsWorkingMode, after the same
        /// null test that create applies.
        /// </summary>
        public virtual UFSLorveNorions setUfsWorkingMode(UFSWorkingMode ufsWorkingMode) {
            schema.runtime.err.SchemaException.ensure(ufsWorkingMode != null);
            return new UFSLorveNorions(ufsWorkingMode, this.propertiesOptions);
        }
        
        public virtual UFSLorveNorions setPropertiesOptions(PropertiesOptions propertiesOptions) {
            schema.runtime.err.SchemaException.ensure(propertiesOptions != null);
            return new UFSLorveNorions(this.ufsWorkingMode, propertiesOptions);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UFSLorveNorions) 
                        && this.eq(((UFSLorveNorions)(obj))));
        }
        
        public virtual bool eq(UFSLorveNorions obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Both nested values must be equal by their own eq; because of the reference check
            // above, comparing an instance with itself never reaches them.
            return (UFSLorveNorions.eqUfsWorkingMode(this, obj) 
                        && UFSLorveNorions.eqPropertiesOptions(this, obj));
        }
        
        private static bool eqUfsWorkingMode(UFSLorveNorions o1, UFSLorveNorions o2) {
            genrap.melvoro.types.UFSWorkingMode value = o1.getUfsWorkingMode();
            genrap.melvoro.types.UFSWorkingMode expected = o2.getUfsWorkingMode();
            // Two nulls compare equal and one null compares unequal, though create and the set
            // methods never store null.
            return ((value == null) ? (expected == null) : ((expected != null) && value.eq(expected)));
        }
        
        private static bool eqPropertiesOptions(UFSLorveNorions o1, UFSLorveNorions o2) {
            genrap.melvoro.types.PropertiesOptions value = o1.getPropertiesOptions();
            genrap.melvoro.types.PropertiesOptions expected = o2.getPropertiesOptions();
            return ((value == null) ? (expected == null) : ((expected != null) && value.eq(expected)));
        }
        
        public override string ToString() {
            java.lang.StringBuffer sbuf = new java.lang.StringBuffer();
            sbuf.append("{");
            sbuf.append("ufsWorkingMode=");
            sbuf.append(this.getUfsWorkingMode());
            sbuf.append(", ");
            sbuf.append("propertiesOptions=");
            sbuf.append(this.getPropertiesOptions());
            sbuf.append("}");
            return sbuf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // Each nested hash is offset by its own constant before the XOR. For example, if
                // both nested hashes were 0, the result would be TYPE_HASH ^ -1097695134 ^
                // -1060985189.
                hash = (hash ^ (this.ufsWorkingMode.GetHashCode() + -1097695134));
                hash = (hash ^ (this.propertiesOptions.GetHashCode() + -1060985189));
                // A computed 0 is stored as TYPE_HASH; otherwise the cache check above would see 0
                // and recompute on every call.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The shallow copy from base.MemberwiseClone shares both nested objects, and it is
            // produced only if ObjectImpl.clone returns without throwing.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
