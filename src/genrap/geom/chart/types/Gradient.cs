/*
 * Immutable description of a two-colour gradient over a Rect. create and every setter check their
 * reference arguments for null with SchemaException.ensure. Each setter returns a new Gradient
 * with one field swapped and leaves the receiver untouched. Equality compares both colour strings
 * by value and the Rect through its eq method. The hash combines the same three fields and is
 * cached after the first call.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class Gradient: schema.runtime.datatypes.ImmObject {
  const int TYPE_HASH = 154295120;

  public static genrap.geom.chart.types.Gradient create(string color1, string color2, genrap.geom.chart.types.Rect rect) {
{
  {
    SchemaException.ensure(color1 != null);
    SchemaException.ensure(color2 != null);
    SchemaException.ensure(rect != null);
  }
    return new genrap.geom.chart.types.Gradient(color1, color2, rect);
  }
  }

  public virtual string getColor1() {
    return color1;
  }

  public virtual string getColor2() {
    return color2;
  }

  public virtual genrap.geom.chart.types.Rect getRect() {
    return rect;
  }

  public virtual genrap.geom.chart.types.Gradient setColor1(string color1) {
  {
    SchemaException.ensure(color1 != null);
    return new genrap.geom.chart.types.Gradient(color1, color2, rect);
  }
  }

  public virtual genrap.geom.chart.types.Gradient setColor2(string color2) {
  {
    SchemaException.ensure(color2 != null);
    return new genrap.geom.chart.types.Gradient(color1, color2, rect);
  }
  }

  public virtual genrap.geom.chart.types.Gradient setRect(genrap.geom.chart.types.Rect rect) {
  {
    SchemaException.ensure(rect != null);
    return new genrap.geom.chart.types.Gradient(color1, color2, rect);
  }
  }

  int hash = 0;
  private readonly string color1;
  private readonly string color2;
  private readonly genrap.geom.chart.types.Rect rect;
  private Gradient(string color1, string color2, genrap.geom.chart.types.Rect rect) {
    this.color1 = color1;
    this.color2 = color2;
    this.rect = rect;
  }
  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.Gradient && eq( (genrap.geom.chart.types.Gradient) obj);
  }

  /// <summary>
  /// Returns true only when both colours match by string value and the rects match through Rect.eq.
  /// A null argument gives false, and the same reference gives true without comparing fields.
  /// </summary>
  public virtual bool eq(genrap.geom.chart.types.Gradient obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    return eqColor1(this, obj) && eqColor2(this, obj) && eqRect(this, obj);
  }

  static bool eqColor1(genrap.geom.chart.types.Gradient o1, genrap.geom.chart.types.Gradient o2) {
    string a=o1.getColor1(); string b=o2.getColor1();
    return (a == null ? b == null : (b != null && a.Equals(b)));
  }

  static bool eqColor2(genrap.geom.chart.types.Gradient o1, genrap.geom.chart.types.Gradient o2) {
    string a=o1.getColor2(); string b=o2.getColor2();
    return (a == null ? b == null : (b != null && a.Equals(b)));
  }

  static bool eqRect(genrap.geom.chart.types.Gradient o1, genrap.geom.chart.types.Gradient o2) {
    genrap.geom.chart.types.Rect a=o1.getRect(); genrap.geom.chart.types.Rect b=o2.getRect();
    return (a == null ? b == null : (b != null && a.eq(b)));
  }

  public override string ToString() {
    StringBuffer sb = new StringBuffer();
    sb.append("{");
    sb.append("color1=");
    sb.append(getColor1());
    sb.append(", ");
    sb.append("color2=");
    sb.append(getColor2());
    sb.append(", ");
    sb.append("rect=");
    sb.append(getRect());
    sb.append("}");
    return sb.ToString();
  }

  /// <summary>
  /// XORs the type constant with each field's hash plus an offset, and each field has its own
  /// offset. It calls this.rect.GetHashCode directly and relies on create and setRect having
  /// checked rect for null. A zero result is replaced by TYPE_HASH so the cache check at the top
  /// does not recompute it.
  /// </summary>
  public override int GetHashCode() {
    if(hash==0) {
      int hc=TYPE_HASH;
      hc^=com.ms.vjsharp.lang.StringImpl.hashCode(this.color1)+1615660670;
      hc^=com.ms.vjsharp.lang.StringImpl.hashCode(this.color2)+1615660671;
      hc^=this.rect.GetHashCode()+-605702348;
      hash=hc!=0?hc:TYPE_HASH;
    }
    return hash;
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
