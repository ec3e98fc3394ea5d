/*
 * Immutable pair of long values, x and y. create and the private constructor accept any values.
 * setX and setY each return a new LineDepth with one coordinate replaced and leave the receiver as
 * it was. Equality compares x and y as plain longs.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class LineDepth: schema.runtime.datatypes.ImmObject {
  const int TYPE_HASH = 182526735;

  public static genrap.geom.chart.types.LineDepth create(long x, long y) {
{
  {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
  }
    return new genrap.geom.chart.types.LineDepth(x, y);
  }
  }

  public virtual long getX() {
    return x;
  }

  public virtual long getY() {
    return y;
  }

  public virtual genrap.geom.chart.types.LineDepth setX(long x) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.LineDepth(x, y);
  }
  }

  public virtual genrap.geom.chart.types.LineDepth setY(long y) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.LineDepth(x, y);
  }
  }

  int hash = 0;
  private readonly long x;
  private readonly long y;
  private LineDepth(long x, long y) {
    this.x = x;
    this.y = y;
  }
  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.LineDepth && eq( (genrap.geom.chart.types.LineDepth) obj);
  }

  /// <summary>
  /// Returns false for null and true for the same reference. Otherwise it returns true only when
  /// both x and y match, so (3, 4) equals (3, 4) but not (4, 3).
  /// </summary>
  public virtual bool eq(genrap.geom.chart.types.LineDepth obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    return eqX(this, obj) && eqY(this, obj);
  }

  static bool eqX(genrap.geom.chart.types.LineDepth o1, genrap.geom.chart.types.LineDepth o2) {
    long a=o1.getX(); long b=o2.getX();
    return (a == b);
  }

  static bool eqY(genrap.geom.chart.types.LineDepth o1, genrap.geom.chart.types.LineDepth o2) {
    long a=o1.getY(); long b=o2.getY();
    return (a == b);
  }

  /// <summary>
  /// Formats a value as, for example, {x=3, y=4}.
  /// </summary>
  public override string ToString() {
    StringBuffer sb = new StringBuffer();
    sb.append("{");
    sb.append("x=");
    sb.append(getX());
    sb.append(", ");
    sb.append("y=");
    sb.append(getY());
    sb.append("}");
    return sb.ToString();
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
}
