/*
 * Holds an immutable pair of a filter string and an InitReportListSort. Instances are built only
 * through create and changed only by setters that return a new instance. Every path that sets a
 * field checks it for null, so the accessors, ToString and GetHashCode can rely on non-null
 * values. Equality compares the filter with string Equals and the sort with its eq. The hash is
 * computed on first request and then kept in the hash field.
 */
namespace genrap.reportschema.document {
    public class InitReportList : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1844820290;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0
        /// here.
        /// </summary>
        private int hash;
        private readonly System.String filter;
        private readonly genrap.reportschema.document.InitReportListSort sort;
        /// <summary>
        /// Private, so every instance has passed the null checks in create or in a setter.
        /// </summary>
        private InitReportList(System.String filter, genrap.reportschema.document.InitReportListSort sort) {
            this.hash = 0;
            this.filter = filter;
            this.sort = sort;
        }
        public static genrap.reportschema.document.InitReportList create(System.String filter, genrap.reportschema.document.InitReportListSort sort) {
            schema.runtime.err.SchemaException.ensure(filter != null);
            schema.runtime.err.SchemaException.ensure(sort != null);
            return new genrap.reportschema.document.InitReportList(filter, sort);
        }
        public virtual System.String getFilter() {
            return filter;
        }
        public virtual genrap.reportschema.document.InitReportListSort getSort() {
            return sort;
        }
        /// <summary>
        /// Returns a new instance with the filter replaced and the same sort; this instance is left
        /// as it is, so callers must use the return value.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportList setFilter(System.String filter) {
            schema.runtime.err.SchemaException.ensure(filter != null);
            return new genrap.reportschema.document.InitReportList(filter, sort);
        }
        public virtual genrap.reportschema.document.InitReportList setSort(genrap.reportschema.document.InitReportListSort sort) {
            schema.runtime.err.SchemaException.ensure(sort != null);
            return new genrap.reportschema.document.InitReportList(filter, sort);
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.InitReportList && this.eq(((genrap.reportschema.document.InitReportList)obj));
        }
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both fields must match,
        /// and a filter mismatch skips the sort comparison.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.InitReportList obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.reportschema.document.InitReportList._eqFilter(this, obj) && genrap.reportschema.document.InitReportList._eqSort(this, obj);
        }
        private static bool _eqFilter(genrap.reportschema.document.InitReportList o1, genrap.reportschema.document.InitReportList o2) {
            System.String first = o1.getFilter();
            System.String second = o2.getFilter();
            return first == null ? second == null : second != null && first.Equals(second);
        }
        private static bool _eqSort(genrap.reportschema.document.InitReportList o1, genrap.reportschema.document.InitReportList o2) {
            genrap.reportschema.document.InitReportListSort first = o1.getSort();
            genrap.reportschema.document.InitReportListSort second = o2.getSort();
            return first == null ? second == null : second != null && first.eq(second);
        }
        /// <summary>
        /// Produces text such as {filter=x, sort=[...]}, where the sort part comes from
        /// InitReportListSort.ToString.
        /// </summary>
        public override System.String ToString() {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append("{");
            _sb.Append("filter");
            _sb.Append("=");
            _sb.Append(getFilter());
            _sb.Append(", ");
            _sb.Append("sort");
            _sb.Append("=");
            _sb.Append(getSort());
            _sb.Append("}");
            return _sb.ToString();
        }
        /// <summary>
        /// Starts from the type seed and XORs in each field's hash plus a per-field offset. A
        /// result of exactly 0 is replaced by the seed, because 0 in the cache means "not computed"
        /// and would force recomputation on every call. It calls GetHashCode on both fields
        /// directly, relying on the non-null checks in create and the setters.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = 1844820290;
                h ^= getFilter().GetHashCode() + 1696011464;
                h ^= getSort().GetHashCode() + -605662482;
                hash = h != 0 ? h : 1844820290;
            }
            return hash;
        }
        /// <summary>
        /// Calls ObjectImpl.clone on this instance, then returns the base shallow copy. The copy
        /// shares the filter and sort references and carries over any cached hash.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
