/*
 * Chooses between two ways of describing an Oracle server, kept as an integer tag and one value.
 * Variant 0 wraps an OracleJdbcThinDatabaseServerDescriptor. Variant 1 wraps an
 * OracleClientDescriptor, which is itself a two-case value. The factories set the tag, the is
 * methods test it, and the as methods cast the value after an ensure check. Equality and hashing
 * use the tag, and the text nests the inner value's text, as in oracleClient(tnsname(x)).
 */
using genrap.config;
using java.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class OracleDatabaseServerDescriptor : ImmObject {
        /// <summary>
        /// XORed into the hash when value is null, and also the fallback for a zero mix.
        /// </summary>
        private const int TYPE_HASH = 824408683;
        /*transient*/ private int hash;
        /*final*/ private readonly int variant;
        /*final*/ private readonly object value;
        
        /// <summary>
        /// Passes a null value to ensure before storing anything.
        /// </summary>
        private OracleDatabaseServerDescriptor(int variant, object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static OracleDatabaseServerDescriptor createJdbcThin(OracleJdbcThinDatabaseServerDescriptor value) {
            return new OracleDatabaseServerDescriptor(0, value);
        }
        
        public static OracleDatabaseServerDescriptor createOracleClient(OracleClientDescriptor value) {
            return new OracleDatabaseServerDescriptor(1, value);
        }
        
        /// <summary>
        /// Shortcut for the thin case built from two strings; the inner create checks both for
        /// null.
        /// </summary>
        public static OracleDatabaseServerDescriptor mkJdbcThin(string address, string database) {
            return createJdbcThin(OracleJdbcThinDatabaseServerDescriptor.create(address, database));
        }
        
        public virtual bool isJdbcThin() {
            return variant == 0;
        }
        
        /// <summary>
        /// Call this only after isJdbcThin; otherwise the ensure check fails before the cast.
        /// </summary>
        public virtual OracleJdbcThinDatabaseServerDescriptor asJdbcThin() {
            SchemaException.ensure(isJdbcThin());
            return (OracleJdbcThinDatabaseServerDescriptor) this.value;
        }
        
        public virtual bool isOracleClient() {
            return variant == 1;
        }
        
        public virtual OracleClientDescriptor asOracleClient() {
            SchemaException.ensure(isOracleClient());
            return (OracleClientDescriptor) this.value;
        }
        
        /// <summary>
        /// Accepts tags 0 and 1 and sends any other tag to Err.errM.
        /// </summary>
        public virtual void match() {
            if (isJdbcThin()) {
            } else {
                if (isOracleClient()) {
                    {
                    }
                } else {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Reads the case's value into a local and discards it; only an unknown tag has an effect,
        /// through Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (isJdbcThin()) {
                OracleJdbcThinDatabaseServerDescriptor jdbcThin = this.asJdbcThin();
            } else if (isOracleClient()) {
                OracleClientDescriptor oracleClient = this.asOracleClient();
            } else {
                throw Err.errM(this);
            }
        }
        
        public override string ToString() {
            if (isJdbcThin()) {
                return "jdbcThin(" + asJdbcThin() + ")";
            } else if (isOracleClient()) {
                return "oracleClient(" + asOracleClient() + ")";
            } else {
                // Reached only for a tag other than 0 or 1.
                throw SchemaException.err();
            }
        }
        
        public virtual bool eq(OracleDatabaseServerDescriptor obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            // The tags must match first, so a thin value and a client value are never equal. The
            // values are then compared through the inner type's Equals, which uses its eq.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return obj is OracleDatabaseServerDescriptor && this.eq((OracleDatabaseServerDescriptor) obj);
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends on the tag: 1601 for variant 0 and 1523 for variant 1.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result = result ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                } else {
                    result = result ^ TYPE_HASH;
                }
                // A zero mix is stored as TYPE_HASH so the zero marker keeps meaning not computed.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
