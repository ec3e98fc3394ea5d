/*
 * Models a color that is either transparent, a shared case with no payload, or a color case that
 * holds a non-null RGB. mkColor builds the RGB from three ints and passes it to createColor. Code
 * that reads a Color tests isTransparent or isColor first, since asColor fails on the transparent
 * case. Equality and the cached hash use the case number and then the RGB payload.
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
  public class Color : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 65290051;

    private int hash;

    /// <summary>
    /// Single shared instance for the transparent case, returned by createTransparent.
    /// </summary>
    private static readonly Color CONST_TRANSPARENT = new Color(0);

    private readonly int variant;

    private readonly object value;

    private Color(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Rejects a null payload, so createColor(null) fails here.
    /// </summary>
    private Color(int variant, object value)
    {
      this.hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    public static Color createTransparent()
    {
      return CONST_TRANSPARENT;
    }

    public static Color createColor(RGB value)
    {
      return new Color(1, (object)value);
    }

    public static Color mkColor(int r, int g, int b)
    {
      // This method does not check r, g or b; they go straight to RGB.create.
      return createColor(RGB.create(r, g, b));
    }

    public virtual bool isTransparent()
    {
      return this.variant == 0;
    }

    public virtual bool isColor()
    {
      return this.variant == 1;
    }

    public virtual RGB asColor()
    {
      schema.runtime.err.SchemaException.ensure(this.isColor());
      // The cast holds because case 1 is only built by createColor, which takes an RGB.
      return (RGB)this.value;
    }

    public virtual void match()
    {
      if (this.isTransparent())
      {
        return;
      }
      if (this.isColor())
      {
        return;
      }
      // Only reached for a case number other than 0 or 1, which the factories here never produce.
      throw ocean.common.Err.errM((object)this);
    }

    public virtual void matchUnpack()
    {
      if (this.isTransparent())
      {
        return;
      }
      else if (this.isColor())
      {
        this.asColor();
      }
      else
      {
        throw ocean.common.Err.errM((object)this);
      }
    }

    public override string ToString()
    {
      if (this.isTransparent())
      {
        return "transparent";
      }
      if (this.isColor())
      {
        return new java.lang.StringBuffer().append("color(").append((object)this.asColor()).append(")").ToString();
      }
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(Color obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      // Transparent equals only transparent; two color values are equal when their RGB payloads
      // are equal by RGB's Equals.
      return this.variant == obj.variant
        && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj)
    {
      return (obj is Color) && this.eq((Color)obj);
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        // Transparent seeds 1601 and XORs in TYPE_HASH; color seeds 1*(1-79)+1601 = 1523 and XORs
        // in the RGB's hash. A zero result becomes TYPE_HASH, because zero marks the cache as
        // empty.
        int tmp_1 = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          tmp_1 ^= !(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
        }
        else
        {
          tmp_1 ^= Color.TYPE_HASH;
        }
        this.hash = tmp_1 != 0 ? tmp_1 : Color.TYPE_HASH;
      }
      return this.hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  }
}
