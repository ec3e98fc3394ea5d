/*
 * Models a chosen color as either a shared default case or an rgb case that holds a non-null
 * RGBColor. mkRgb builds the RGBColor from three ints and passes it to createRgb. The case tests,
 * the checked asRgb accessor, eq and the cached hash all look at the case number first and then
 * the payload.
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
  public class ChoosedColor : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -311395754;

    private int hash;

    /// <summary>
    /// Single shared instance for the default case, returned by createDefault.
    /// </summary>
    private static readonly ChoosedColor CONST_DEFAULT = new ChoosedColor(0);

    private readonly int variant;

    private readonly object value;

    private ChoosedColor(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Rejects a null payload, so createRgb(null) fails instead of building an rgb case with
    /// nothing in it.
    /// </summary>
    private ChoosedColor(int variant, object value)
    {
      this.hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    public static ChoosedColor createDefault()
    {
      return CONST_DEFAULT;
    }

    public static ChoosedColor createRgb(RGBColor value)
    {
      return new ChoosedColor(1, (object)value);
    }

    /// <summary>
    /// This method does not check r, g or b; they go straight to RGBColor.create.
    /// </summary>
    public static ChoosedColor mkRgb(int r, int g, int b)
    {
      return createRgb(RGBColor.create(r, g, b));
    }

    public virtual bool isDefault()
    {
      return this.variant == 0;
    }

    public virtual bool isRgb()
    {
      return this.variant == 1;
    }

    public virtual RGBColor asRgb()
    {
      schema.runtime.err.SchemaException.ensure(this.isRgb());
      // The cast holds because the rgb case is only ever built by createRgb, which takes an
      // RGBColor.
      return (RGBColor)this.value;
    }

    public virtual void match()
    {
      if (this.isDefault())
      {
        return;
      }
      if (this.isRgb())
      {
        return;
      }
      throw ocean.common.Err.errM((object)this);
    }

    public virtual void matchUnpack()
    {
      if (this.isDefault())
      {
        return;
      }
      else if (this.isRgb())
      {
        this.asRgb();
      }
      else
      {
        throw ocean.common.Err.errM((object)this);
      }
    }

    public override string ToString()
    {
      if (this.isDefault())
      {
        return "default";
      }
      if (this.isRgb())
      {
        return new java.lang.StringBuffer().append("rgb(").append((object)this.asRgb()).append(")").ToString();
      }
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ChoosedColor obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      // Two rgb values are equal when their RGBColor payloads are equal by RGBColor's Equals;
      // default equals only default.
      return this.variant == obj.variant
        && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj)
    {
      return (obj is ChoosedColor) && this.eq((ChoosedColor)obj);
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        // Default seeds 1601 and rgb seeds 1*(1-79)+1601 = 1523, before the payload's hash or
        // TYPE_HASH is XORed in.
        int tmp_1 = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          tmp_1 ^= !(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
        }
        else
        {
          tmp_1 ^= ChoosedColor.TYPE_HASH;
        }
        // Zero is reserved for the empty cache, so a zero result becomes TYPE_HASH.
        this.hash = tmp_1 != 0 ? tmp_1 : ChoosedColor.TYPE_HASH;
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
