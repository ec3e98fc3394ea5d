/*
 * Wraps a single non-null SimpleDataDict, held as rs, in an immutable command value. create and
 * setRs refuse null, and setRs returns a new instance rather than altering this one. Two commands
 * are equal when their rs values are equal by SimpleDataDict.eq. The hash is derived from rs's
 * hash on first use and cached.
 */
namespace genrap.logic.intf.appliers {
    
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using genrap.reportschema;
    
    
    ///<summary>
    /// TYPE OpenEmptyGrsCmd
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenEmptyGrsCmd : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 0-1994606059;
        
        /// <summary>
        /// Cached hash; zero means it has not been computed.
        /// </summary>
        private int hash = 0;
        
        private readonly SimpleDataDict rs;
        
        private OpenEmptyGrsCmd(SimpleDataDict rs) {
            this.rs = rs;
        }
        
        public static OpenEmptyGrsCmd create(SimpleDataDict rs) {
            SchemaException.ensure(rs != null);
            return new OpenEmptyGrsCmd(rs);
        }
        
        public virtual SimpleDataDict getRs() {
            return this.rs;
        }
        
        /// <summary>
        /// Returns a new command holding only the given rs; rs is the receiver's only field, so
        /// nothing of it carries over.
        /// </summary>
        public virtual OpenEmptyGrsCmd setRs(SimpleDataDict rs) {
            SchemaException.ensure(rs != null);
            return new OpenEmptyGrsCmd(rs);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is OpenEmptyGrsCmd)
                        && this.eq(((OpenEmptyGrsCmd)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public virtual bool eq(OpenEmptyGrsCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((((OpenEmptyGrsCmd.eqRs(this, obj))
                        != false)
                    ? 1
                    : 0)
                        != 0);
        }
        
        /// <summary>
        /// Symmetric null handling; in practice rs is never null, so SimpleDataDict.eq decides.
        /// </summary>
        private static bool eqRs(OpenEmptyGrsCmd o1, OpenEmptyGrsCmd o2) {
            SimpleDataDict a = o1.getRs();
            SimpleDataDict b = o2.getRs();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("rs=");
            sb.append(this.getRs());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = OpenEmptyGrsCmd.TYPE_HASH;
                // rs's hash plus a fixed offset is XORed into TYPE_HASH; rs is non-null by
                // construction.
                hash = (hash ^ (this.rs.GetHashCode() + 0-1345880175));
                // Zero is replaced with TYPE_HASH so a computed hash is never mistaken for "not
                // computed".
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
