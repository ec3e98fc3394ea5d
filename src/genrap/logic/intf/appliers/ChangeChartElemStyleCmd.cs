/*
 * Wraps one ChartStyleModify in an immutable value object and gives it value semantics. Both
 * create and setChartModify reject null and build a fresh instance. Equality compares the wrapped
 * values through their eq method. The hash code is computed on first request and cached in the
 * hash field.
 */
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ChangeChartElemStyleCmd : ImmObject
    {
        const int TYPE_HASH = 5266310;
        /// <summary>
        /// Zero means the hash has not been computed yet. GetHashCode never stores zero, so the
        /// cache is filled at most once per instance.
        /// </summary>
        private int hash = 0;

        private readonly ChartStyleModify chartModify;
        private ChangeChartElemStyleCmd(ChartStyleModify chartModify)
        {
            this.chartModify = chartModify;
        }

        public static ChangeChartElemStyleCmd create(ChartStyleModify chartModify)
        {
            SchemaException.ensure(chartModify != null);
            return new ChangeChartElemStyleCmd(chartModify);
        }

        public virtual ChartStyleModify getChartModify()
        {
            return chartModify;
        }

        /// <summary>
        /// Returns a new command rather than changing this one, so the new object starts with an
        /// empty hash cache and this one is left as it was.
        /// </summary>
        public virtual ChangeChartElemStyleCmd setChartModify(ChartStyleModify chartModify)
        {
            SchemaException.ensure(chartModify != null);
            return new ChangeChartElemStyleCmd(chartModify);
        }

        public override bool Equals(object obj)
        {
            return obj is ChangeChartElemStyleCmd && eq((ChangeChartElemStyleCmd)obj);
        }

        public virtual bool eq(ChangeChartElemStyleCmd obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqChartModify(this, obj);
        }

        private static bool eqChartModify(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2)
        {
            ChartStyleModify v1 = o1.getChartModify();
            ChartStyleModify v2 = o2.getChartModify();
            // Two nulls count as equal and null against non-null as unequal; otherwise
            // ChartStyleModify.eq decides.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("chartModify="); sb.Append(getChartModify());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // chartModify is dereferenced without a null check, relying on create and
                // setChartModify having rejected null.
                r ^= chartModify.GetHashCode() + -1501993240;
                // A result of exactly zero is replaced by TYPE_HASH so it cannot be mistaken for
                // the empty cache. Equal commands still get equal codes because both take the same
                // path.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
