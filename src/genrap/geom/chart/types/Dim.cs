/*
 * Holds an immutable pair of longs, w and h. create and the private constructor build instances.
 * setW and setH never change the receiver: each returns a new Dim with one field replaced, so an
 * existing Dim always keeps its values. Equality compares both fields, and the hash is computed on
 * first use and then cached in the hash field.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using java.lang;


public class Dim: schema.runtime.datatypes.ImmObject {
  const int TYPE_HASH = 68712;

  public static genrap.geom.chart.types.Dim create(long w, long h) {
{
  {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
  }
    return new genrap.geom.chart.types.Dim(w, h);
  }
  }

  public virtual long getW() {
    return w;
  }

  public virtual long getH() {
    return h;
  }

  public virtual genrap.geom.chart.types.Dim setW(long w) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.Dim(w, h);
  }
  }

  public virtual genrap.geom.chart.types.Dim setH(long h) {
  {
    SchemaException.ensure(true);
    return new genrap.geom.chart.types.Dim(w, h);
  }
  }

  int hash = 0;
  private readonly long w;
  private readonly long h;
  private Dim(long w, long h) {
    this.w = w;
    this.h = h;
  }
  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.Dim && eq( (genrap.geom.chart.types.Dim) obj);
  }

  /// <summary>
  /// Folds the type constant, w and h into a long with the factor 31, then XORs the high half into
  /// the low half. For w=0, h=0: x = 68712*31*31 = 66032232, whose high half is 0, so the hash is
  /// 66032232. A result of 0 is not cached, so it is recomputed on every call.
  /// </summary>
  public override int GetHashCode() {
    if(hash == 0) {
      long x = TYPE_HASH;
      x = x * 31 + w;
      x = x * 31 + h;
      hash = (int)(x ^ (x >> 32));
    }
    return hash;
  }

  public virtual bool eq(genrap.geom.chart.types.Dim obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    return eqW(this, obj) && eqH(this, obj);
  }

  static bool eqW(genrap.geom.chart.types.Dim o1, genrap.geom.chart.types.Dim o2) {
    long a=o1.getW(); long b=o2.getW();
    return (a == b);
  }

  static bool eqH(genrap.geom.chart.types.Dim o1, genrap.geom.chart.types.Dim o2) {
    long a=o1.getH(); long b=o2.getH();
    return (a == b);
  }

  public override string ToString() {
    StringBuffer sb = new StringBuffer();
    sb.append("{");
    sb.append("w=");
    sb.append(getW());
    sb.append(", ");
    sb.append("h=");
    sb.append(getH());
    sb.append("}");
    return sb.ToString();
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
}
