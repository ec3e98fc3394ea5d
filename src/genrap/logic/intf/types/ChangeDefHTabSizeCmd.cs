/*
 * Holds an immutable command pairing a user id with a Length, created only through create, which
 * requires both to be non-null. Each set method validates its argument and returns a new instance
 * with the other field carried over. Equality compares the user id first and then the length
 * through the Length type's own eq. The hash code mixes both fields into a seed on first use and
 * is cached afterwards.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeDefHTabSizeCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Hash cache, left at 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        
        private readonly string userId;
        
        private readonly genrap.reportschema.@base.Length length;
        
        /// <summary>
        /// Starting value for the hash, and its fallback when the mix gives 0.
        /// </summary>
        private const int TYPE_HASH = -1967133353;
        
        private ChangeDefHTabSizeCmd(string userId, genrap.reportschema.@base.Length length) {
            this.hash = 0;
            this.userId = userId;
            this.length = length;
        }
        
        /// <summary>
        /// The user id and the length are each required to be non-null through
        /// SchemaException.ensure before the private constructor is called.
        /// </summary>
        public static ChangeDefHTabSizeCmd create(string userId, genrap.reportschema.@base.Length length) {
            schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            schema.runtime.err.SchemaException.ensure(((length != null) 
                        != false));
            return new ChangeDefHTabSizeCmd(userId, length);
        }
        
        public virtual string getUserId() {
            return this.userId;
        }
        
        public virtual genrap.reportschema.@base.Length getLength() {
            return this.length;
        }
        
        public virtual ChangeDefHTabSizeCmd setUserId(string userId) {
            schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            return new ChangeDefHTabSizeCmd(userId, this.length);
        }
        
        /// <summary>
        /// Returns a copy carrying the new length and the current user id; the original command is
        /// not modified.
        /// </summary>
        public virtual ChangeDefHTabSizeCmd setLength(genrap.reportschema.@base.Length length) {
            schema.runtime.err.SchemaException.ensure(((length != null) 
                        != false));
            return new ChangeDefHTabSizeCmd(this.userId, length);
        }
        
        public override bool Equals(object obj) {
            // Null or an object of another type is rejected by the type test before eq runs.
            return (((obj as ChangeDefHTabSizeCmd) != null) 
                        && this.eq(((ChangeDefHTabSizeCmd)(obj))));
        }
        
        public virtual bool eq(ChangeDefHTabSizeCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The && stops early, so lengths are compared only when the user ids match.
            return (ChangeDefHTabSizeCmd.eqUserId(this, obj) && ChangeDefHTabSizeCmd.eqLength(this, obj));
        }
        
        private static bool eqUserId(ChangeDefHTabSizeCmd o1, ChangeDefHTabSizeCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && StringImpl.equals(v1, v2)));
            return result;
        }
        
        private static bool eqLength(ChangeDefHTabSizeCmd o1, ChangeDefHTabSizeCmd o2) {
            genrap.reportschema.@base.Length v1 = o1.getLength();
            genrap.reportschema.@base.Length v2 = o2.getLength();
            // Null handling mirrors eqUserId; otherwise equality is decided by Length.eq.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        public override string ToString() {
            // Renders as {userId=..., length=...}, with the length in its own string form.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append(", ");
            buf.append("length=");
            buf.append(((object)(this.getLength())));
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = ChangeDefHTabSizeCmd.TYPE_HASH;
                // The user id's hash plus a per-field constant is XORed into the seed, followed by
                // the length's hash plus its own constant.
                result = (result ^ (StringImpl.hashCode(this.userId) + 2134472598));
                result = (result ^ (this.length.GetHashCode() + 1864139830));
                // When the mix yields 0, TYPE_HASH is cached instead, so the zero marker for an
                // uncomputed hash keeps its meaning.
                this.hash = ((result != 0) 
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
