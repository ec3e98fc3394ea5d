/*
 * Represents either a whole number or a "nan" carrying text, tagged by variant code 0 or 1, with
 * the payload stored as an object. tryParseFrom turns user input into one of these. The asNumber
 * and asNan accessors check the tag through SchemaException.ensure. Equality compares the tag and
 * then the payloads with Equals, so two numbers are equal when their int values match. The hash is
 * cached after its first computation.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.helpers.types
{
  public class ExtNumber : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 739218602;
    private int hash;
    private readonly int variant;
    /// <summary>
    /// Boxed int when variant is 0, string when variant is 1. It is never null.
    /// </summary>
    private readonly System.Object value;

    private ExtNumber(int variant, System.Object value)
      : base()
    {
      hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static genrap.ui.appLogic.helpers.types.ExtNumber createNumber(int value)
    {
      return new genrap.ui.appLogic.helpers.types.ExtNumber(0, value);
    }

    /// <summary>
    /// A null argument fails the constructor's check, but an empty string is accepted.
    /// </summary>
    public static genrap.ui.appLogic.helpers.types.ExtNumber createNan(System.String value)
    {
      return new genrap.ui.appLogic.helpers.types.ExtNumber(1, value);
    }

    /// <summary>
    /// Reads typed text: blank gives an empty NaN, a whole number gives a number; any other text
    /// gives false.
    /// </summary>
    public static bool tryParseFrom(System.String s, out genrap.ui.appLogic.helpers.types.ExtNumber result)
    {
      // Null and whitespace-only input both become an empty t, so both yield createNan("").
      System.String t = s == null ? "" : s.Trim();
      int n;
      // NumberStyles.None allows digits only. "42" and "  42 " give number(42), but "-5", "+5" and
      // "1,000" fail, as does a value above Int32.MaxValue. Each failure leaves result null.
      result = t.Length == 0 ? createNan("") : System.Int32.TryParse(t, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out n) ? createNumber(n) : null;
      return result != null;
    }

    public virtual bool isNumber()
    {
      return variant == 0;
    }

    public virtual int asNumber()
    {
      SchemaException.ensure(isNumber());
      // Unboxes the int stored by createNumber. The ensure above rules out the string payload.
      return ((System.Int32)value);
    }

    public virtual bool isNan()
    {
      return variant == 1;
    }

    public virtual System.String asNan()
    {
      SchemaException.ensure(isNan());
      return (System.String)value;
    }

    public virtual void match()
    {
      if (isNumber())
      {
      }
      else 
      {
        if (isNan())
        {
        }
        else
        {
          throw Err.errM(this);
        }
      }
    }

    /// <summary>
    /// Calls the accessor for the current tag, which repeats the tag check, and drops the result.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (isNumber())
      {
        asNumber();
      }
      else if (isNan())
      {
        asNan();
      }
      else
      {
        throw Err.errM(this);
      }
    }

    public override System.String ToString()
    {
      if (isNumber())
      {
        // Prints as number(12) or, for the blank case, nan().
        return "number(" + asNumber() + ")";
      }
      if (isNan())
      {
        return "nan(" + asNan() + ")";
      }
      throw SchemaException.err();
    }

    public virtual bool eq(genrap.ui.appLogic.helpers.types.ExtNumber obj)
    {
      return obj != null && (object.ReferenceEquals(this, obj) || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.helpers.types.ExtNumber && eq((genrap.ui.appLogic.helpers.types.ExtNumber)obj);
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // The seed is 1601 for numbers and 1523 for nan before the payload hash is XORed in.
        int h = variant * (variant - 0x4F) + 0x641;
        if (value != null)
        {
          h = h ^ (value is System.String ? ((System.String)value).GetHashCode() : value.GetHashCode());
        }
        else
        {
          h = h ^ TYPE_HASH;
        }
        // 0 is kept as the "not computed" marker, so a computed 0 is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
