/*
 * Describes a key shortcut as three modifier flags, alt, ctrl and shift, plus a required
 * SpecialKey. Only key is checked for null, in create and in setKey, while the flags may take
 * either value. Each setter returns a new shortcut with one field changed. Equality compares all
 * four fields, and the hash is computed once and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.compLib.types {

public class ActiveShortcut : ImmObject {
  
  private const int TYPE_HASH = 747775372;
  
  private int hash;
  
  private readonly bool alt;
  
  private readonly bool ctrl;
  
  private readonly bool shift;
  
  private readonly SpecialKey key;
  

  private ActiveShortcut(bool alt, bool ctrl, bool shift, SpecialKey key) { hash=0; this.alt=alt; this.ctrl=ctrl; this.shift=shift; this.key=key; }

  public static ActiveShortcut create(bool alt, bool ctrl, bool shift, SpecialKey key) {
    // The true arguments set no condition on the three bool flags.
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(key!=null);
    return new ActiveShortcut(alt, ctrl, shift, key); }

  public virtual bool getAlt() {
    return alt; }
  public virtual bool getCtrl() {
    return ctrl; }
  public virtual bool getShift() {
    return shift; }
  public virtual SpecialKey getKey() {
    return key; }
  public virtual ActiveShortcut setAlt(bool alt) {
    SchemaException.ensure(true);
    return new ActiveShortcut(alt, ctrl, shift, key); }
  public virtual ActiveShortcut setCtrl(bool ctrl) {
    SchemaException.ensure(true);
    return new ActiveShortcut(alt, ctrl, shift, key); }
  public virtual ActiveShortcut setShift(bool shift) {
    SchemaException.ensure(true);
    return new ActiveShortcut(alt, ctrl, shift, key); }
  public virtual ActiveShortcut setKey(SpecialKey key) {
    SchemaException.ensure(key!=null);
    return new ActiveShortcut(alt, ctrl, shift, key); }
  
  
  public override bool Equals(object obj) { 
    return obj is ActiveShortcut && eq((ActiveShortcut)obj);}
  
  public virtual bool eq(ActiveShortcut obj) {
    if (obj==null) return false;
    if ((object)this==(object)obj) return true;
    // The three flags are compared as plain bools before the key's own eq is consulted.
    return eqAlt(this, obj) && eqCtrl(this, obj) && eqShift(this, obj) && eqKey(this, obj); }
  private static bool eqAlt(ActiveShortcut o1, ActiveShortcut o2) {
    bool v1=o1.getAlt();
    bool v2=o2.getAlt();
    return v1==v2; }
  private static bool eqCtrl(ActiveShortcut o1, ActiveShortcut o2) {
    bool v1=o1.getCtrl();
    bool v2=o2.getCtrl();
    return v1==v2; }
  private static bool eqShift(ActiveShortcut o1, ActiveShortcut o2) {
    bool v1=o1.getShift();
    bool v2=o2.getShift();
    return v1==v2; }
  private static bool eqKey(ActiveShortcut o1, ActiveShortcut o2) {
    SpecialKey v1=o1.getKey();
    SpecialKey v2=o2.getKey();
    return v1==null ? v2==null : v2!=null && v1.eq(v2); }
  
  /// <summary>
  /// Gives text such as "{alt=true, ctrl=false, shift=false, key=...}".
  /// </summary>
  public override string ToString() { 
    java.lang.StringBuffer buf=new java.lang.StringBuffer();
    buf.append("{");
    buf.append("alt=");
    buf.append(getAlt());
    buf.append(", ");
    buf.append("ctrl=");
    buf.append(getCtrl());
    buf.append(", ");
    buf.append("shift=");
    buf.append(getShift());
    buf.append(", ");
    buf.append("key=");
    buf.append((object)getKey());
    buf.append("}");
    return buf.ToString(); }

  public override int GetHashCode() { 
    if (hash==0) { 
      int h=TYPE_HASH;
      // Each flag's two constants are bitwise complements (~1227371097 is -1227371098), so
      // toggling one flag turns the folded value h into ~h before the zero check.
      h^=alt ? 1227371097 : -1227371098;
      h^=ctrl ? -606134341 : 606134340;
      h^=shift ? -1595885262 : 1595885261;
      // The key's hash is shifted by a constant before the XOR, in the same way as the other
      // fields.
      h^=key.GetHashCode()+1227380495;
      // 0 is reserved for "not computed", so a 0 result is stored as TYPE_HASH.
      hash = h!=0 ? h : TYPE_HASH; }
    return hash; }
  
  public new virtual object MemberwiseClone() { 
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone(); }
}
}
