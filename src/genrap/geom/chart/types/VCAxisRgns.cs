/*
 * Groups the parts of one axis layout: a required VCAxisRgn, a required VCAxisValuesRgn and an
 * optional VCAxisLabelRgn that may be null. Values are immutable. create and the setters check the
 * two required parts, while the label part can be set, or cleared with null, at any time. eq,
 * Equals and ToString handle the three parts in order, and GetHashCode computes a combined hash
 * once and caches it in the hash field.
 */
using java.lang;
using schema.runtime.err;
namespace genrap.geom.chart.types {
    public class VCAxisRgns : schema.runtime.datatypes.ImmObject
        {
        private const int TYPE_HASH = -1001031736;

        /// <summary>
        /// Caches the result of GetHashCode; 0 means not yet computed, which is why a computed zero
        /// is replaced before it is stored.
        /// </summary>
        private int hash = 0;

        private readonly VCAxisRgn axisRgn;

        private readonly VCAxisValuesRgn axisValuesRgn;

        private readonly VCAxisLabelRgn axisLabelRgn;

        private VCAxisRgns(VCAxisRgn rgn, VCAxisValuesRgn axisValuesRgn,
            VCAxisLabelRgn axisLabelRgn) : base()
            {
            this.axisRgn = rgn;
            this.axisValuesRgn = axisValuesRgn;
            this.axisLabelRgn = axisLabelRgn;
            }

        public static VCAxisRgns create(VCAxisRgn axisRgn,
            VCAxisValuesRgn axisValuesRgn, VCAxisLabelRgn axisLabelRgnOrNull)
            {
            SchemaException.ensure(axisRgn != null);
            SchemaException.ensure(axisValuesRgn != null);
            return new VCAxisRgns(axisRgn, axisValuesRgn, axisLabelRgnOrNull);
            }

        public virtual VCAxisRgn getAxisRgn()
            {
            return this.axisRgn;
            }

        public virtual VCAxisValuesRgn getAxisValuesRgn()
            {
            return this.axisValuesRgn;
            }

        /// <summary>
        /// Returns null when the group has no label part, so callers must check the result before
        /// using it.
        /// </summary>
        public virtual VCAxisLabelRgn tryGetAxisLabelRgn()
            {
            return this.axisLabelRgn;
            }

        public virtual VCAxisRgns setAxisRgn(VCAxisRgn axisRgn)
            {
            SchemaException.ensure(axisRgn != null);
            return new VCAxisRgns(axisRgn, this.axisValuesRgn, this.axisLabelRgn);
            }

        public virtual VCAxisRgns setAxisValuesRgn(VCAxisValuesRgn axisValuesRgn)
            {
            SchemaException.ensure(axisValuesRgn != null);
            return new VCAxisRgns(this.axisRgn, axisValuesRgn, this.axisLabelRgn);
            }

        /// <summary>
        /// Unlike the other setters this one has no null check, so passing null removes the label
        /// part.
        /// </summary>
        public virtual VCAxisRgns setAxisLabelRgn(VCAxisLabelRgn axisLabelRgnOrNull)
            {
            return new VCAxisRgns(this.axisRgn, this.axisValuesRgn, axisLabelRgnOrNull);
            }

        public override bool Equals(object obj)
            {
            return obj is VCAxisRgns && this.eq((VCAxisRgns)obj);
            }

        public virtual bool eq(VCAxisRgns obj)
            {
            if (obj == null)
                {
                return false;
                }

            if (this == obj)
                {
                return true;
                }

            return VCAxisRgns.eqAxisRgn(this, obj) && VCAxisRgns.eqAxisValuesRgn(this, obj)
                 && VCAxisRgns.eqAxisLabelRgn(this, obj);
            }

        private static bool eqAxisRgn(VCAxisRgns o1, VCAxisRgns o2)
            {
            VCAxisRgn v1 = o1.getAxisRgn();
            VCAxisRgn v2 = o2.getAxisRgn();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        private static bool eqAxisValuesRgn(VCAxisRgns o1, VCAxisRgns o2)
            {
            VCAxisValuesRgn v1 = o1.getAxisValuesRgn();
            VCAxisValuesRgn v2 = o2.getAxisValuesRgn();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        /// <summary>
        /// A null-aware comparison is needed because the label part is optional. Two groups without
        /// labels are equal here, and a group with a label never equals one without.
        /// </summary>
        private static bool eqAxisLabelRgn(VCAxisRgns o1, VCAxisRgns o2)
            {
            VCAxisLabelRgn v1 = o1.tryGetAxisLabelRgn();
            VCAxisLabelRgn v2 = o2.tryGetAxisLabelRgn();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        /// <summary>
        /// Appends the label part as tryGetAxisLabelRgn returns it, so the value may be null in the
        /// output.
        /// </summary>
        public override string ToString()
            {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("axisRgn=");
            buff.append(this.getAxisRgn());
            buff.append(", ");
            buff.append("axisValuesRgn=");
            buff.append(this.getAxisValuesRgn());
            buff.append(", ");
            buff.append("axisLabelRgn=");
            buff.append(this.tryGetAxisLabelRgn());
            buff.append("}");
            return buff.ToString();
            }

        /// <summary>
        /// XOR binds looser than +, so each step computes hash ^ (part hash + constant), and a
        /// missing label contributes its constant alone. If the combined value is 0 it is stored as
        /// TYPE_HASH, because a 0 in the field would trigger recomputation on every call.
        /// </summary>
        public override int GetHashCode()
            {
            if (this.hash == 0)
                {
                int hash = TYPE_HASH;
                hash = hash ^ this.axisRgn.GetHashCode() + 1320815144;
                hash = hash ^ this.axisValuesRgn.GetHashCode() + 1659753062;
                hash = hash ^ ((this.axisLabelRgn != null) ?
                    (this.axisLabelRgn.GetHashCode() + 1859720534) : 1859720534);
                this.hash = (hash != 0) ? hash : TYPE_HASH;
                }

            return this.hash;
            }

        public virtual object MemberwiseClone()
            {
            return base.MemberwiseClone();
            }
        }
}
