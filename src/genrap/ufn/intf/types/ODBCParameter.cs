/*
 * Immutable key/value pair of strings, the element type that ODBCParameters stores under its key.
 * create and both setters require each part to be non-null, and each setter returns a new pair.
 * Equality compares key, then value, as case-sensitive strings. GetHashCode mixes both strings and
 * caches the result.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class ODBCParameter : ImmObject {
        /// <summary>
        /// ODBCParameters uses this as the lookup key, so it decides which slot a pair occupies
        /// there.
        /// </summary>
        private readonly string key;
        private readonly string value;

        private const int TYPE_HASH = -474057869;
        private int hash;

        private ODBCParameter(string key, string value) {
            this.hash = 0;
            this.key = key;
            this.value = value;
        }

        public static ODBCParameter create(string key, string value) {
            // Empty strings pass both checks; only null is rejected.
            SchemaException.ensure(key != null);
            SchemaException.ensure(value != null);
            return new ODBCParameter(key, value);
        }

        public virtual string getKey() {
            return this.key;
        }

        public virtual string getValue() {
            return this.value;
        }

        public virtual ODBCParameter setKey(string key) {
            SchemaException.ensure(key != null);
            // The new pair starts with hash 0, so its hash is computed afresh from the changed
            // key.
            return new ODBCParameter(key, this.value);
        }

        public virtual ODBCParameter setValue(string value) {
            SchemaException.ensure(value != null);
            return new ODBCParameter(this.key, value);
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public override bool Equals(object obj) {
            return obj is ODBCParameter && eq((ODBCParameter)obj);
        }

        public virtual bool eq(ODBCParameter obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                // shortcut
                return true;
            }

            // The key is compared first, so pairs with different keys are rejected without looking
            // at the values.
            return eqKey(this, obj) && eqValue(this, obj);
        }

        private static bool eqKey(ODBCParameter o1, ODBCParameter o2) {
            String o1x = o1.getKey();
            String o2x = o2.getKey();
            return (o1x == null ? (o2x == null) : o2x != null && o1x.Equals(o2x));
        }

        private static bool eqValue(ODBCParameter o1, ODBCParameter o2) {
            String o1x = o1.getValue();
            String o2x = o2.getValue();
            return (o1x == null ? (o2x == null) : o2x != null && o1x.Equals(o2x));
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("key=");
            buf.Append(this.getKey());
            buf.Append(", ");
            buf.Append("value=");
            // Strings are appended unquoted; for example, key DSN and value x give {key=DSN,
            // value=x}.
            buf.Append(this.getValue());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int value = TYPE_HASH;
                // Each string goes through StringImpl.hashCode and is offset by its own constant
                // before the XOR, so key and value do not enter the mix identically.
                value = value ^ ((this.key != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.key) : 0) + 1227380495);
                value = value ^ ((this.value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.value) : 0) + -1593319903);
                // Zero is replaced by TYPE_HASH so the cached value is never mistaken for unset.
                this.hash = value != 0 ? value : TYPE_HASH;
            }
            return this.hash;
        }

        #endregion

    }
}
