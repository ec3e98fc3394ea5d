/*
 * Makes a ChoosedColor optional: the none case means no color, and the color case wraps a
 * ChoosedColor, which may itself be its own default case. This makes none, color(default) and
 * color(rgb(...)) three distinct values. The shared none instance, the checked asColor accessor,
 * eq and the cached hash all look at the case number first and then the payload.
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
  public class ChoosedColorOption : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 607409771;

    private int hash;

    /// <summary>
    /// Single shared instance for the none case, returned by createNone.
    /// </summary>
    private static readonly ChoosedColorOption CONST_NONE = new ChoosedColorOption(0);

    private readonly int variant;

    private readonly object value;

    private ChoosedColorOption(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    private ChoosedColorOption(int variant, object value)
    {
      this.hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    public static ChoosedColorOption createNone()
    {
      return CONST_NONE;
    }

    /// <summary>
    /// createColor(null) fails the constructor's non-null check. Passing
    /// ChoosedColor.createDefault() is allowed and gives a value different from createNone().
    /// </summary>
    public static ChoosedColorOption createColor(ChoosedColor value)
    {
      return new ChoosedColorOption(1, (object)value);
    }

    public virtual bool isNone()
    {
      return this.variant == 0;
    }

    public virtual bool isColor()
    {
      return this.variant == 1;
    }

    public virtual ChoosedColor asColor()
    {
      // Stops a none value from being read as a color; the cast below holds because case 1 is only
      // ever built by createColor.
      schema.runtime.err.SchemaException.ensure(this.isColor());
      return (ChoosedColor)this.value;
    }

    public virtual void match()
    {
      if (this.isNone())
      {
        return;
      }
      if (this.isColor())
      {
        return;
      }
      throw ocean.common.Err.errM((object)this);
    }

    public virtual void matchUnpack()
    {
      if (this.isNone())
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
      if (this.isNone())
      {
        return "none";
      }
      if (this.isColor())
      {
        return new java.lang.StringBuffer().append("color(").append((object)this.asColor()).append(")").ToString();
      }
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ChoosedColorOption obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      // Payloads are compared through ChoosedColor's Equals, which compares the inner case number
      // and then the RGBColor.
      return this.variant == obj.variant
        && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj)
    {
      return (obj is ChoosedColorOption) && this.eq((ChoosedColorOption)obj);
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        // None seeds 1601 and XORs in TYPE_HASH; color seeds 1523 and XORs in the ChoosedColor's
        // hash. A zero result becomes TYPE_HASH.
        int tmp_1 = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          tmp_1 ^= !(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
        }
        else
        {
          tmp_1 ^= ChoosedColorOption.TYPE_HASH;
        }
        this.hash = tmp_1 != 0 ? tmp_1 : ChoosedColorOption.TYPE_HASH;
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
