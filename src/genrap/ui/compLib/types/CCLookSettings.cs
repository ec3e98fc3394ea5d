/*
 * Holds a selection color with alpha, a window color and a font together as one immutable value.
 * Instances come only from create or from the set methods, and each of these rejects a null
 * argument, so every instance has all three fields set. A setter returns a new instance with one
 * field replaced and leaves the receiver unchanged. Equality compares the fields one at a time
 * through their own eq, and the hash is computed once and cached.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using genrap.ui.compLib.types; // for implicit /compLib/types
using schema.runtime.datatypes;
using java.lang;
using java.util;

namespace genrap.ui.compLib.types
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCLookSettings : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -1626561438;

    /// <summary>
    /// Lazily filled hash cache; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly RGBAColor selectionColor;

    private readonly RGBColor windowColor;

    private readonly SSFont systemFont;

    /// <summary>
    /// The constructor makes no checks; the null checks live in create and the setters, which are
    /// its only callers.
    /// </summary>
    private CCLookSettings(RGBAColor selectionColor, RGBColor windowColor, SSFont systemFont)
    {
      this.hash = 0;
      this.selectionColor = selectionColor;
      this.windowColor = windowColor;
      this.systemFont = systemFont;
    }
    
    public static CCLookSettings create(RGBAColor selectionColor, RGBColor windowColor, SSFont systemFont)
    {
      schema.runtime.err.SchemaException.ensure(selectionColor != null);
      schema.runtime.err.SchemaException.ensure(windowColor != null);
      schema.runtime.err.SchemaException.ensure(systemFont != null);
      return new CCLookSettings(selectionColor, windowColor, systemFont);
    }

    public virtual RGBAColor getSelectionColor()
    {
      return this.selectionColor;
    }

    public virtual RGBColor getWindowColor()
    {
      return this.windowColor;
    }

    public virtual SSFont getSystemFont()
    {
      return this.systemFont;
    }

    /// <summary>
    /// The receiver stays as it was, and the result keeps references to the receiver's window color
    /// and font.
    /// </summary>
    public virtual CCLookSettings setSelectionColor(RGBAColor selectionColor)
    {
      schema.runtime.err.SchemaException.ensure(selectionColor != null);
      return new CCLookSettings(selectionColor, this.windowColor, this.systemFont);
    }

    public virtual CCLookSettings setWindowColor(RGBColor windowColor)
    {
      schema.runtime.err.SchemaException.ensure(windowColor != null);
      return new CCLookSettings(this.selectionColor, windowColor, this.systemFont);
    }

    public virtual CCLookSettings setSystemFont(SSFont systemFont)
    {
      schema.runtime.err.SchemaException.ensure(systemFont != null);
      return new CCLookSettings(this.selectionColor, this.windowColor, systemFont);
    }

    public override bool Equals(object obj)
    {
      return (obj is CCLookSettings) && this.eq((CCLookSettings)obj);
    }

    public virtual bool eq(CCLookSettings obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      // Returns false at the first field that differs, checking selection color, then window
      // color, then font.
      if (!CCLookSettings.eqSelectionColor(this, obj) || !CCLookSettings.eqWindowColor(this, obj) || !CCLookSettings.eqSystemFont(this, obj))
      {
        return false;
      }
      return true;
    }

    private static bool eqSelectionColor(CCLookSettings o1, CCLookSettings o2)
    {
      RGBAColor selectionColor2 = o1.getSelectionColor();
      RGBAColor selectionColor1 = o2.getSelectionColor();
      // Null on both sides counts as equal and null on one side as different. For instances built
      // through create both sides are non-null, so this comes down to the field's eq.
      if (selectionColor2 == null ? selectionColor1 != null : (selectionColor1 == null || !selectionColor2.eq(selectionColor1)))
      {
        return false;
      }
      return true;
    }

    private static bool eqWindowColor(CCLookSettings o1, CCLookSettings o2)
    {
      RGBColor windowColor2 = o1.getWindowColor();
      RGBColor windowColor1 = o2.getWindowColor();
      if (windowColor2 == null ? windowColor1 != null : (windowColor1 == null || !windowColor2.eq(windowColor1)))
      {
        return false;
      }
      return true;
    }

    private static bool eqSystemFont(CCLookSettings o1, CCLookSettings o2)
    {
      SSFont systemFont2 = o1.getSystemFont();
      SSFont systemFont1 = o2.getSystemFont();
      if (systemFont2 == null ? systemFont1 != null : (systemFont1 == null || !systemFont2.eq(systemFont1)))
      {
        return false;
      }
      return true;
    }

    public override string ToString()
    {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selectionColor=");
      buffer.append((object)this.getSelectionColor());
      buffer.append(", ");
      buffer.append("windowColor=");
      buffer.append((object)this.getWindowColor());
      buffer.append(", ");
      buffer.append("systemFont=");
      buffer.append((object)this.getSystemFont());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int i = CCLookSettings.TYPE_HASH;
        // Each field's hash gets its own constant offset before the XOR, so equal field hashes do
        // not just XOR away to zero. Calling GetHashCode directly on the fields relies on the null
        // checks in create and the setters.
        i ^= this.selectionColor.GetHashCode() + 466148999;
        i ^= this.windowColor.GetHashCode() + 1385128451;
        i ^= this.systemFont.GetHashCode() + -1451989906;
        // A zero result is swapped for TYPE_HASH, because zero marks the cache as empty.
        this.hash = i != 0 ? i : CCLookSettings.TYPE_HASH;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  }
}
