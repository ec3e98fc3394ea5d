/*
 * Describes one region of a stacked bar chart as a position and size (x, y, w, h as longs)
 * together with the SplitBars drawn in it. The value is immutable: create checks only that
 * splitBars is present, and each setter returns a new region with one member replaced. eq compares
 * all five members. GetHashCode mixes only the four numbers with a multiply-by-31 scheme and
 * caches the result.
 */
namespace genrap.geom.chart.types
{

// ******** StackedBarChartRgn ********

public class StackedBarChartRgn : schema.runtime.datatypes.ImmObject
{
   private StackedBarChartRgn(long x, long y, long w, long h, genrap.geom.chart.types.SplitBars splitBars)
   {
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.splitBars = splitBars;
   }

   /// <summary>
   /// The first four ensure calls get the constant true, so the numeric values are not tested; only
   /// splitBars is checked against null.
   /// </summary>
   public static StackedBarChartRgn create(long x, long y, long w, long h, genrap.geom.chart.types.SplitBars splitBars)
   {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(splitBars != null);
      return new genrap.geom.chart.types.StackedBarChartRgn(x, y, w, h, splitBars);
   }

   public virtual long getX()
   {
      return x;
   }

   public virtual long getY()
   {
      return y;
   }

   public virtual long getW()
   {
      return w;
   }

   public virtual long getH()
   {
      return h;
   }

   public virtual genrap.geom.chart.types.SplitBars getSplitBars()
   {
      return splitBars;
   }

   /// <summary>
   /// Carries the same SplitBars over into the copy. For example, a region with x=0 gives, after
   /// setX(40), a new region with x=40 and the same bars.
   /// </summary>
   public virtual genrap.geom.chart.types.StackedBarChartRgn setX(long x)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.StackedBarChartRgn(x, this.y, this.w, this.h, this.splitBars);
   }

   public virtual genrap.geom.chart.types.StackedBarChartRgn setY(long y)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.StackedBarChartRgn(this.x, y, this.w, this.h, this.splitBars);
   }

   public virtual genrap.geom.chart.types.StackedBarChartRgn setW(long w)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.StackedBarChartRgn(this.x, this.y, w, this.h, this.splitBars);
   }

   public virtual genrap.geom.chart.types.StackedBarChartRgn setH(long h)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.StackedBarChartRgn(this.x, this.y, this.w, h, this.splitBars);
   }

   /// <summary>
   /// Applies the same null check as create before replacing the bars, and keeps the four numbers.
   /// </summary>
   public virtual genrap.geom.chart.types.StackedBarChartRgn setSplitBars(genrap.geom.chart.types.SplitBars splitBars)
   {
      schema.runtime.err.SchemaException.ensure(splitBars != null);
      return new genrap.geom.chart.types.StackedBarChartRgn(this.x, this.y, this.w, this.h, splitBars);
   }

   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.StackedBarChartRgn ? eq((genrap.geom.chart.types.StackedBarChartRgn)obj) : false;
   }

   /// <summary>
   /// Reads the cache into a local. When it is 0, computes ((((TYPE_HASH*31 + x)*31 + y)*31 + w)*31
   /// + h) over the longs' own hashes, and unchecked lets the multiplications wrap around.
   /// splitBars is left out, which still holds the rule that equal regions have equal hashes
   /// because eq requires equal numbers; regions that differ only in their bars share a hash. A
   /// computed value of 0 is stored as 0, so that case is recomputed on every call.
   /// </summary>
   public override int GetHashCode()
   {
      int result = hash;
      if( result == 0 )
      {
         unchecked
         {
            result = TYPE_HASH;
            result = result * 31 + x.GetHashCode();
            result = result * 31 + y.GetHashCode();
            result = result * 31 + w.GetHashCode();
            result = result * 31 + h.GetHashCode();
         }
         hash = result;
      }
      return result;
   }

   public virtual bool eq(genrap.geom.chart.types.StackedBarChartRgn obj)
   {
      if( obj == null )
         return false;
      if( (object)this == (object)obj )
         return true;
      // Numbers are compared before splitBars, so a mismatch in x, y, w or h returns without going
      // into SplitBars.eq.
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqSplitBars(this, obj);
   }

   private static bool eqX(genrap.geom.chart.types.StackedBarChartRgn o1, genrap.geom.chart.types.StackedBarChartRgn o2)
   {
      long v1 = o1.getX();
      long v2 = o2.getX();
      return v1 == v2;
   }

   private static bool eqY(genrap.geom.chart.types.StackedBarChartRgn o1, genrap.geom.chart.types.StackedBarChartRgn o2)
   {
      long v1 = o1.getY();
      long v2 = o2.getY();
      return v1 == v2;
   }

   private static bool eqW(genrap.geom.chart.types.StackedBarChartRgn o1, genrap.geom.chart.types.StackedBarChartRgn o2)
   {
      long v1 = o1.getW();
      long v2 = o2.getW();
      return v1 == v2;
   }

   private static bool eqH(genrap.geom.chart.types.StackedBarChartRgn o1, genrap.geom.chart.types.StackedBarChartRgn o2)
   {
      long v1 = o1.getH();
      long v2 = o2.getH();
      return v1 == v2;
   }

   private static bool eqSplitBars(genrap.geom.chart.types.StackedBarChartRgn o1, genrap.geom.chart.types.StackedBarChartRgn o2)
   {
      genrap.geom.chart.types.SplitBars v1 = o1.getSplitBars();
      genrap.geom.chart.types.SplitBars v2 = o2.getSplitBars();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   /// <summary>
   /// Gives text such as {x=0, y=0, w=100, h=50, splitBars={barsAboveAxe=..., barsUnderAxe=...}},
   /// with the nested part coming from SplitBars.ToString.
   /// </summary>
   public override string ToString()
   {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("x=");
      sb.append(getX());
      sb.append(", ");
      sb.append("y=");
      sb.append(getY());
      sb.append(", ");
      sb.append("w=");
      sb.append(getW());
      sb.append(", ");
      sb.append("h=");
      sb.append(getH());
      sb.append(", ");
      sb.append("splitBars=");
      sb.append((object)getSplitBars());
      sb.append("}");
      return sb.ToString();
   }

   private int hash;

   private readonly long x;

   private readonly long y;

   private readonly long w;

   private readonly long h;

   private readonly genrap.geom.chart.types.SplitBars splitBars;

   private const int TYPE_HASH = 1441413575;
}
}
