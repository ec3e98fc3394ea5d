/*
 * Holds an AppODDLSchema together with an ODDLIndex as an immutable value. create and both setters
 * refuse null, and the constructor is private, so every instance has both fields set. Setters
 * return a new instance and leave the receiver unchanged. Equality compares both fields through
 * their own eq methods, and the hash, computed once and cached, mixes both field hashes into a
 * type constant.
 */
namespace genrap.logic.intf.appliers {
    
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using genrap.odl.intf.types.erschema;
    
    
    ///<summary>
    /// TYPE ODDLValue
    ///</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLValue : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 0-324019628;
        
        /// <summary>
        /// Cached hash, zero meaning not yet computed; a copy made by a setter starts at zero and
        /// computes its own.
        /// </summary>
        private int hash = 0;
        
        private readonly AppODDLSchema schema;
        
        private readonly ODDLIndex index;
        
        /// <summary>
        /// Performs no checks; only create and the setters call it, after checking their arguments.
        /// </summary>
        private ODDLValue(AppODDLSchema schema, ODDLIndex index) {
            this.schema = schema;
            this.index = index;
        }
        
        public static ODDLValue create(AppODDLSchema schema, ODDLIndex index) {
            SchemaException.ensure(schema != null);
            SchemaException.ensure(index != null);
            return new ODDLValue(schema, index);
        }
        
        public virtual AppODDLSchema getSchema() {
            return this.schema;
        }
        
        public virtual ODDLIndex getIndex() {
            return this.index;
        }
        
        /// <summary>
        /// Keeps the current index and pairs it with the given schema in a new instance.
        /// </summary>
        public virtual ODDLValue setSchema(AppODDLSchema schema) {
            SchemaException.ensure(schema != null);
            return new ODDLValue(schema, this.index);
        }
        
        /// <summary>
        /// Keeps the current schema and pairs it with the given index in a new instance.
        /// </summary>
        public virtual ODDLValue setIndex(ODDLIndex index) {
            SchemaException.ensure(index != null);
            return new ODDLValue(this.schema, index);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is ODDLValue)
                        && this.eq(((ODDLValue)(obj))))
                        != false)
                    ? 1
                    : 0)
                        != 0;
        }
        
        public virtual bool eq(ODDLValue obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Both fields must match; the index is compared only when the schemas are already
            // equal.
            return ((((ODDLValue.eqSchema(this, obj)
                        && ODDLValue.eqIndex(this, obj))
                        != false)
                    ? 1
                    : 0)
                        != 0);
        }
        
        /// <summary>
        /// Two null fields count as equal and one null field as unequal, so the comparison never
        /// dereferences null.
        /// </summary>
        private static bool eqSchema(ODDLValue o1, ODDLValue o2) {
            AppODDLSchema a = o1.getSchema();
            AppODDLSchema b = o2.getSchema();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        private static bool eqIndex(ODDLValue o1, ODDLValue o2) {
            ODDLIndex a = o1.getIndex();
            ODDLIndex b = o2.getIndex();
            if ((a == null)) {
                return (b == null);
            }
            return ((b != null)
                        && a.eq(b));
        }
        
        /// <summary>
        /// Renders as {schema=..., index=...}, using each field's own text.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("schema=");
            sb.append(this.getSchema());
            sb.append(", ");
            sb.append("index=");
            sb.append(this.getIndex());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = ODDLValue.TYPE_HASH;
                // Reads GetHashCode on both fields without a null check, relying on the non-null
                // rule kept by create and the setters.
                hash = (hash ^ (this.schema.GetHashCode() + 2062515953));
                hash = (hash ^ (this.index.GetHashCode() + 0-1604946558));
                // Zero would look uncomputed, so TYPE_HASH is stored instead.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
