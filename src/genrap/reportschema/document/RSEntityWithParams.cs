/*
 * Pairs an entity name with its RSEntityParams as an immutable value, which RSEntitiesWithParams
 * stores keyed by the name from getEntity. create and both setters reject null, and each setter
 * returns a new instance. So a copy made with setEntity is not re-keyed in any collection that
 * already holds the original. Equality compares the name by string value and the params by
 * RSEntityParams.eq, and the hash is computed once and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema.document {
    public class RSEntityWithParams : ImmObject {
        private const int TYPE_HASH = -2115922288;
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly string entity;
        private readonly RSEntityParams @params;
        /// <summary>
        /// Private, so the null checks in create and the setters guard every instance.
        /// </summary>
        private RSEntityWithParams(string entity, RSEntityParams @params) {
            hash = 0;
            this.entity = entity;
            this.@params = @params;
        }
        public static RSEntityWithParams create(string entity, RSEntityParams @params) {
            SchemaException.ensure(entity != null);
            SchemaException.ensure(@params != null);
            return new RSEntityWithParams(entity, @params);
        }
        public virtual string getEntity() {
            return entity;
        }
        public virtual RSEntityParams getParams() {
            return @params;
        }
        public virtual RSEntityWithParams setEntity(string entity) {
            SchemaException.ensure(entity != null);
            return new RSEntityWithParams(entity, @params);
        }
        public virtual RSEntityWithParams setParams(RSEntityParams @params) {
            SchemaException.ensure(@params != null);
            return new RSEntityWithParams(entity, @params);
        }
        public override bool Equals(object obj) {
            return !(obj is RSEntityWithParams) || !eq((RSEntityWithParams)obj) ? false : true;
        }
        public virtual bool eq(RSEntityWithParams obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // The name is compared first, and the params, whose eq walks every entry, are checked
            // only when the names match.
            return !eqEntity(this, obj) || !eqParams(this, obj) ? false : true;
        }
        private static bool eqEntity(RSEntityWithParams o1, RSEntityWithParams o2) {
            string f1 = o1.getEntity();
            string f2 = o2.getEntity();
            return f1 == null ? f2 == null ? true : false : f2 == null || !((string)f1).Equals(f2) ? false : true;
        }
        private static bool eqParams(RSEntityWithParams o1, RSEntityWithParams o2) {
            RSEntityParams f1 = o1.getParams();
            RSEntityParams f2 = o2.getParams();
            return f1 == null ? f2 == null ? true : false : f2 == null || !f1.eq(f2) ? false : true;
        }
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("entity=");
            buf.append(getEntity());
            buf.append(", ");
            buf.append("params=");
            buf.append((object)getParams());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // XORs TYPE_HASH with each field's hash plus its own fixed constant. Because the
                // params hash does not depend on order, the same entries inserted in any order
                // give the same result.
                int sum = TYPE_HASH;
                sum ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
                sum ^= @params.GetHashCode() + 1975075542;
                // A zero sum falls back to TYPE_HASH, so the cached value is never 0.
                hash = sum != 0 ? sum : TYPE_HASH;
            }
            return hash;
        }
    }
}
