/*
 * Pairs a name string with an RSQueryArgValue to form an immutable argument. create and the two
 * setters refuse a null name or value and return new instances. Equality compares names with
 * StringImpl.equals and values with RSQueryArgValue.eq. The hash is mixed from both fields and
 * cached on first use.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArg : ImmObject {
        
        private const int TYPE_HASH = 268857807;
        
        private int hash;
        
        /// <summary>
        /// Required, and compared by content, so two args with equal names and equal values are
        /// equal even when they are different objects.
        /// </summary>
        private readonly string name;
        
        private readonly RSQueryArgValue value;
        
        private RSQueryArg(string name, RSQueryArgValue value) {
            this.hash = 0;
            this.name = name;
            this.value = value;
        }
        
        public static RSQueryArg create(string name, RSQueryArgValue value) {
            SchemaException.ensure((name != null));
            SchemaException.ensure((value != null));
            return new RSQueryArg(name, value);
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        public virtual RSQueryArgValue getValue() {
            return this.value;
        }
        
        /// <summary>
        /// Builds a new arg that keeps the same value. Use the return value, because this arg stays
        /// as it was.
        /// </summary>
        public virtual RSQueryArg setName(string name) {
            SchemaException.ensure((name != null));
            return new RSQueryArg(name, this.value);
        }
        
        public virtual RSQueryArg setValue(RSQueryArgValue value) {
            SchemaException.ensure((value != null));
            return new RSQueryArg(this.name, value);
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryArg) 
                        && this.eq(((RSQueryArg)(obj))));
        }
        
        public virtual bool eq(RSQueryArg obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // The name is compared first, and the value comparison runs only when the names match.
            return (eqName(this, obj) 
                        && eqValue(this, obj));
        }
        
        private static bool eqName(RSQueryArg o1, RSQueryArg o2) {
            string f1 = o1.getName();
            string f2 = o2.getName();
            if ((f1 == null)) {
                return (f2 == null);
            }
            // Compares the contents of the strings through StringImpl, not their references.
            return ((f2 != null) && StringImpl.equals(f1, f2));
        }
        
        private static bool eqValue(RSQueryArg o1, RSQueryArg o2) {
            RSQueryArgValue f1 = o1.getValue();
            RSQueryArgValue f2 = o2.getValue();
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            // The name is appended as plain text, so a name limit with value none prints as
            // {name=limit, value=none}.
            buf.append(this.getName());
            buf.append(", ");
            buf.append("value=");
            buf.append(((object)(this.getValue())));
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // The name's hash comes from StringImpl.hashCode, which matches the
                // StringImpl.equals used in eqName, so equal names give equal hashes.
                h = (h ^ (StringImpl.hashCode(this.name) + -605825061));
                h = (h ^ (this.value.GetHashCode() + -1593319903));
                // A mix that lands on 0 is replaced by TYPE_HASH, which keeps 0 free to mean not
                // yet computed.
                this.hash = ((h != 0)? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
