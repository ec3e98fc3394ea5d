/*
 * Names a function by pairing a FunctionRef with a string name; it is the element type held by
 * UFFunArray and UFFunDictElem. create and both setters refuse null for either field and return
 * new instances, leaving the original as it was. Two names are equal only when FunctionRef.eq and
 * string equality both hold. The cached hash uses the same two fields, so equal names hash alike
 * as long as FunctionRef's hash agrees with its eq.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunName : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -417768231;
        
        private   int hash;
        
        private   readonly genrap.odl.intf.types.expr.FunctionRef fn;
        
        private   readonly string name;
        
        private   UFFunName(genrap.odl.intf.types.expr.FunctionRef fn, string name) {
            hash = 0;
            this.fn = fn;
            this.name = name;
        }
        
        public static   UFFunName create(genrap.odl.intf.types.expr.FunctionRef fn, string name) {
            schema.runtime.err.SchemaException.ensure((fn != null));
            schema.runtime.err.SchemaException.ensure((name != null));
            return new UFFunName(fn, name);
        }
        
        public virtual   genrap.odl.intf.types.expr.FunctionRef getFn() {
            return fn;
        }
        
        public virtual   string getName() {
            return name;
        }
        
        public virtual   UFFunName setFn(genrap.odl.intf.types.expr.FunctionRef fn) {
            schema.runtime.err.SchemaException.ensure((fn != null));
            return new UFFunName(fn, this.name);
        }
        
        public virtual   UFFunName setName(string name) {
            schema.runtime.err.SchemaException.ensure((name != null));
            return new UFFunName(this.fn, name);
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunName) && eq(((UFFunName)(obj))));
        }
        
        public virtual   bool eq(UFFunName obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // fn is compared first, so a name check only runs when the function references already
            // match.
            return (eqFn(this, obj) && eqName(this, obj));
        }
        
        private static   bool eqFn(UFFunName o1, UFFunName o2) {
            genrap.odl.intf.types.expr.FunctionRef v1 = o1.getFn();
            genrap.odl.intf.types.expr.FunctionRef v2 = o2.getFn();
            return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }
        
        private static   bool eqName(UFFunName o1, UFFunName o2) {
            string v1 = o1.getName();
            string v2 = o2.getName();
            return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2))));
        }
        
        public   override string ToString() {
            // Produces {fn=..., name=...}, with fn shown through FunctionRef's own string form.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("fn=");
            sb.append((object)getFn());
            sb.append(", ");
            sb.append("name=");
            sb.append(getName());
            sb.append("}");
            return sb.ToString();
        }
        
        public   override int GetHashCode() {
            if ((hash == 0)) {
                int h = UFFunName.TYPE_HASH;
                // Each field's hash is shifted by its own offset and XORed into the type constant.
                // A 0 result is replaced by TYPE_HASH so the cache in hash is never left at 0.
                h ^= (fn.GetHashCode() + -1345880552);
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
                hash = (((h != 0)) ? h : UFFunName.TYPE_HASH);
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // The returned copy comes from base.MemberwiseClone and shares fn, name and the cached
            // hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
