/*
 * Holds one named column value as an immutable pair: a name that is always non-null and a value
 * that may be null. Instances are built only through create and the two setters, and each setter
 * returns a fresh LotusColumn, so the name and value of an existing column never change. Equality
 * compares both fields as strings and treats two null values as equal. GetHashCode mixes the same
 * two fields and caches the result in hash, the only field that is not readonly.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LotusColumn : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 79251909;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; for that reason GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly string value;
        /// <summary>
        /// The constructor is private, so every instance passes through create or a setter, and
        /// that keeps name non-null.
        /// </summary>
        private LotusColumn(string name, string value) {
            this.hash = 0;
            this.name = name;
            this.value = value;
        }
        public static genrap.odl_xml.lotus.intf.types.LotusColumn create(string name, string valueOrNull) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new genrap.odl_xml.lotus.intf.types.LotusColumn(name, valueOrNull);
        }
        public virtual string getName() {
            return name;
        }
        public virtual string tryGetValue() {
            return value;
        }
        public virtual genrap.odl_xml.lotus.intf.types.LotusColumn setName(string name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new genrap.odl_xml.lotus.intf.types.LotusColumn(name, value);
        }
        /// <summary>
        /// Reuses the current name, which was already checked when this instance was made, so no
        /// new check is needed; the value may be null.
        /// </summary>
        public virtual genrap.odl_xml.lotus.intf.types.LotusColumn setValue(string valueOrNull) {
            return new genrap.odl_xml.lotus.intf.types.LotusColumn(name, valueOrNull);
        }
        public override bool Equals(object obj) {
            return obj is LotusColumn && eq((LotusColumn)obj);
        }
        public virtual bool eq(LotusColumn obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // The reference test is a shortcut; otherwise both the names and the values must
            // match.
            return eqName(this, obj) && eqValue(this, obj);
        }
        private static bool eqName(genrap.odl_xml.lotus.intf.types.LotusColumn o1, genrap.odl_xml.lotus.intf.types.LotusColumn o2) {
            string x = o1.getName();
            string y = o2.getName();
            // Null-aware comparison: two nulls are equal, and null against non-null is not. Since
            // create and setName reject a null name, only the equals branch is reached for names.
            return x != null ? (y != null) ? com.ms.vjsharp.lang.StringImpl.equals(x, (object)y) : false : y == null;
        }
        private static bool eqValue(genrap.odl_xml.lotus.intf.types.LotusColumn o1, genrap.odl_xml.lotus.intf.types.LotusColumn o2) {
            string x = o1.tryGetValue();
            string y = o2.tryGetValue();
            return x != null ? (y != null) ? com.ms.vjsharp.lang.StringImpl.equals(x, (object)y) : false : y == null;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(getName());
            sb.append(", ");
            sb.append("value=");
            sb.append(tryGetValue());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Computed on the first call, then reused. If the XOR steps ever left v at 0,
            // TYPE_HASH is stored instead, so later calls still skip recomputing and return the
            // same number.
            if (this.hash == 0) {
                int v = TYPE_HASH;
                v ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
                // A null value contributes only the offset constant, so v still changes.
                v ^= (this.value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903 : -1593319903);
                this.hash = (v != 0 ? v : TYPE_HASH);
            }
            return hash;
        }
        /// <summary>
        /// The copy comes from base.MemberwiseClone, a shallow field copy, so the clone shares the
        /// string references and the cached hash with the original. The attribute declares
        /// CloneNotSupportedException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
