#pragma warning disable 108

namespace genrap.melvoro.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSCompConfig : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1554151245;
        /// <summary>
        /// Cached hash, 0 until GetHashCode first runs; an instance produced by a set method starts
        /// again at 0.
        /// </summary>
        private int hash;
        private readonly bool userMode;
        
        /// <summary>
        /// Nested value; create and setLorveNors keep it non-null.
        /// </summary>
        private readonly UFSLorveNorions lorveNors;
        
        private UFSCompConfig(bool userMode, UFSLorveNorions lorveNors) {
            this.hash = 0;
            this.userMode = userMode;
            this.lorveNors = lorveNors;
        }
        
        /// <summary>
        /// Only lorveNors can be rejected, by a null check; userMode accepts either value.
        /// </summary>
        public static UFSCompConfig create(bool userMode, UFSLorveNorions lorveNors) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(lorveNors != null);
            return new UFSCompConfig(userMode, lorveNors);
        }
        
        public virtual bool getUserMode() {
            return this.userMode;
        }
        
        public virtual UFSLorveNorions getLorveNors() {
            return this.lorveNors;
        }
        
        /// <summary>
        /// Passes the same lorveNors reference into the new instance; only userMode changes.
        /// </summary>
        public virtual UFSCompConfig setUserMode(bool userMode) {
            schema.runtime.err.SchemaException.ensure(true);
            return new UFSCompConfig(userMode, this.lorveNors);
        }
        
        /// <summary>
        /// Tests against null the same way create does, keeping the invariant that GetHashCode
        /// relies on.
        /// </summary>
        public virtual UFSCompConfig setLorveNors(UFSLorveNorions lorveNors) {
            schema.runtime.err.SchemaException.ensure(lorveNors != null);
            return new UFSCompConfig(this.userMode, lorveNors);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UFSCompConfig) 
                        && this.eq(((UFSCompConfig)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise userMode must match and
        /// lorveNors must be equal by eq.
        /// </summary>
        public virtual bool eq(UFSCompConfig obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (UFSCompConfig.eqUserMode(this, obj) 
                        && UFSCompConfig.eqLorveNors(this, obj));
        }
        
        private static bool eqUserMode(UFSCompConfig o1, UFSCompConfig o2) {
            bool value = o1.getUserMode();
            bool expected = o2.getUserMode();
            return (value == expected);
        }
        
        /// <summary>
        /// Tolerates null even though the field is never stored as null: two nulls match, and
        /// otherwise UFSLorveNorions.eq compares the pair.
        /// </summary>
        private static bool eqLorveNors(UFSCompConfig o1, UFSCompConfig o2) {
            UFSLorveNorions value = o1.getLorveNors();
            UFSLorveNorions expected = o2.getLorveNors();
            return ((value == null) ? (expected == null) : ((expected != null) && value.eq(expected)));
        }
        
        /// <summary>
        /// Prints {userMode=..., lorveNors=...}, where the nested part comes from appending the
        /// lorveNors object itself.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sbuf = new java.lang.StringBuffer();
            sbuf.append("{");
            sbuf.append("userMode=");
            sbuf.append(this.getUserMode());
            sbuf.append(", ");
            sbuf.append("lorveNors=");
            sbuf.append(this.getLorveNors());
            sbuf.append("}");
            return sbuf.ToString();
        }
        
        /// <summary>
        /// lorveNors.GetHashCode is called without a null check, relying on create and setLorveNors
        /// to keep it non-null; zero is stored as TYPE_HASH so the cache check stays meaningful.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // userMode picks one of two constants that are bitwise complements, so toggling it
                // inverts every bit of the result.
                hash = (hash ^ (this.userMode ? -1766067874 : 1766067873));
                hash = (hash ^ (this.lorveNors.GetHashCode() + -2099683041));
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The copy is base.MemberwiseClone's shallow one and shares the same lorveNors object.
            // ObjectImpl.clone runs first, and any exception from it stops the copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
