/*
 * Describes a chart picture as a width, a height and its binary data, held immutably. create and
 * the three set methods build new instances. Only data is checked for null; any int, including
 * zero or a negative number, is accepted for the sizes. Equality compares the two sizes as numbers
 * and the data through SchemaBinary.Equals. The hash is computed on the first request and then
 * cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartImage : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1659574978;
        private int hash;
        private readonly int width;
        private readonly int heigth;
        private readonly SchemaBinary data;
        private RSChartImage(int width, int heigth, SchemaBinary data)
        {
            hash = 0;
            this.width = width;
            this.heigth = heigth;
            this.data = data;
        }
        public static RSChartImage create(int width, int heigth, SchemaBinary data)
        {
            // ensure(true) imposes no condition, so width and heigth pass whatever their value.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The cast to object makes this a reference null test that ignores any operator
            // SchemaBinary might define.
            SchemaException.ensure((object)data != null);
            return new RSChartImage(width, heigth, data);
        }
        public virtual int getWidth()
        {
            return width;
        }
        public virtual int getHeigth()
        {
            return heigth;
        }
        public virtual SchemaBinary getData()
        {
            return data;
        }
        /// <summary>
        /// Only width changes; heigth and the same data reference go into the new instance.
        /// </summary>
        public virtual RSChartImage setWidth(int width)
        {
            SchemaException.ensure(true);
            return new RSChartImage(width, heigth, data);
        }
        public virtual RSChartImage setHeigth(int heigth)
        {
            SchemaException.ensure(true);
            return new RSChartImage(width, heigth, data);
        }
        public virtual RSChartImage setData(SchemaBinary data)
        {
            SchemaException.ensure((object)data != null);
            return new RSChartImage(width, heigth, data);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartImage && eq((RSChartImage)obj);
        }
        public virtual bool eq(RSChartImage obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqWidth(this, obj) && eqHeigth(this, obj) && eqData(this, obj);
        }
        private static bool eqWidth(RSChartImage o1, RSChartImage o2)
        {
            int width1 = o1.getWidth();
            int width2 = o2.getWidth();
            return width1 == width2;
        }
        private static bool eqHeigth(RSChartImage o1, RSChartImage o2)
        {
            int heigth1 = o1.getHeigth();
            int heigth2 = o2.getHeigth();
            return heigth1 == heigth2;
        }
        private static bool eqData(RSChartImage o1, RSChartImage o2)
        {
            SchemaBinary data1 = o1.getData();
            SchemaBinary data2 = o2.getData();
            // Data is compared with SchemaBinary.Equals rather than by reference; two null values
            // count as equal.
            return ((object)data1 == null) ? (object)data2 == null : ((object)data2 != null && data1.Equals((object)data2));
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("width=");
            sb.append(getWidth());
            sb.append(", ");
            sb.append("heigth=");
            sb.append(getHeigth());
            sb.append(", ");
            sb.append("data=");
            sb.append((object)getData());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hash1 = TYPE_HASH;
                // Each field is offset by its own constant before the XOR, so equal width and
                // heigth values do not cancel each other out.
                hash1 ^= width + -1592165770;
                hash1 ^= heigth + 1749474271;
                hash1 ^= data.GetHashCode() + -606122758;
                // If the XOR chain lands on zero, TYPE_HASH is cached instead, so the zero marker
                // keeps meaning not computed.
                hash = (hash1 != 0) ? hash1 : TYPE_HASH;
            }
            return hash;
        }
    }
}
