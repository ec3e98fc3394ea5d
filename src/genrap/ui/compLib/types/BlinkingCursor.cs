/*
 * Represents a cursor that is either absent or blinking inside a Rect, stored as an int variant (0
 * or 1) and an object value. The none case is one shared instance with a null value, and the blink
 * case requires a non-null Rect. isNone, isBlink and asBlink read the variant, while match,
 * matchUnpack and ToString fail on any other variant.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.compLib.types {

public class BlinkingCursor : ImmObject {
  
  private const int TYPE_HASH = 1270368796;
  
  private int hash;
  
  /// <summary>
  /// createNone returns this single instance, so every none cursor is the same object.
  /// </summary>
  private static readonly BlinkingCursor CONST_NONE = new BlinkingCursor(0);
  
  private readonly int variant;
  
  private readonly object value;
  

  private BlinkingCursor(int variant) { hash=0; this.variant=variant; this.value=null; }

  private BlinkingCursor(int variant, object value) { hash=0; SchemaException.ensure(value!=null); this.variant=variant; this.value=value; } 

  public static BlinkingCursor createNone() {
    return CONST_NONE; }
  
  public static BlinkingCursor createBlink(Rect value) {
    return new BlinkingCursor(1, value); }
  public static BlinkingCursor mkBlink(int x, int y, int w, int h) { return createBlink(Rect.create(x, y, w, h)); }
  
  public virtual bool isNone() {
    return variant==0; }
    
  public virtual bool isBlink() {
    return variant==1; }

  /// <summary>
  /// Calling asBlink on a none cursor fails the ensure instead of returning null.
  /// </summary>
  public virtual Rect asBlink() {
    SchemaException.ensure(isBlink());
    return (Rect)value;
  }

  public virtual void match() {
    if (isNone()) { 
    } else if (isBlink()) { 
    } else {
      throw Err.errM(this);}
  }
      
  public virtual void matchUnpack() {
    if (isNone()) { 
    } else if (isBlink()) { 
      asBlink();
    } else {
      throw Err.errM(this);}
  }

  public override string ToString() {
    if (isNone()) {
      return "none";
    } else if (isBlink()) {
      return "blink(" + asBlink() + ")";
    } else { throw SchemaException.err(); }
  }

  public virtual bool eq(BlinkingCursor obj) { 
    if (obj==null) return false;
    if ((object)this==(object)obj) return true;
    if (variant==obj.variant) {
      // The Rect is compared with Equals, and two none cursors both hold null and therefore match.
      if (value==null ? obj.value==null : obj.value!=null && value.Equals(obj.value)) {
        return true; } }
    return false; }
    
  public override bool Equals(object obj) { 
    return obj is BlinkingCursor && eq((BlinkingCursor)obj);
  }
  
  public override int GetHashCode() { 
    if (hash==0) { 
      // For none, 0*(0-79)+1601 = 1601, which is then XORed with TYPE_HASH because value is null;
      // for blink, 1*(1-79)+1601 = 1523, which is then XORed with the Rect's hash.
      int h=variant*(variant-79)+1601;
      if (value!=null) { int c=h;
        object e=value;
        h=c^(((!(e is string))? (e.GetHashCode()) : com.ms.vjsharp.lang.StringImpl.hashCode((string)e)));}
      else { h^=TYPE_HASH; }
      hash = h!=0 ? h : TYPE_HASH; }
    return hash; }
  
  public new virtual object MemberwiseClone() { 
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone(); }
}
}
