/*
 * Pairs a string key with one UFFunName, forming the entry type of UFFunDict, which stores it
 * under getKey(). create and the setters reject a null key or value, and each setter builds a new
 * element rather than changing this one. Equality needs both key and value to match, and the
 * cached hash is derived from the same two fields.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunDictElem : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1464290227;
        
        private   int hash;
        
        private   readonly string key;
        
        private   readonly UFFunName val;
        
        private   UFFunDictElem(string key, UFFunName val) {
            hash = 0;
            this.key = key;
            this.val = val;
        }
        
        public static   UFFunDictElem create(string key, UFFunName val) {
            schema.runtime.err.SchemaException.ensure((key != null));
            schema.runtime.err.SchemaException.ensure((val != null));
            return new UFFunDictElem(key, val);
        }
        
        public virtual   string getKey() {
            return key;
        }
        
        public virtual   UFFunName getVal() {
            return val;
        }
        
        public virtual   UFFunDictElem setKey(string key) {
            // The copy carries the new key. A UFFunDict holding this element still lists it under
            // the old key, because this element is unchanged.
            schema.runtime.err.SchemaException.ensure((key != null));
            return new UFFunDictElem(key, this.val);
        }
        
        public virtual   UFFunDictElem setVal(UFFunName val) {
            schema.runtime.err.SchemaException.ensure((val != null));
            return new UFFunDictElem(this.key, val);
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunDictElem) && eq(((UFFunDictElem)(obj))));
        }
        
        public virtual   bool eq(UFFunDictElem obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The same instance is equal at once. Otherwise the keys are compared as strings and
            // the values with UFFunName.eq, and both must agree.
            return (eqKey(this, obj) && eqVal(this, obj));
        }
        
        private static   bool eqKey(UFFunDictElem o1, UFFunDictElem o2) {
            string k1 = o1.getKey();
            string k2 = o2.getKey();
            return (((k1 == null) ? (k2 == null) : ((k2 != null) && k1.Equals(k2))));
        }
        
        private static   bool eqVal(UFFunDictElem o1, UFFunDictElem o2) {
            UFFunName v1 = o1.getVal();
            UFFunName v2 = o2.getVal();
            return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }
        
        public   override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(getKey());
            sb.append(", ");
            sb.append("val=");
            sb.append((object)getVal());
            sb.append("}");
            return sb.ToString();
        }
        
        public   override int GetHashCode() {
            if ((hash == 0)) {
                int h = UFFunDictElem.TYPE_HASH;
                // Type constant XOR the offset key hash XOR the offset value hash. If that happens
                // to be 0, TYPE_HASH is cached instead so the next call still skips this block.
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
                h ^= (val.GetHashCode() + 1227390929);
                hash = (((h != 0)) ? h : UFFunDictElem.TYPE_HASH);
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // Returns the shallow base.MemberwiseClone copy; the call to ObjectImpl.clone has no
            // result used here.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
