/*
 * Bundles a top and a bottom LinesWithDepth into one immutable value, with both parts required.
 * create, setLinesTop and setLinesBottom each check their argument against null through
 * SchemaException.ensure and return a fresh instance. The side that is not replaced is passed over
 * unchanged from the old instance. Equality compares the two parts with LinesWithDepth.eq, and
 * GetHashCode mixes their hashes once and caches the result.
 */
namespace genrap.geom.chart.types
{

// ******** SplitLinesWithDepth ********

public class SplitLinesWithDepth : schema.runtime.datatypes.ImmObject
{
   private SplitLinesWithDepth(genrap.geom.chart.types.LinesWithDepth linesTop, genrap.geom.chart.types.LinesWithDepth linesBottom)
   {
      this.linesTop = linesTop;
      this.linesBottom = linesBottom;
   }

   public static SplitLinesWithDepth create(genrap.geom.chart.types.LinesWithDepth linesTop, genrap.geom.chart.types.LinesWithDepth linesBottom)
   {
      // Each part is checked on its own, so passing one valid side does not excuse a null on the
      // other.
      schema.runtime.err.SchemaException.ensure(linesTop != null);
      schema.runtime.err.SchemaException.ensure(linesBottom != null);
      return new genrap.geom.chart.types.SplitLinesWithDepth(linesTop, linesBottom);
   }

   public virtual genrap.geom.chart.types.LinesWithDepth getLinesTop()
   {
      return linesTop;
   }

   public virtual genrap.geom.chart.types.LinesWithDepth getLinesBottom()
   {
      return linesBottom;
   }

   /// <summary>
   /// Returns a new holder with the given top lines and the current bottom lines, without modifying
   /// the receiver.
   /// </summary>
   public virtual genrap.geom.chart.types.SplitLinesWithDepth setLinesTop(genrap.geom.chart.types.LinesWithDepth linesTop)
   {
      schema.runtime.err.SchemaException.ensure(linesTop != null);
      return new genrap.geom.chart.types.SplitLinesWithDepth(linesTop, this.linesBottom);
   }

   public virtual genrap.geom.chart.types.SplitLinesWithDepth setLinesBottom(genrap.geom.chart.types.LinesWithDepth linesBottom)
   {
      schema.runtime.err.SchemaException.ensure(linesBottom != null);
      return new genrap.geom.chart.types.SplitLinesWithDepth(this.linesTop, linesBottom);
   }

   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.SplitLinesWithDepth ? eq((genrap.geom.chart.types.SplitLinesWithDepth)obj) : false;
   }

   public virtual bool eq(genrap.geom.chart.types.SplitLinesWithDepth obj)
   {
      if( obj == null )
         return false;
      if( (object)this == (object)obj )
         return true;
      return eqLinesTop(this, obj) && eqLinesBottom(this, obj);
   }

   private static bool eqLinesTop(genrap.geom.chart.types.SplitLinesWithDepth o1, genrap.geom.chart.types.SplitLinesWithDepth o2)
   {
      genrap.geom.chart.types.LinesWithDepth v1 = o1.getLinesTop();
      genrap.geom.chart.types.LinesWithDepth v2 = o2.getLinesTop();
      // Equal when both parts are null, unequal when only one is, and otherwise LinesWithDepth.eq
      // decides.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   private static bool eqLinesBottom(genrap.geom.chart.types.SplitLinesWithDepth o1, genrap.geom.chart.types.SplitLinesWithDepth o2)
   {
      genrap.geom.chart.types.LinesWithDepth v1 = o1.getLinesBottom();
      genrap.geom.chart.types.LinesWithDepth v2 = o2.getLinesBottom();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   public override string ToString()
   {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("linesTop=");
      sb.append((object)getLinesTop());
      sb.append(", ");
      sb.append("linesBottom=");
      sb.append((object)getLinesBottom());
      sb.append("}");
      return sb.ToString();
   }

   /// <summary>
   /// Fills the cache on the first call. TYPE_HASH is XORed with each part's hash plus its own
   /// offset, and a result of 0 is replaced by TYPE_HASH, so once the hash field is set it is never
   /// 0 again.
   /// </summary>
   public override int GetHashCode()
   {
      if( hash == 0 )
      {
         int h = TYPE_HASH;
         h ^= linesTop.GetHashCode() + -309830874;
         h ^= linesBottom.GetHashCode() + -801938758;
         hash = h == 0 ? TYPE_HASH : h;
      }
      return hash;
   }

   private int hash;

   private readonly genrap.geom.chart.types.LinesWithDepth linesTop;

   private readonly genrap.geom.chart.types.LinesWithDepth linesBottom;

   private const int TYPE_HASH = 1232285432;
}
}
