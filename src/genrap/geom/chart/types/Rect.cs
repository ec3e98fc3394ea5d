/*
 * Represents an immutable box as an origin x, y plus a width w and height h, all longs. create and
 * the four setters are the only sources of instances, and each setter builds a new Rect with one
 * value replaced. Equality and ToString work field by field in x, y, w, h order.
 */
namespace genrap.geom.chart.types
{

// ******** Rect ********

public class Rect : schema.runtime.datatypes.ImmObject
{
   private Rect(long x, long y, long w, long h)
   {
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
   }

   /// <summary>
   /// The four ensure calls receive the constant true, so any long is accepted here, including zero
   /// or negative w and h.
   /// </summary>
   public static Rect create(long x, long y, long w, long h)
   {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Rect(x, y, w, h);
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

   /// <summary>
   /// Returns a copy: Rect.create(0, 0, 10, 5).setX(3) yields {x=3, y=0, w=10, h=5} and leaves the
   /// first Rect as it was. setY, setW and setH work the same way.
   /// </summary>
   public virtual genrap.geom.chart.types.Rect setX(long x)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Rect(x, this.y, this.w, this.h);
   }

   public virtual genrap.geom.chart.types.Rect setY(long y)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Rect(this.x, y, this.w, this.h);
   }

   public virtual genrap.geom.chart.types.Rect setW(long w)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Rect(this.x, this.y, w, this.h);
   }

   public virtual genrap.geom.chart.types.Rect setH(long h)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Rect(this.x, this.y, this.w, h);
   }

   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.Rect ? eq((genrap.geom.chart.types.Rect)obj) : false;
   }

   /// <summary>
   /// A null argument gives false and the same reference gives true. Otherwise all four values must
   /// match, compared in x, y, w, h order and stopping at the first mismatch.
   /// </summary>
   public virtual bool eq(genrap.geom.chart.types.Rect obj)
   {
      if( obj == null )
         return false;
      if( (object)this == (object)obj )
         return true;
      return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj);
   }

   private static bool eqX(genrap.geom.chart.types.Rect o1, genrap.geom.chart.types.Rect o2)
   {
      long v1 = o1.getX();
      long v2 = o2.getX();
      return v1 == v2;
   }

   private static bool eqY(genrap.geom.chart.types.Rect o1, genrap.geom.chart.types.Rect o2)
   {
      long v1 = o1.getY();
      long v2 = o2.getY();
      return v1 == v2;
   }

   private static bool eqW(genrap.geom.chart.types.Rect o1, genrap.geom.chart.types.Rect o2)
   {
      long v1 = o1.getW();
      long v2 = o2.getW();
      return v1 == v2;
   }

   private static bool eqH(genrap.geom.chart.types.Rect o1, genrap.geom.chart.types.Rect o2)
   {
      long v1 = o1.getH();
      long v2 = o2.getH();
      return v1 == v2;
   }

   /// <summary>
   /// Produces text such as {x=0, y=0, w=10, h=5}, reading each value through its virtual getter.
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
      sb.append("}");
      return sb.ToString();
   }

   private int hash;

   private readonly long x;

   private readonly long y;

   private readonly long w;

   private readonly long h;

   private const int TYPE_HASH = 2543108;
}
}
