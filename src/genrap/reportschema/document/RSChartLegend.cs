/*
 * Stores a chart legend's visibility flag, its position and its area fill style as one immutable
 * value. create checks that pos and areaStyle are not null, and each setter carries the other two
 * fields into a fresh instance. Equality checks the flag first, then position and fill through
 * their eq methods. The hash is computed on the first call and cached in a mutable field whose
 * zero value means unset.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartLegend : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 171459722;
        private int hash;
        /// <summary>
        /// A hidden legend still carries a position and a fill; both are compared and hashed
        /// regardless of this flag.
        /// </summary>
        private readonly bool visible;
        private readonly RSChartLegendPos pos;
        private readonly RSAreaFill areaStyle;
        private RSChartLegend(bool visible, RSChartLegendPos pos, RSAreaFill areaStyle)
        {
            // Every new instance starts uncached, so each setter's result computes its own hash on
            // demand.
            hash = 0;
            this.visible = visible;
            this.pos = pos;
            this.areaStyle = areaStyle;
        }
        public static RSChartLegend create(bool visible, RSChartLegendPos pos, RSAreaFill areaStyle)
        {
            // No constraint applies to the bool, so this check always passes.
            SchemaException.ensure(true);
            SchemaException.ensure(pos != null);
            SchemaException.ensure(areaStyle != null);
            return new RSChartLegend(visible, pos, areaStyle);
        }
        public virtual bool getVisible()
        {
            return visible;
        }
        public virtual RSChartLegendPos getPos()
        {
            return pos;
        }
        public virtual RSAreaFill getAreaStyle()
        {
            return areaStyle;
        }
        /// <summary>
        /// Changing visibility keeps the same pos and areaStyle references.
        /// </summary>
        public virtual RSChartLegend setVisible(bool visible)
        {
            SchemaException.ensure(true);
            return new RSChartLegend(visible, pos, areaStyle);
        }
        public virtual RSChartLegend setPos(RSChartLegendPos pos)
        {
            SchemaException.ensure(pos != null);
            return new RSChartLegend(visible, pos, areaStyle);
        }
        public virtual RSChartLegend setAreaStyle(RSAreaFill areaStyle)
        {
            SchemaException.ensure(areaStyle != null);
            return new RSChartLegend(visible, pos, areaStyle);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartLegend && eq((RSChartLegend)obj);
        }
        public virtual bool eq(RSChartLegend obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // The cheap bool comparison runs first, so legends that differ in visibility skip the
            // two eq calls.
            return eqVisible(this, obj) && eqPos(this, obj) && eqAreaStyle(this, obj);
        }
        private static bool eqVisible(RSChartLegend o1, RSChartLegend o2)
        {
            bool visible1 = o1.getVisible();
            bool visible2 = o2.getVisible();
            return visible1 == visible2;
        }
        private static bool eqPos(RSChartLegend o1, RSChartLegend o2)
        {
            RSChartLegendPos pos1 = o1.getPos();
            RSChartLegendPos pos2 = o2.getPos();
            // Equal when both are null, unequal when only one is.
            return (pos1 == null) ? pos2 == null : (pos2 != null && pos1.eq(pos2));
        }
        private static bool eqAreaStyle(RSChartLegend o1, RSChartLegend o2)
        {
            RSAreaFill areaStyle1 = o1.getAreaStyle();
            RSAreaFill areaStyle2 = o2.getAreaStyle();
            return (areaStyle1 == null) ? areaStyle2 == null : (areaStyle2 != null && areaStyle1.eq(areaStyle2));
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("visible=");
            sb.append(getVisible());
            sb.append(", ");
            sb.append("pos=");
            sb.append((object)getPos());
            sb.append(", ");
            sb.append("areaStyle=");
            sb.append((object)getAreaStyle());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hash1 = TYPE_HASH;
                // True and false each XOR a different constant, so flipping visibility changes the
                // hash.
                hash1 ^= visible ? -1936928478 : 1936928477;
                hash1 ^= pos.GetHashCode() + 1227385604;
                hash1 ^= areaStyle.GetHashCode() + 652026324;
                // If the three XORs cancel to zero, TYPE_HASH is kept instead so the value still
                // reads as computed.
                hash = (hash1 != 0) ? hash1 : TYPE_HASH;
            }
            return hash;
        }
    }
}
