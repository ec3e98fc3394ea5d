/*
 * Immutable wrapper around one non-null property name, with equality by that name and a lazily
 * cached hash.
 */
namespace genrap.ufscomp.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFPropertyRef : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 6889261;
        /// <summary>
        /// Stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        private readonly string propertyName;
        private UFPropertyRef(string propertyName) {
            this.hash = 0;
            this.propertyName = propertyName;
        }

        public static UFPropertyRef create(string propertyName) {
            schema.runtime.err.SchemaException.ensure(propertyName != null);
            return new UFPropertyRef(propertyName);
        }

        public virtual string getPropertyName() {
            return this.propertyName;
        }

        /// <summary>
        /// Never reads this instance: it is just create with the new name and returns a new object.
        /// </summary>
        public virtual UFPropertyRef setPropertyName(string propertyName) {
            schema.runtime.err.SchemaException.ensure(propertyName != null);
            return new UFPropertyRef(propertyName);
        }

        public override bool Equals(object obj) {
            return obj is UFPropertyRef && this.eq((UFPropertyRef)obj);
        }

        public virtual bool eq(UFPropertyRef obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return eqPropertyName(this, obj);
        }

        private static bool eqPropertyName(UFPropertyRef o1, UFPropertyRef o2) {
            string a = o1.getPropertyName();
            string b = o2.getPropertyName();
            // Two names are equal when both are null or both are equal strings. create forbids
            // null, so in practice only the string comparison applies.
            return a != null ? (b != null && a.Equals((object)b)) : b == null ? true : false;
        }

        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("propertyName=");
            sb.append(this.getPropertyName());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The name's string hash plus a fixed offset is XORed into TYPE_HASH. If the
                // result is 0, TYPE_HASH is stored instead, so the zero "not computed" marker is
                // never cached.
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.propertyName) + 702277456;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
