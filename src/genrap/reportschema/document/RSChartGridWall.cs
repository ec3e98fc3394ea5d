/*
 * Holds an immutable pair of a wall fill colour and a border line style for a chart grid.
 * Instances come only from create or from the set methods. Each of these checks its argument is
 * non-null through SchemaException.ensure and returns a fresh object, leaving the receiver
 * unchanged. Equality compares both parts with their own eq methods. The hash code is computed on
 * first use and cached in the one mutable field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartGridWall : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 148214637;
        /// <summary>
        /// Cached hash code; zero means not yet computed, so GetHashCode never stores zero here.
        /// </summary>
        private int hash;
        private readonly RSChartWallColor fillColor;
        private readonly genrap.reportschema.@base.RSBorderLine lineStyle;
        /// <summary>
        /// Private, so every instance first passes the null checks in create or a setter.
        /// </summary>
        private RSChartGridWall(RSChartWallColor fillColor, genrap.reportschema.@base.RSBorderLine lineStyle)
        {
            hash = 0;
            this.fillColor = fillColor;
            this.lineStyle = lineStyle;
        }
        public static RSChartGridWall create(RSChartWallColor fillColor, genrap.reportschema.@base.RSBorderLine lineStyle)
        {
            SchemaException.ensure(fillColor != null);
            SchemaException.ensure(lineStyle != null);
            return new RSChartGridWall(fillColor, lineStyle);
        }
        public virtual RSChartWallColor getFillColor()
        {
            return fillColor;
        }
        public virtual genrap.reportschema.@base.RSBorderLine getLineStyle()
        {
            return lineStyle;
        }
        /// <summary>
        /// Returns a new wall with the new colour and the current line style; the receiver keeps
        /// its old colour.
        /// </summary>
        public virtual RSChartGridWall setFillColor(RSChartWallColor fillColor)
        {
            SchemaException.ensure(fillColor != null);
            return new RSChartGridWall(fillColor, lineStyle);
        }
        public virtual RSChartGridWall setLineStyle(genrap.reportschema.@base.RSBorderLine lineStyle)
        {
            SchemaException.ensure(lineStyle != null);
            return new RSChartGridWall(fillColor, lineStyle);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartGridWall && eq((RSChartGridWall)obj);
        }
        public virtual bool eq(RSChartGridWall obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The same reference short-circuits to true without comparing any field.
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqFillColor(this, obj) && eqLineStyle(this, obj);
        }
        private static bool eqFillColor(RSChartGridWall o1, RSChartGridWall o2)
        {
            RSChartWallColor fillColor1 = o1.getFillColor();
            RSChartWallColor fillColor2 = o2.getFillColor();
            // Two null colours count as equal; otherwise both must be non-null and match by eq.
            return (fillColor1 == null) ? fillColor2 == null : (fillColor2 != null && fillColor1.eq(fillColor2));
        }
        private static bool eqLineStyle(RSChartGridWall o1, RSChartGridWall o2)
        {
            genrap.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
            genrap.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
            return (lineStyle1 == null) ? lineStyle2 == null : (lineStyle2 != null && lineStyle1.eq(lineStyle2));
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("fillColor=");
            sb.append((object)getFillColor());
            sb.append(", ");
            sb.append("lineStyle=");
            sb.append((object)getLineStyle());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hash1 = TYPE_HASH;
                hash1 ^= fillColor.GetHashCode() + -378161072;
                hash1 ^= lineStyle.GetHashCode() + -1043412275;
                // A mixed result of exactly zero would look uncomputed and be recomputed on every
                // call, so TYPE_HASH is stored in its place.
                hash = (hash1 != 0) ? hash1 : TYPE_HASH;
            }
            return hash;
        }
    }
}
