/*
 * Holds an immutable four-cornered shape as eight long coordinates, one x and one y for each
 * corner, in the order top-left, top-right, bottom-right, bottom-left. Instances come only from
 * the static create factory, because the constructor is private. Each setX_/setY_ method returns a
 * new Quadrangle with one coordinate replaced and leaves the receiver untouched. Equality compares
 * the eight coordinates pair by pair through the virtual getters, and ToString lists them in the
 * same corner order.
 */
namespace genrap.geom.chart.types
{

// ******** Quadrangle ********

public class Quadrangle : schema.runtime.datatypes.ImmObject
{
   /// <summary>
   /// Stores the arguments unchanged. Because it is private, create and the setters are the only
   /// ways to build an instance, and the readonly fields keep an instance fixed once this runs.
   /// </summary>
   private Quadrangle(long x_tl, long y_tl, long x_tr, long y_tr, long x_br, long y_br, long x_bl, long y_bl)
   {
      this.x_tl = x_tl;
      this.y_tl = y_tl;
      this.x_tr = x_tr;
      this.y_tr = y_tr;
      this.x_br = x_br;
      this.y_br = y_br;
      this.x_bl = x_bl;
      this.y_bl = y_bl;
   }

   /// <summary>
   /// The condition passed to SchemaException.ensure for each of the eight coordinates is the
   /// constant true, so nothing about the values is tested and negative, zero or crossed corners
   /// are all accepted. Arguments go corner by corner, x before y: top-left, top-right,
   /// bottom-right, then bottom-left.
   /// </summary>
   public static Quadrangle create(long x_tl, long y_tl, long x_tr, long y_tr, long x_br, long y_br, long x_bl, long y_bl)
   {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
   }

   public virtual long getX_tl()
   {
      return x_tl;
   }

   public virtual long getY_tl()
   {
      return y_tl;
   }

   public virtual long getX_tr()
   {
      return x_tr;
   }

   public virtual long getY_tr()
   {
      return y_tr;
   }

   public virtual long getX_br()
   {
      return x_br;
   }

   public virtual long getY_br()
   {
      return y_br;
   }

   public virtual long getX_bl()
   {
      return x_bl;
   }

   public virtual long getY_bl()
   {
      return y_bl;
   }

   /// <summary>
   /// Copies every other coordinate from this instance into a new Quadrangle. For example, a shape
   /// with x_tl=0 gives, after setX_tl(5), a new shape with x_tl=5, while the original still
   /// reports 0. The other seven setters follow the same pattern for their own coordinate.
   /// </summary>
   public virtual genrap.geom.chart.types.Quadrangle setX_tl(long x_tl)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setY_tl(long y_tl)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setX_tr(long x_tr)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, this.y_tl, x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setY_tr(long y_tr)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, this.y_tl, this.x_tr, y_tr, this.x_br, this.y_br, this.x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setX_br(long x_br)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, x_br, this.y_br, this.x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setY_br(long y_br)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, y_br, this.x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setX_bl(long x_bl)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, x_bl, this.y_bl);
   }

   public virtual genrap.geom.chart.types.Quadrangle setY_bl(long y_bl)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Quadrangle(this.x_tl, this.y_tl, this.x_tr, this.y_tr, this.x_br, this.y_br, this.x_bl, y_bl);
   }

   /// <summary>
   /// Returns false for null or for any object that is not a Quadrangle, since the is test fails
   /// for both; otherwise it defers to eq.
   /// </summary>
   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.Quadrangle ? eq((genrap.geom.chart.types.Quadrangle)obj) : false;
   }

   /// <summary>
   /// Checks null first, then short-circuits on reference identity, and only then compares
   /// coordinates. The &amp;&amp; chain stops at the first differing pair, starting with x_tl.
   /// </summary>
   public virtual bool eq(genrap.geom.chart.types.Quadrangle obj)
   {
      if( obj == null )
         return false;
      if( (object)this == (object)obj )
         return true;
      return eqX_tl(this, obj) && eqY_tl(this, obj) && eqX_tr(this, obj) && eqY_tr(this, obj) && eqX_br(this, obj) && eqY_br(this, obj) && eqX_bl(this, obj) && eqY_bl(this, obj);
   }

   /// <summary>
   /// Reads both values through the getters rather than the fields, so an override of a getter
   /// would change what counts as equal. The seven helpers below repeat this for the remaining
   /// coordinates.
   /// </summary>
   private static bool eqX_tl(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getX_tl();
      long v2 = o2.getX_tl();
      return v1 == v2;
   }

   private static bool eqY_tl(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getY_tl();
      long v2 = o2.getY_tl();
      return v1 == v2;
   }

   private static bool eqX_tr(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getX_tr();
      long v2 = o2.getX_tr();
      return v1 == v2;
   }

   private static bool eqY_tr(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getY_tr();
      long v2 = o2.getY_tr();
      return v1 == v2;
   }

   private static bool eqX_br(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getX_br();
      long v2 = o2.getX_br();
      return v1 == v2;
   }

   private static bool eqY_br(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getY_br();
      long v2 = o2.getY_br();
      return v1 == v2;
   }

   private static bool eqX_bl(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getX_bl();
      long v2 = o2.getX_bl();
      return v1 == v2;
   }

   private static bool eqY_bl(genrap.geom.chart.types.Quadrangle o1, genrap.geom.chart.types.Quadrangle o2)
   {
      long v1 = o1.getY_bl();
      long v2 = o2.getY_bl();
      return v1 == v2;
   }

   /// <summary>
   /// Builds text of the form {x_tl=0, y_tl=0, x_tr=10, y_tr=0, x_br=10, y_br=5, x_bl=0, y_bl=5},
   /// reading through the getters in the same order as the constructor arguments.
   /// </summary>
   public override string ToString()
   {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("x_tl=");
      sb.append(getX_tl());
      sb.append(", ");
      sb.append("y_tl=");
      sb.append(getY_tl());
      sb.append(", ");
      sb.append("x_tr=");
      sb.append(getX_tr());
      sb.append(", ");
      sb.append("y_tr=");
      sb.append(getY_tr());
      sb.append(", ");
      sb.append("x_br=");
      sb.append(getX_br());
      sb.append(", ");
      sb.append("y_br=");
      sb.append(getY_br());
      sb.append(", ");
      sb.append("x_bl=");
      sb.append(getX_bl());
      sb.append(", ");
      sb.append("y_bl=");
      sb.append(getY_bl());
      sb.append("}");
      return sb.ToString();
   }

   private int hash;

   /// <summary>
   /// The eight coordinates are readonly and set only by the private constructor, which is why
   /// every setter must build a copy instead of assigning.
   /// </summary>
   private readonly long x_tl;

   private readonly long y_tl;

   private readonly long x_tr;

   private readonly long y_tr;

   private readonly long x_br;

   private readonly long y_br;

   private readonly long x_bl;

   private readonly long y_bl;

   private const int TYPE_HASH = -589849656;
}
}
