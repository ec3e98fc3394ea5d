/*
 * Pairs a string key with a UFFunArray value, forming one entry of UFFunArrayDict, which files the
 * entry under getKey(). The constructor is private, and create and both setters reject null, so
 * elements built through them have both fields set. The setters return a new element and leave
 * this one unchanged. Equality and the cached hash are both built from key and value together.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunArrayDictElem : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 124748624;
        
        private   int hash;
        
        private   readonly string key;
        
        private   readonly UFFunArray val;
        
        private   UFFunArrayDictElem(string key, UFFunArray val) {
            hash = 0;
            this.key = key;
            this.val = val;
        }
        
        public static   UFFunArrayDictElem create(string key, UFFunArray val) {
            schema.runtime.err.SchemaException.ensure((key != null));
            schema.runtime.err.SchemaException.ensure((val != null));
            return new UFFunArrayDictElem(key, val);
        }
        
        public virtual   string getKey() {
            return key;
        }
        
        public virtual   UFFunArray getVal() {
            return val;
        }
        
        public virtual   UFFunArrayDictElem setKey(string key) {
            // Gives a copy under the new key. A UFFunArrayDict that already holds this element
            // keeps it under the old key, because the element it stores is not changed.
            schema.runtime.err.SchemaException.ensure((key != null));
            return new UFFunArrayDictElem(key, this.val);
        }
        
        public virtual   UFFunArrayDictElem setVal(UFFunArray val) {
            schema.runtime.err.SchemaException.ensure((val != null));
            return new UFFunArrayDictElem(this.key, val);
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunArrayDictElem) && eq(((UFFunArrayDictElem)(obj))));
        }
        
        public virtual   bool eq(UFFunArrayDictElem obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Reference equality answers at once. Otherwise the keys must match by string equality
            // and the values by UFFunArray.eq.
            return (eqKey(this, obj) && eqVal(this, obj));
        }
        
        private static   bool eqKey(UFFunArrayDictElem o1, UFFunArrayDictElem o2) {
            string k1 = o1.getKey();
            string k2 = o2.getKey();
            return (((k1 == null) ? (k2 == null) : ((k2 != null) && k1.Equals(k2))));
        }
        
        private static   bool eqVal(UFFunArrayDictElem o1, UFFunArrayDictElem o2) {
            UFFunArray v1 = o1.getVal();
            UFFunArray v2 = o2.getVal();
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
                int h = UFFunArrayDictElem.TYPE_HASH;
                // XORs the type constant with the key's and value's hashes, each shifted by its
                // own offset. A 0 result falls back to TYPE_HASH, so hash stays nonzero and later
                // calls skip this block.
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
                h ^= (val.GetHashCode() + 1227390929);
                hash = (((h != 0)) ? h : UFFunArrayDictElem.TYPE_HASH);
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // Shallow copy from base.MemberwiseClone, sharing key, val and the cached hash. The
            // ObjectImpl.clone result is discarded.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
