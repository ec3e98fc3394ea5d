/*
 * Immutable segment from (x1, y1) to (x2, y2) that carries an RSBorderLine style. create accepts
 * any four coordinates and checks only that lineStyle is non-null. Each setter returns a fresh
 * Line with one value replaced, so a Line never changes once it is built. eq compares the four
 * coordinates as longs, then the styles through RSBorderLine.eq, and stops at the first mismatch.
 * Equals wraps eq so the type works with the framework's object equality.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class Line: schema.runtime.datatypes.ImmObject {
  const int TYPE_HASH = 2368532;

  /// <summary>
  /// Coordinates may be negative or in any order, because nothing here compares x1 with x2 or y1
  /// with y2.
  /// </summary>
  public static genrap.geom.chart.types.Line create(long x1, long y1, long x2, long y2, genrap.reportschema.@base.RSBorderLine lineStyle) {
{
  {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(lineStyle != null);
  }
    return new genrap.geom.chart.types.Line(x1, y1, x2, y2, lineStyle);
  }
  }

  public virtual long getX1() {
    return x1;
  }

  public virtual long getY1() {
    return y1;
  }

  public virtual long getX2() {
    return x2;
  }

  public virtual long getY2() {
    return y2;
  }

  public virtual genrap.reportschema.@base.RSBorderLine getLineStyle() {
    return lineStyle;
  }

  public virtual genrap.geom.chart.types.Line setX1(long x1) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.Line(x1, y1, x2, y2, lineStyle);
  }
  }

  public virtual genrap.geom.chart.types.Line setY1(long y1) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.Line(x1, y1, x2, y2, lineStyle);
  }
  }

  public virtual genrap.geom.chart.types.Line setX2(long x2) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.Line(x1, y1, x2, y2, lineStyle);
  }
  }

  public virtual genrap.geom.chart.types.Line setY2(long y2) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.Line(x1, y1, x2, y2, lineStyle);
  }
  }

  /// <summary>
  /// Replaces only the style and carries the four coordinates over from this instance. A null style
  /// is checked with SchemaException.ensure before the new Line is built.
  /// </summary>
  public virtual genrap.geom.chart.types.Line setLineStyle(genrap.reportschema.@base.RSBorderLine lineStyle) {
  {
    SchemaException.ensure(lineStyle != null);
    return new genrap.geom.chart.types.Line(x1, y1, x2, y2, lineStyle);
  }
  }

  int hash = 0;
  private readonly long x1;
  private readonly long y1;
  private readonly long x2;
  private readonly long y2;
  private readonly genrap.reportschema.@base.RSBorderLine lineStyle;
  private Line(long x1, long y1, long x2, long y2, genrap.reportschema.@base.RSBorderLine lineStyle) {
    this.x1 = x1;
    this.y1 = y1;
    this.x2 = x2;
    this.y2 = y2;
    this.lineStyle = lineStyle;
  }
  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.Line && eq( (genrap.geom.chart.types.Line) obj);
  }

  /// <summary>
  /// Short-circuits from x1 through lineStyle, so the style is compared only when all four
  /// coordinates are equal. A null argument returns false, and the same instance returns true
  /// without comparing fields.
  /// </summary>
  public virtual bool eq(genrap.geom.chart.types.Line obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    return eqX1(this, obj) && eqY1(this, obj) && eqX2(this, obj) && eqY2(this, obj) && eqLineStyle(this, obj);
  }

  static bool eqX1(genrap.geom.chart.types.Line o1, genrap.geom.chart.types.Line o2) {
    long a=o1.getX1(); long b=o2.getX1();
    return (a == b);
  }

  static bool eqY1(genrap.geom.chart.types.Line o1, genrap.geom.chart.types.Line o2) {
    long a=o1.getY1(); long b=o2.getY1();
    return (a == b);
  }

  static bool eqX2(genrap.geom.chart.types.Line o1, genrap.geom.chart.types.Line o2) {
    long a=o1.getX2(); long b=o2.getX2();
    return (a == b);
  }

  static bool eqY2(genrap.geom.chart.types.Line o1, genrap.geom.chart.types.Line o2) {
    long a=o1.getY2(); long b=o2.getY2();
    return (a == b);
  }

  static bool eqLineStyle(genrap.geom.chart.types.Line o1, genrap.geom.chart.types.Line o2) {
    genrap.reportschema.@base.RSBorderLine a=o1.getLineStyle(); genrap.reportschema.@base.RSBorderLine b=o2.getLineStyle();
    // Both styles are non-null for any Line built through create or the setters, so here this
    // reduces to a.eq(b).
    return (a == null ? b == null : (b != null && a.eq(b)));
  }

  /// <summary>
  /// Produces text such as {x1=0, y1=0, x2=10, y2=5, lineStyle=...}, with the style written by
  /// StringBuffer.append.
  /// </summary>
  public override string ToString() {
    StringBuffer sb = new StringBuffer();
    sb.append("{");
    sb.append("x1=");
    sb.append(getX1());
    sb.append(", ");
    sb.append("y1=");
    sb.append(getY1());
    sb.append(", ");
    sb.append("x2=");
    sb.append(getX2());
    sb.append(", ");
    sb.append("y2=");
    sb.append(getY2());
    sb.append(", ");
    sb.append("lineStyle=");
    sb.append(getLineStyle());
    sb.append("}");
    return sb.ToString();
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
