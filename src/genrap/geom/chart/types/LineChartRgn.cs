/*
 * Immutable region made of a position (x, y), a size (w, h) and a SplitLinesWithDepth value.
 * create checks only that splitLines is non-null, so zero or negative sizes pass through
 * unchanged. Every setter builds a new LineChartRgn that copies the other four fields. Equality
 * compares the four longs first, then splitLines through SplitLinesWithDepth.eq. ToString lists
 * the fields in the same order.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class LineChartRgn: schema.runtime.datatypes.ImmObject {
  const int TYPE_HASH = 714221647;

  /// <summary>
  /// The numeric arguments are stored as given, so a region with w=0 or h=-5 is accepted. What a
  /// zero or negative size means is left to the code that reads the values.
  /// </summary>
  public static genrap.geom.chart.types.LineChartRgn create(long x, long y, long w, long h, genrap.geom.chart.types.SplitLinesWithDepth splitLines) {
{
  {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(splitLines != null);
  }
    return new genrap.geom.chart.types.LineChartRgn(x, y, w, h, splitLines);
  }
  }

  public virtual long getX() {
    return x;
  }

  public virtual long getY() {
    return y;
  }

  public virtual long getW() {
    return w;
  }

  public virtual long getH() {
    return h;
  }

  public virtual genrap.geom.chart.types.SplitLinesWithDepth getSplitLines() {
    return splitLines;
  }

  public virtual genrap.geom.chart.types.LineChartRgn setX(long x) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.LineChartRgn(x, y, w, h, splitLines);
  }
  }

  public virtual genrap.geom.chart.types.LineChartRgn setY(long y) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.LineChartRgn(x, y, w, h, splitLines);
  }
  }

  public virtual genrap.geom.chart.types.LineChartRgn setW(long w) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.LineChartRgn(x, y, w, h, splitLines);
  }
  }

  public virtual genrap.geom.chart.types.LineChartRgn setH(long h) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.LineChartRgn(x, y, w, h, splitLines);
  }
  }

  /// <summary>
  /// splitLines is the only reference field, so this setter and create are the two places that
  /// check it for null. The four numbers keep their current values in the new instance.
  /// </summary>
  public virtual genrap.geom.chart.types.LineChartRgn setSplitLines(genrap.geom.chart.types.SplitLinesWithDepth splitLines) {
  {
    SchemaException.ensure(splitLines != null);
    return new genrap.geom.chart.types.LineChartRgn(x, y, w, h, splitLines);
  }
  }

  int hash = 0;
  private readonly long x;
  private readonly long y;
  private readonly long w;
  private readonly long h;
  private readonly genrap.geom.chart.types.SplitLinesWithDepth splitLines;
  private LineChartRgn(long x, long y, long w, long h, genrap.geom.chart.types.SplitLinesWithDepth splitLines) {
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
    this.splitLines = splitLines;
  }
  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.LineChartRgn && eq( (genrap.geom.chart.types.LineChartRgn) obj);
  }

  /// <summary>
  /// Compares x, y, w and h first and reaches the splitLines comparison only when all four match. A
  /// null argument gives false, and the same reference gives true at once.
  /// </summary>
  public virtual bool eq(genrap.geom.chart.types.LineChartRgn obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqSplitLines(this, obj);
  }

  static bool eqX(genrap.geom.chart.types.LineChartRgn o1, genrap.geom.chart.types.LineChartRgn o2) {
    long a=o1.getX(); long b=o2.getX();
    return (a == b);
  }

  static bool eqY(genrap.geom.chart.types.LineChartRgn o1, genrap.geom.chart.types.LineChartRgn o2) {
    long a=o1.getY(); long b=o2.getY();
    return (a == b);
  }

  static bool eqW(genrap.geom.chart.types.LineChartRgn o1, genrap.geom.chart.types.LineChartRgn o2) {
    long a=o1.getW(); long b=o2.getW();
    return (a == b);
  }

  static bool eqH(genrap.geom.chart.types.LineChartRgn o1, genrap.geom.chart.types.LineChartRgn o2) {
    long a=o1.getH(); long b=o2.getH();
    return (a == b);
  }

  /// <summary>
  /// Calls SplitLinesWithDepth.eq rather than Equals, so the nested comparison follows that type's
  /// eq.
  /// </summary>
  static bool eqSplitLines(genrap.geom.chart.types.LineChartRgn o1, genrap.geom.chart.types.LineChartRgn o2) {
    genrap.geom.chart.types.SplitLinesWithDepth a=o1.getSplitLines(); genrap.geom.chart.types.SplitLinesWithDepth b=o2.getSplitLines();
    return (a == null ? b == null : (b != null && a.eq(b)));
  }

  /// <summary>
  /// Yields text such as {x=10, y=20, w=300, h=200, splitLines=...}, with the nested value written
  /// by StringBuffer.append.
  /// </summary>
  public override string ToString() {
    StringBuffer sb = new StringBuffer();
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
    sb.append("splitLines=");
    sb.append(getSplitLines());
    sb.append("}");
    return sb.ToString();
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
}
