/*
 * Wraps a single non-null ChartDesc as an immutable command value. Null is rejected at create and
 * setDesc, equality is delegated to ChartDesc.eq, and the hash code is computed from the
 * description once and then cached.
 */
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ChangeGridIntoChart : ImmObject
    {
        const int TYPE_HASH = 629195464;
        private int hash = 0;

        private readonly ChartDesc desc;
        private ChangeGridIntoChart(ChartDesc desc)
        {
            this.desc = desc;
        }

        public static ChangeGridIntoChart create(ChartDesc desc)
        {
            SchemaException.ensure(desc != null);
            return new ChangeGridIntoChart(desc);
        }

        public virtual ChartDesc getDesc()
        {
            return desc;
        }

        /// <summary>
        /// Builds a new instance instead of changing this one, so the caller must keep the returned
        /// value.
        /// </summary>
        public virtual ChangeGridIntoChart setDesc(ChartDesc desc)
        {
            SchemaException.ensure(desc != null);
            return new ChangeGridIntoChart(desc);
        }

        public override bool Equals(object obj)
        {
            return obj is ChangeGridIntoChart && eq((ChangeGridIntoChart)obj);
        }

        public virtual bool eq(ChangeGridIntoChart obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqDesc(this, obj);
        }

        private static bool eqDesc(ChangeGridIntoChart o1, ChangeGridIntoChart o2)
        {
            ChartDesc v1 = o1.getDesc();
            ChartDesc v2 = o2.getDesc();
            // Null on both sides counts as equal; otherwise both must be non-null and ChartDesc.eq
            // decides.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("desc="); sb.Append(getDesc());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // desc is dereferenced directly; the null checks at construction are what keep
                // this from failing.
                r ^= desc.GetHashCode() + -606118943;
                // A zero result becomes TYPE_HASH so the cached value is never the uncomputed
                // marker.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
