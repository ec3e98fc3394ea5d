/*
 * Pairs an identifier string with an RSQueryBaseRef in an immutable value. create and the setters
 * reject null for the field they set, and each setter returns a fresh instance with one field
 * swapped. Equality checks the identifier with string Equals, then the query with
 * RSQueryBaseRef.eq. The hash is built lazily and kept in the hash field.
 */
namespace genrap.reportschema.document {
    public class IterRef : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -513972677;
        /// <summary>
        /// Cached hash; 0 means it still has to be computed.
        /// </summary>
        private int hash;
        private readonly System.String ident;
        private readonly genrap.odl.intf.types.query.RSQueryBaseRef query;
        private IterRef(System.String ident, genrap.odl.intf.types.query.RSQueryBaseRef query) {
            this.hash = 0;
            this.ident = ident;
            this.query = query;
        }
        /// <summary>
        /// Both null checks run before construction, so instances always carry an ident and a
        /// query.
        /// </summary>
        public static genrap.reportschema.document.IterRef create(System.String ident, genrap.odl.intf.types.query.RSQueryBaseRef query) {
            schema.runtime.err.SchemaException.ensure(ident != null);
            schema.runtime.err.SchemaException.ensure(query != null);
            return new genrap.reportschema.document.IterRef(ident, query);
        }
        public virtual System.String getIdent() {
            return ident;
        }
        public virtual genrap.odl.intf.types.query.RSQueryBaseRef getQuery() {
            return query;
        }
        /// <summary>
        /// Returns a copy with the new identifier and the same query reference.
        /// </summary>
        public virtual genrap.reportschema.document.IterRef setIdent(System.String ident) {
            schema.runtime.err.SchemaException.ensure(ident != null);
            return new genrap.reportschema.document.IterRef(ident, query);
        }
        public virtual genrap.reportschema.document.IterRef setQuery(genrap.odl.intf.types.query.RSQueryBaseRef query) {
            schema.runtime.err.SchemaException.ensure(query != null);
            return new genrap.reportschema.document.IterRef(ident, query);
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.IterRef && this.eq(((genrap.reportschema.document.IterRef)obj));
        }
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the identifiers must match
        /// before the queries are compared.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.IterRef obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.reportschema.document.IterRef._eqIdent(this, obj) && genrap.reportschema.document.IterRef._eqQuery(this, obj);
        }
        private static bool _eqIdent(genrap.reportschema.document.IterRef o1, genrap.reportschema.document.IterRef o2) {
            System.String first = o1.getIdent();
            System.String second = o2.getIdent();
            return first == null ? second == null : second != null && first.Equals(second);
        }
        /// <summary>
        /// Compares queries with RSQueryBaseRef.eq rather than Equals, treating two nulls as equal.
        /// </summary>
        private static bool _eqQuery(genrap.reportschema.document.IterRef o1, genrap.reportschema.document.IterRef o2) {
            genrap.odl.intf.types.query.RSQueryBaseRef first = o1.getQuery();
            genrap.odl.intf.types.query.RSQueryBaseRef second = o2.getQuery();
            return first == null ? second == null : second != null && first.eq(second);
        }
        /// <summary>
        /// Produces text such as {ident=x, query=...}, where the query text comes from
        /// RSQueryBaseRef.ToString.
        /// </summary>
        public override System.String ToString() {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append("{");
            _sb.Append("ident");
            _sb.Append("=");
            _sb.Append(getIdent());
            _sb.Append(", ");
            _sb.Append("query");
            _sb.Append("=");
            _sb.Append(getQuery());
            _sb.Append("}");
            return _sb.ToString();
        }
        /// <summary>
        /// Mixes the ident hash and the query hash, each plus its own offset, into the seed by XOR.
        /// A result of 0 falls back to the seed so the cache never holds its marker. Both
        /// GetHashCode calls rely on the non-null fields guaranteed by create and the setters.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = -513972677;
                h ^= getIdent().GetHashCode() + -1605243232;
                h ^= getQuery().GetHashCode() + -1597348488;
                hash = h != 0 ? h : -513972677;
            }
            return hash;
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the ident and query
        /// references.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
