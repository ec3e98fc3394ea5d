/*
 * Holds an immutable key combination: three modifier flags (alt, ctrl, shift) and a non-null
 * SpecialKey. Instances come from create, and each setter returns a new copy with one part
 * changed. Equality requires all four parts to match. GetHashCode mixes the same four parts into a
 * value cached in hash.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShortcutKey : ImmObject
  {
    private const int TYPE_HASH = -1210629095;
    
    /// <summary>
    /// Cached hash code, with 0 reserved to mean "not yet computed".
    /// </summary>
    private int hash;
    private readonly bool alt;
    private readonly bool ctrl;
    private readonly bool shift;
    private readonly SpecialKey key;
    
    private ShortcutKey(bool alt, bool ctrl, bool shift, SpecialKey key)
    {
      this.hash = 0;
      this.alt = alt;
      this.ctrl = ctrl;
      this.shift = shift;
      this.key = key;
    }
    
    /// <summary>
    /// The three flags need no checking; only key is required to be non-null, through
    /// SchemaException.ensure.
    /// </summary>
    public static ShortcutKey create(bool alt, bool ctrl, bool shift, SpecialKey key)
    {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(key != null);
      return new ShortcutKey(alt, ctrl, shift, key);
    }
    
    public virtual bool getAlt()
    {
      return this.alt;
    }
    
    public virtual bool getCtrl()
    {
      return this.ctrl;
    }
    
    public virtual bool getShift()
    {
      return this.shift;
    }
    
    public virtual SpecialKey getKey()
    {
      return this.key;
    }
    
    /// <summary>
    /// Returns a new ShortcutKey with only alt replaced; the receiver stays as it was.
    /// </summary>
    public virtual ShortcutKey setAlt(bool alt)
    {
      SchemaException.ensure(true);
      return new ShortcutKey(alt, this.ctrl, this.shift, this.key);
    }
    
    public virtual ShortcutKey setCtrl(bool ctrl)
    {
      SchemaException.ensure(true);
      return new ShortcutKey(this.alt, ctrl, this.shift, this.key);
    }
    
    public virtual ShortcutKey setShift(bool shift)
    {
      SchemaException.ensure(true);
      return new ShortcutKey(this.alt, this.ctrl, shift, this.key);
    }
    
    /// <summary>
    /// Requires a non-null key, since GetHashCode calls key.GetHashCode directly.
    /// </summary>
    public virtual ShortcutKey setKey(SpecialKey key)
    {
      SchemaException.ensure(key != null);
      return new ShortcutKey(this.alt, this.ctrl, this.shift, key);
    }
    
    public override bool Equals(Object obj)
    {
      return (obj is ShortcutKey) && this.eq((ShortcutKey)obj);
    }
    
    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the flags are compared first
    /// and key last, with short-circuiting, so key.eq runs only when all three flags agree.
    /// </summary>
    public virtual bool eq(ShortcutKey obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return ShortcutKey.eqAlt(this, obj) && ShortcutKey.eqCtrl(this, obj) && ShortcutKey.eqShift(this, obj) && ShortcutKey.eqKey(this, obj);
    }
    
    private static bool eqAlt(ShortcutKey o1, ShortcutKey o2)
    {
      bool alt1 = o1.getAlt();
      bool alt2 = o2.getAlt();
      return (alt1 == alt2);
    }
    
    private static bool eqCtrl(ShortcutKey o1, ShortcutKey o2)
    {
      bool ctrl1 = o1.getCtrl();
      bool ctrl2 = o2.getCtrl();
      return (ctrl1 == ctrl2);
    }
    
    private static bool eqShift(ShortcutKey o1, ShortcutKey o2)
    {
      bool shift1 = o1.getShift();
      bool shift2 = o2.getShift();
      return (shift1 == shift2);
    }
    
    private static bool eqKey(ShortcutKey o1, ShortcutKey o2)
    {
      SpecialKey key1 = o1.getKey();
      SpecialKey key2 = o2.getKey();
      // Two null keys count as equal and one null as unequal; otherwise SpecialKey.eq decides.
      return (key1 == null && key2 == null) || ((key1 != null) && key2 != null && key1.eq(key2));
    }
    
    /// <summary>
    /// Gives text such as {alt=true, ctrl=false, shift=false, key=...}.
    /// </summary>
    public override String ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("alt=");
      buf.append(this.getAlt());
      buf.append(", ");
      buf.append("ctrl=");
      buf.append(this.getCtrl());
      buf.append(", ");
      buf.append("shift=");
      buf.append(this.getShift());
      buf.append(", ");
      buf.append("key=");
      buf.append((Object)this.getKey());
      buf.append("}");
      return buf.ToString();
    }
    
    /// <summary>
    /// Computed once and cached. Each flag contributes one of two constants that are bitwise
    /// complements of each other (for example ~1227371097 == -1227371098). Flipping a single flag
    /// therefore inverts every bit of the hash, and flipping two flags leaves it unchanged.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (this.alt ? 1227371097 : -1227371098);
        result = result ^ (this.ctrl ? -606134341 : 606134340);
        result = result ^ (this.shift ? -1595885262 : 1595885261);
        // The key is dereferenced without a null check, which relies on create and setKey.
        result = result ^ (this.key.GetHashCode() + 1227380495);
        // Replaces a 0 result with TYPE_HASH so that the cache marker is never stored as a real
        // value.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// Shallow copy through base.MemberwiseClone that shares key and keeps any cached hash.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
