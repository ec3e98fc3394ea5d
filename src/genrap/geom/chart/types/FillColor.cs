/*
 * Represents a fill as exactly one of three alternatives: a plain colour string, an AlphaColor or
 * a Gradient. The variant field records which one it is (0, 1 or 2), and value holds the payload
 * as an object. The create factories set the tag, and the mk helpers build the payload before
 * calling them. Each is method tests the tag, and each matching as method checks the tag before it
 * casts. Equality, hashing and ToString all branch on the same tag.
 */
namespace genrap.geom.chart.types {

using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;


public class FillColor: schema.runtime.datatypes.ImmObject {
  const int TYPE_HASH = 862086016;

  public static genrap.geom.chart.types.FillColor createColor(string value) {
  return new genrap.geom.chart.types.FillColor(0, value);
  }
  public static genrap.geom.chart.types.FillColor createAlphaColor(genrap.geom.chart.types.AlphaColor value) {
  return new genrap.geom.chart.types.FillColor(1, value);
  }
  public static genrap.geom.chart.types.FillColor createGradient(genrap.geom.chart.types.Gradient value) {
  return new genrap.geom.chart.types.FillColor(2, value);
  }

  public static genrap.geom.chart.types.FillColor mkAlphaColor(string color, int alpha) {
    return createAlphaColor(genrap.geom.chart.types.AlphaColor.create(color,alpha));
    }

  public static genrap.geom.chart.types.FillColor mkGradient(string color1, string color2, genrap.geom.chart.types.Rect rect) {
    return createGradient(genrap.geom.chart.types.Gradient.create(color1,color2,rect));
    }

  public virtual bool isColor() { 
    return variant==0;
    }

  /// <summary>
  /// Callers should test isColor first, because the tag is checked with SchemaException.ensure
  /// before the cast runs.
  /// </summary>
  public virtual string asColor() {
  {
  SchemaException.ensure(isColor());
  return (string) value;
  }
  }
  public virtual bool isAlphaColor() { 
    return variant==1;
    }

  public virtual genrap.geom.chart.types.AlphaColor asAlphaColor() {
  {
  SchemaException.ensure(isAlphaColor());
  return (genrap.geom.chart.types.AlphaColor) value;
  }
  }
  public virtual bool isGradient() { 
    return variant==2;
    }

  public virtual genrap.geom.chart.types.Gradient asGradient() {
  {
  SchemaException.ensure(isGradient());
  return (genrap.geom.chart.types.Gradient) value;
  }
  }

  public virtual void match() {
    if(isColor()) {
    } else if(isAlphaColor()) {
    } else if(isGradient()) {
    } else throw Err.errM(this);
    }
  
  public virtual void matchUnpack() {
    if     (isColor())      { asColor(); 
    } else if(isAlphaColor())  { asAlphaColor();
    } else if(isGradient())    { asGradient();
    } else  throw Err.errM(this);
    }
  
  int hash = 0;
  readonly int variant;
  private readonly object value;
  /// <summary>
  /// The private constructor is the only place variant is set, so the tag can only come from the
  /// three create factories. value is checked here to be non-null.
  /// </summary>
  private FillColor(int variant, object value) {
  {
    SchemaException.ensure(value != null);
    this.variant=variant;
    this.value=value;
  }
  }
  public override string ToString(){
    if     (isColor())
      return new StringBuffer().append("color(").append(asColor()).append(")").ToString();

    else if(isAlphaColor())
      return new StringBuffer().append("alphaColor(").append(asAlphaColor()).append(")").ToString();

    else if(isGradient())
      return new StringBuffer().append("gradient(").append(asGradient()).append(")").ToString();

    else
      throw SchemaException.err();
    }

  public virtual bool eq(genrap.geom.chart.types.FillColor obj) {
    if(obj == null) return false;
    if(this == obj) return true;
    if(variant==obj.variant&&
       (this.value==null?obj.value==null:(obj.value!=null&&value.Equals(obj.value)))) return true;
    return false;
  }

  public override bool Equals(object obj) {
    return obj is genrap.geom.chart.types.FillColor && eq( (genrap.geom.chart.types.FillColor) obj);
  }

  /// <summary>
  /// Seeds the hash from the tag: variant*(variant-79)+1601 gives 1601, 1523 and 1447 for tags 0, 1
  /// and 2, so the same payload under different tags starts from a different seed. String payloads
  /// are hashed with StringImpl.hashCode and other payloads with their own GetHashCode. A zero
  /// result is replaced by TYPE_HASH, so the cached value is never 0 and is computed only once.
  /// </summary>
  public override int GetHashCode() {
    if(hash==0) {
      int hc=(variant*(variant-79)+1601);
      if(this.value!=null){
        object obj=this.value;
        hc^=(obj is string? StringImpl.hashCode((string)obj): obj.GetHashCode());
      }else
        hc^=TYPE_HASH;
      hash=hc!=0?hc:TYPE_HASH;
    }
    return hash;
  }

  public virtual object MemberwiseClone()/* throws CloneNotSupportedException*/ {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
  }
}
