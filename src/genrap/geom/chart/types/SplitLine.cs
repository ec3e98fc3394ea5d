/*
 * Holds an optional top Line and an optional bottom Line in an immutable pair. create and the
 * setters accept null for either part, and the getters are named tryGet because they may return
 * null. Equality, ToString and the cached hash each handle a missing part.
 */
namespace genrap.geom.chart.types
{

// ******** SplitLine ********

public class SplitLine : schema.runtime.datatypes.ImmObject
{
   private SplitLine(genrap.geom.chart.types.Line lineTop, genrap.geom.chart.types.Line lineBottom)
   {
      this.lineTop = lineTop;
      this.lineBottom = lineBottom;
   }

   /// <summary>
   /// No argument is checked, so SplitLine.create(null, null) is a valid value with neither line.
   /// </summary>
   public static SplitLine create(genrap.geom.chart.types.Line lineTopOrNull, genrap.geom.chart.types.Line lineBottomOrNull)
   {
      return new genrap.geom.chart.types.SplitLine(lineTopOrNull, lineBottomOrNull);
   }

   public virtual genrap.geom.chart.types.Line tryGetLineTop()
   {
      return lineTop;
   }

   public virtual genrap.geom.chart.types.Line tryGetLineBottom()
   {
      return lineBottom;
   }

   /// <summary>
   /// Keeps the current bottom line and swaps in the given top line, which may be null, in a new
   /// instance.
   /// </summary>
   public virtual genrap.geom.chart.types.SplitLine setLineTop(genrap.geom.chart.types.Line lineTopOrNull)
   {
      return new genrap.geom.chart.types.SplitLine(lineTopOrNull, this.lineBottom);
   }

   public virtual genrap.geom.chart.types.SplitLine setLineBottom(genrap.geom.chart.types.Line lineBottomOrNull)
   {
      return new genrap.geom.chart.types.SplitLine(this.lineTop, lineBottomOrNull);
   }

   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.SplitLine ? eq((genrap.geom.chart.types.SplitLine)obj) : false;
   }

   public virtual bool eq(genrap.geom.chart.types.SplitLine obj)
   {
      if( obj == null )
         return false;
      if( (object)this == (object)obj )
         return true;
      return eqLineTop(this, obj) && eqLineBottom(this, obj);
   }

   private static bool eqLineTop(genrap.geom.chart.types.SplitLine o1, genrap.geom.chart.types.SplitLine o2)
   {
      genrap.geom.chart.types.Line v1 = o1.tryGetLineTop();
      genrap.geom.chart.types.Line v2 = o2.tryGetLineTop();
      // Two missing top lines count as equal, one missing and one present count as unequal, and
      // two present lines are compared with Line.eq.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   private static bool eqLineBottom(genrap.geom.chart.types.SplitLine o1, genrap.geom.chart.types.SplitLine o2)
   {
      genrap.geom.chart.types.Line v1 = o1.tryGetLineBottom();
      genrap.geom.chart.types.Line v2 = o2.tryGetLineBottom();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
   }

   public override string ToString()
   {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("lineTop=");
      sb.append((object)tryGetLineTop());
      sb.append(", ");
      sb.append("lineBottom=");
      sb.append((object)tryGetLineBottom());
      sb.append("}");
      return sb.ToString();
   }

   public override int GetHashCode()
   {
      if( hash == 0 )
      {
         int h = TYPE_HASH;
         // A null part contributes 0 before its offset is added, so a missing line still changes h
         // by the fixed constant. The 0-to-TYPE_HASH swap below keeps the cached value nonzero.
         h ^= (lineTop != null ? lineTop.GetHashCode() : 0) + 2068186481;
         h ^= (lineBottom != null ? lineBottom.GetHashCode() : 0) + 1522503823;
         hash = h == 0 ? TYPE_HASH : h;
      }
      return hash;
   }

   private int hash;

   private readonly genrap.geom.chart.types.Line lineTop;

   private readonly genrap.geom.chart.types.Line lineBottom;

   private const int TYPE_HASH = -1886895602;
}
}
