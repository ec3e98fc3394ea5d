/*
 * Describes a query as an immutable pair: the view columns to read, which are required, and an
 * optional row limit held as a boxed Integer that is null when absent. Instances come only from
 * create and the two setters; each returns a new LotusQuery and rejects a null viewCols. eq
 * compares the view columns with EntityCols.eq and the limits by value. GetHashCode mixes both
 * fields and caches the result.
 */
namespace genrap.odl_xml.lotus.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LotusQuery : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -677078919;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.odl_xml.lotus.intf.types.EntityCols viewCols;
        /// <summary>
        /// Boxed so that it can be null; it is compared with Equals, not by reference.
        /// </summary>
        private readonly java.lang.Integer limit;
        private LotusQuery(genrap.odl_xml.lotus.intf.types.EntityCols viewCols, java.lang.Integer limit) {
            this.hash = 0;
            this.viewCols = viewCols;
            this.limit = limit;
        }
        public static genrap.odl_xml.lotus.intf.types.LotusQuery create(genrap.odl_xml.lotus.intf.types.EntityCols viewCols, java.lang.Integer limitOrNull) {
            schema.runtime.err.SchemaException.ensure(viewCols != null);
            return new genrap.odl_xml.lotus.intf.types.LotusQuery(viewCols, limitOrNull);
        }
        public virtual genrap.odl_xml.lotus.intf.types.EntityCols getViewCols() {
            return viewCols;
        }
        public virtual java.lang.Integer tryGetLimit() {
            return limit;
        }
        public virtual genrap.odl_xml.lotus.intf.types.LotusQuery setViewCols(genrap.odl_xml.lotus.intf.types.EntityCols viewCols) {
            schema.runtime.err.SchemaException.ensure(viewCols != null);
            return new genrap.odl_xml.lotus.intf.types.LotusQuery(viewCols, limit);
        }
        /// <summary>
        /// The limit may be null here. viewCols is carried over unchanged, and it was checked when
        /// this instance was created.
        /// </summary>
        public virtual genrap.odl_xml.lotus.intf.types.LotusQuery setLimit(java.lang.Integer limitOrNull) {
            return new genrap.odl_xml.lotus.intf.types.LotusQuery(viewCols, limitOrNull);
        }
        public override bool Equals(object obj) {
            return obj is LotusQuery && eq((LotusQuery)obj);
        }
        public virtual bool eq(LotusQuery obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // The view columns are compared first; the limits are compared only if the view
            // columns match.
            return eqViewCols(this, obj) && eqLimit(this, obj);
        }
        private static bool eqViewCols(genrap.odl_xml.lotus.intf.types.LotusQuery o1, genrap.odl_xml.lotus.intf.types.LotusQuery o2) {
            genrap.odl_xml.lotus.intf.types.EntityCols x = o1.getViewCols();
            genrap.odl_xml.lotus.intf.types.EntityCols y = o2.getViewCols();
            // viewCols is never null after create or setViewCols, so in practice only the x.eq(y)
            // branch runs.
            return x != null ? (y != null) ? x.eq(y) : false : y == null;
        }
        private static bool eqLimit(genrap.odl_xml.lotus.intf.types.LotusQuery o1, genrap.odl_xml.lotus.intf.types.LotusQuery o2) {
            java.lang.Integer x = o1.tryGetLimit();
            java.lang.Integer y = o2.tryGetLimit();
            // The object casts turn the null tests into plain reference checks. Integer.Equals
            // then compares values, so two separate Integer objects holding 10 are equal.
            return (object)x != null ? ((object)y != null) ? x.Equals((object)y) : false : (object)y == null;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(((string)"{"));
            sb.append(((string)"viewCols="));
            sb.append(getViewCols());
            sb.append(((string)", "));
            sb.append(((string)"limit="));
            sb.append(tryGetLimit());
            sb.append(((string)"}"));
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Lazy and cached: a computed 0 is replaced by TYPE_HASH, so a 0 in the field keeps
            // meaning not computed.
            if (this.hash == 0) {
                int v = TYPE_HASH;
                // viewCols needs no null guard, because the factory and the setter reject null.
                v ^= this.viewCols.GetHashCode() + -304039800;
                // A null limit adds only the offset constant.
                v ^= ((object)this.limit != null ? this.limit.GetHashCode() + -1602316181 : -1602316181);
                this.hash = (v != 0 ? v : TYPE_HASH);
            }
            return hash;
        }
        /// <summary>
        /// Shallow copy: the clone shares viewCols, limit and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
