/*
 * Represents one sort key as an immutable pair of an expression string and an ascending flag.
 * create and setExpr refuse a null expression. Both setters return a new instance and leave this
 * one unchanged. Equality compares the expression with string Equals and the flag by value. The
 * hash is computed once and cached.
 */
namespace genrap.reportschema.document {
    public class InitReportListSortElem : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1112362577;
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly System.String expr;
        private readonly bool ascending;
        private InitReportListSortElem(System.String expr, bool ascending) {
            this.hash = 0;
            this.expr = expr;
            this.ascending = ascending;
        }
        public static genrap.reportschema.document.InitReportListSortElem create(System.String expr, bool ascending) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.reportschema.document.InitReportListSortElem(expr, ascending);
        }
        public virtual System.String getExpr() {
            return expr;
        }
        public virtual bool getAscending() {
            return ascending;
        }
        public virtual genrap.reportschema.document.InitReportListSortElem setExpr(System.String expr) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new genrap.reportschema.document.InitReportListSortElem(expr, ascending);
        }
        /// <summary>
        /// Returns a copy with only the direction changed; the expression is carried over.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportListSortElem setAscending(bool ascending) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.reportschema.document.InitReportListSortElem(expr, ascending);
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.InitReportListSortElem && this.eq(((genrap.reportschema.document.InitReportListSortElem)obj));
        }
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the expression and the
        /// direction must both match.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.InitReportListSortElem obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.reportschema.document.InitReportListSortElem._eqExpr(this, obj) && genrap.reportschema.document.InitReportListSortElem._eqAscending(this, obj);
        }
        private static bool _eqExpr(genrap.reportschema.document.InitReportListSortElem o1, genrap.reportschema.document.InitReportListSortElem o2) {
            System.String first = o1.getExpr();
            System.String second = o2.getExpr();
            return first == null ? second == null : second != null && first.Equals(second);
        }
        private static bool _eqAscending(genrap.reportschema.document.InitReportListSortElem o1, genrap.reportschema.document.InitReportListSortElem o2) {
            System.Boolean first = o1.getAscending();
            System.Boolean second = o2.getAscending();
            return first == second;
        }
        /// <summary>
        /// Writes the flag as lowercase true or false, giving text such as {expr=name,
        /// ascending=true}.
        /// </summary>
        public override System.String ToString() {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append("{");
            _sb.Append("expr");
            _sb.Append("=");
            _sb.Append(getExpr());
            _sb.Append(", ");
            _sb.Append("ascending");
            _sb.Append("=");
            _sb.Append(getAscending() ? "true" : "false");
            _sb.Append("}");
            return _sb.ToString();
        }
        /// <summary>
        /// XORs the expression hash plus an offset into the type seed, then XORs in one of two flag
        /// constants. Those constants are bitwise complements (-758789001 is ~758789000), so
        /// flipping only the direction flips every bit of the hash, except where the zero
        /// substitution below applies. A result of 0 falls back to the seed, so the cache never
        /// holds its "not computed" marker.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = -1112362577;
                h ^= getExpr().GetHashCode() + -606070971;
                h ^= (getAscending()) ? 758789000 : -758789001;
                hash = h != 0 ? h : -1112362577;
            }
            return hash;
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the expression reference
        /// and the cached hash.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
