/*
 * Holds an immutable name/value string pair. create and both setters reject null strings, so every
 * instance has two non-null fields. The setters build a new instance and copy the other field from
 * the receiver. Equality is field by field with ordinal string Equals, and the hash is derived
 * from both strings and cached on first use.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema {
    public class ValueParamMapping : ImmObject {
        private const System.Int32 TYPE_HASH = 1724371826;
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly string value;
        private ValueParamMapping(string name, string value) {
            hash = 0;
            this.name = name;
            this.value = value;
        }
        /// <summary>
        /// Public entry point for the private constructor; a null name or value fails through
        /// ensure.
        /// </summary>
        public static genrap.reportschema.ValueParamMapping create(string name, string value) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(value != null);
            return new genrap.reportschema.ValueParamMapping(name, value);
        }
        public virtual string getName() {
            return name;
        }
        public virtual string getValue() {
            return value;
        }
        /// <summary>
        /// Returns a new mapping with the given name and the receiver's value.
        /// </summary>
        public virtual genrap.reportschema.ValueParamMapping setName(string name) {
            SchemaException.ensure(name != null);
            return new genrap.reportschema.ValueParamMapping(name, this.getValue());
        }
        /// <summary>
        /// Returns a new mapping with the given value and the receiver's name.
        /// </summary>
        public virtual genrap.reportschema.ValueParamMapping setValue(string value) {
            SchemaException.ensure(value != null);
            return new genrap.reportschema.ValueParamMapping(this.getName(), value);
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.ValueParamMapping) && eq((genrap.reportschema.ValueParamMapping)obj);
        }
        public virtual bool eq(genrap.reportschema.ValueParamMapping obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // A non-null argument that is a different object is equal only when both name and
            // value match.
            return eqName(this, obj) && eqValue(this, obj);
        }
        private static bool eqName(genrap.reportschema.ValueParamMapping o1, genrap.reportschema.ValueParamMapping o2) {
            System.String p1 = o1.getName();
            System.String p2 = o2.getName();
            // String.Equals here is case-sensitive, so "A" and "a" are different names.
            return p1 == null ? p2 == null : p2 != null && p1.Equals(p2);
        }
        private static bool eqValue(genrap.reportschema.ValueParamMapping o1, genrap.reportschema.ValueParamMapping o2) {
            System.String p1 = o1.getValue();
            System.String p2 = o2.getValue();
            return p1 == null ? p2 == null : p2 != null && p1.Equals(p2);
        }
        /// <summary>
        /// Produces "{name=…, value=…}" with the raw strings; no quoting or escaping is applied.
        /// </summary>
        public override string ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("name=");
            buf.Append(this.getName());
            buf.Append(", ");
            buf.Append("value=");
            buf.Append(this.getValue());
            buf.Append("}");
            return buf.ToString();
        }
        /// <summary>
        /// XORs TYPE_HASH with each string's hash from the runtime string helper plus a fixed
        /// per-field offset. A zero total is replaced with TYPE_HASH so the cache sentinel keeps
        /// its meaning.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
    }
}
