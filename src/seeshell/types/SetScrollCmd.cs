/*
 * Represents a two-case value: none, with no payload, or scroll, carrying a Scroll. The variant
 * int selects the case (0 none, 1 scroll) and value holds the payload or null. None is one shared
 * constant, while createScroll and mkScroll build a new object per call. asScroll is the checked
 * way to read the payload, and equality and hash combine variant and payload.
 */
namespace seeshell.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using java.lang;
  using java.util;
  using ocean.common;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  using schema.runtime.@internal;
  using schema.runtime.@internal.datatypes;

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SetScrollCmd :
    ImmObject
  {
    private const int TYPE_HASH = 2121472267;
    /// <summary>
    /// Hash cache; zero means not yet computed.
    /// </summary>
    private int hash;
    private readonly int variant;
    private readonly object value;
    private static readonly SetScrollCmd CONST_NONE = new SetScrollCmd(0);

    private SetScrollCmd(
      int variant)
    {
      this.hash = 0;

      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Used for the scroll case; requires a non-null payload through SchemaException.ensure.
    /// </summary>
    private SetScrollCmd(
      int variant,
      object value)
    {
      this.hash = 0;

      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static SetScrollCmd createNone()
    {
      return CONST_NONE;
    }

    public static SetScrollCmd createScroll(
      Scroll value)
    {
      return new SetScrollCmd(1, (object)value);
    }

    /// <summary>
    /// Builds the Scroll from its four fields with Scroll.create, then wraps it as createScroll
    /// does.
    /// </summary>
    public static SetScrollCmd mkScroll(
      int total,
      int offset,
      int amount,
      int change)
    {
      return createScroll(
        Scroll.create(
          total, offset, amount, change));
    }

    public virtual bool isNone()
    {
      return this.variant != 0 ? false : true;
    }

    public virtual bool isScroll()
    {
      return this.variant == 1 ? true : false;
    }

    /// <summary>
    /// Requires the scroll variant through SchemaException.ensure before casting the payload.
    /// </summary>
    public virtual Scroll asScroll()
    {
      SchemaException.ensure(this.isScroll());
      return (Scroll)this.value;
    }

    public virtual void match()
    {
      if (this.isNone())
      {
        /* skip */
      }
      else if (this.isScroll())
      {
        /* skip */
      }
      else
      {
        throw Err.errM((object)this);
      }

    }

    /// <summary>
    /// Like match, but for the scroll case also reads the payload through asScroll and discards it.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isNone())
      {
        /* skip */
      }
      else if (this.isScroll())
      {
        this.asScroll();
      }
      else
      {
        throw Err.errM((object)this);
      }

    }

    /// <summary>
    /// Gives none, or for example scroll({total=100, offset=10, amount=20, change=0}) using the
    /// payload's own text.
    /// </summary>
    public override string ToString()
    {
      if (this.isNone())
      {
        return "none";
      }

      if (this.isScroll())
      {
        return new StringBuffer()
          .append("scroll(")
          .append((object)this.asScroll())
          .append(")")
          .ToString();
      }

      throw SchemaException.err();
    }
    public virtual bool eq(SetScrollCmd obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (this == obj)
      {
        return true;
      }

      // Unequal when variants differ or payloads differ. Two nulls match, and two Scroll payloads
      // are compared with Scroll.Equals, so separately built commands with equal fields are equal.
      if (this.variant != obj.variant ||
          !(this.value != null ?
            obj.value != null && this.value.Equals((object)obj.value) :
            obj.value == null))
      {
        return false;
      }

      return true;
    }

    public override bool Equals(object obj)
    {
      return (obj is SetScrollCmd) && this.eq((SetScrollCmd)obj);
    }
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        {
          // Base from the variant: 1601 for none and 1523 for scroll, since 'O' is 79. The
          // payload's hash is XORed in when present; the none case XORs TYPE_HASH instead.
          int typeHash =
            this.variant * (this.variant - (int)'O') + 1601;

          if (this.value != null)
          {
            object valueObj = this.value;
            typeHash =
              typeHash ^
                (valueObj is string ?
                  StringImpl.hashCode((string)valueObj) :
                  ObjectImpl.hashCode(valueObj));
          }
          else
          {
            typeHash =
              typeHash ^ TYPE_HASH;
          }

          // Zero is stored as TYPE_HASH so the cache never reads as uncomputed.
          this.hash = typeHash != 0 ? typeHash : TYPE_HASH;
        }
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class SetScrollCmd */
} /* namespace seeshell.types */
