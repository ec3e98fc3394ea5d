/*
 * Pairs two Bars values, one for bars above an axis and one for bars under it, in an immutable
 * holder. create and both setters check each part against null through SchemaException.ensure
 * before building a new instance. Equality delegates to Bars.eq on each side, and the hash code is
 * computed on first use and cached in the hash field.
 */
namespace genrap.geom.chart.types
{

// ******** SplitBars ********

public class SplitBars : schema.runtime.datatypes.ImmObject
{
   private SplitBars(genrap.geom.chart.types.Bars barsAboveAxe, genrap.geom.chart.types.Bars barsUnderAxe)
   {
      this.barsAboveAxe = barsAboveAxe;
      this.barsUnderAxe = barsUnderAxe;
   }

   public static SplitBars create(genrap.geom.chart.types.Bars barsAboveAxe, genrap.geom.chart.types.Bars barsUnderAxe)
   {
      // Both parts are required, unlike SplitLine, whose parts may be null.
      schema.runtime.err.SchemaException.ensure(barsAboveAxe != null);
      schema.runtime.err.SchemaException.ensure(barsUnderAxe != null);
      return new genrap.geom.chart.types.SplitBars(barsAboveAxe, barsUnderAxe);
   }

   public virtual genrap.geom.chart.types.Bars getBarsAboveAxe()
   {
      return barsAboveAxe;
   }

   public virtual genrap.geom.chart.types.Bars getBarsUnderAxe()
   {
      return barsUnderAxe;
   }

   public virtual genrap.geom.chart.types.SplitBars setBarsAboveAxe(genrap.geom.chart.types.Bars barsAboveAxe)
   {
      schema.runtime.err.SchemaException.ensure(barsAboveAxe != null);
      return new genrap.geom.chart.types.SplitBars(barsAboveAxe, this.barsUnderAxe);
   }

   public virtual genrap.geom.chart.types.SplitBars setBarsUnderAxe(genrap.geom.chart.types.Bars barsUnderAxe)
   {
      schema.runtime.err.SchemaException.ensure(barsUnderAxe != null);
      return new genrap.geom.chart.types.SplitBars(this.barsAboveAxe, barsUnderAxe);
   }

   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.SplitBars ? eq((genrap.geom.chart.types.SplitBars)obj) : false;
   }

   public virtual bool eq(genrap.geom.chart.types.SplitBars obj)
   {
      if( obj == null )
         return false;
      if( (object)this == (object)obj )
         return true;
      return eqBarsAboveAxe(this, obj) && eqBarsUnderAxe(this, obj);
   }

   private static bool eqBarsAboveAxe(genrap.geom.chart.types.SplitBars o1, genrap.geom.chart.types.SplitBars o2)
   {
      genrap.geom.chart.types.Bars v1 = o1.getBarsAboveAxe();
      genrap.geom.chart.types.Bars v2 = o2.getBarsAboveAxe();
      // Two nulls count as equal and a single null as unequal; otherwise Bars.eq decides.
      // eqBarsUnderAxe below uses the same rule.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   private static bool eqBarsUnderAxe(genrap.geom.chart.types.SplitBars o1, genrap.geom.chart.types.SplitBars o2)
   {
      genrap.geom.chart.types.Bars v1 = o1.getBarsUnderAxe();
      genrap.geom.chart.types.Bars v2 = o2.getBarsUnderAxe();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   public override string ToString()
   {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("barsAboveAxe=");
      // The cast selects the object overload of append, so each part is appended by its string
      // form.
      sb.append((object)getBarsAboveAxe());
      sb.append(", ");
      sb.append("barsUnderAxe=");
      sb.append((object)getBarsUnderAxe());
      sb.append("}");
      return sb.ToString();
   }

   /// <summary>
   /// Computes the hash only while the cached field is still 0. It starts from TYPE_HASH and XORs
   /// in each part's hash plus a fixed offset. If the mix comes out as 0, TYPE_HASH is stored
   /// instead, so the cache never holds 0 after the first call and is not recomputed.
   /// </summary>
   public override int GetHashCode()
   {
      if( hash == 0 )
      {
         int h = TYPE_HASH;
         // Calls GetHashCode on the part directly, which relies on create and the setters having
         // checked it against null.
         h ^= barsAboveAxe.GetHashCode() + -2115496351;
         h ^= barsUnderAxe.GetHashCode() + 110848326;
         hash = h == 0 ? TYPE_HASH : h;
      }
      return hash;
   }

   private int hash;

   private readonly genrap.geom.chart.types.Bars barsAboveAxe;

   private readonly genrap.geom.chart.types.Bars barsUnderAxe;

   private const int TYPE_HASH = -1887201062;
}
}
