/*
 * A two-case immutable value, none or blink, with the case kept in variant and the payload in
 * value. Variant 0 has no payload and is one shared instance; variant 1 carries a non-null Rect.
 * Callers test the case with isNone or isBlink before reading the Rect through asBlink.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace seeshell.types {
//----------------------------------------------------------------------------
// BlinkingCursor
//----------------------------------------------------------------------------

public class BlinkingCursor : ImmObject
{
//////////
// basic
//////////

  private BlinkingCursor(int variant)
  {
    this.variant = variant;
    this.value = null;
  }

  private BlinkingCursor(int variant, Object value)
  {
    // Only the payload-carrying constructor checks its argument, so createBlink rejects a null
    // Rect here.
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

//////////
// factory
//////////

  public static BlinkingCursor createNone() { return CONST_NONE; }

  public static BlinkingCursor createBlink(Rect value)
  {
    return new BlinkingCursor(1, value);
  }

  public static BlinkingCursor mkBlink(int x, int y, int w, int h)
  {
    // Builds the Rect from coordinates first: mkBlink(2, 3, 1, 10) is the same as
    // createBlink(Rect.create(2, 3, 1, 10)).
    return createBlink(Rect.create(x, y, w, h));
  }

///////////////
// accessors
///////////////

  public virtual bool isNone() { return variant == 0; }
  public virtual bool isBlink() { return variant == 1; }

  /// <summary>
  /// Calling asBlink on the none case fails the ensure check instead of returning null.
  /// </summary>
  public virtual Rect asBlink() { SchemaException.ensure(isBlink()); return (Rect)value; }

  public virtual void match()
  {
    if (isNone()) {
      // is none
    } else
    if (isBlink()) {
      // is blink
    } else {
      // Reached only for a variant other than 0 or 1, and the factories here create neither.
      throw Err.errM(this);
    }
  }

  public virtual void matchUnpack()
  {
    if (isNone()) {
      // is none
    } else
    if (isBlink()) {
      // is blink
      Rect value = asBlink();
    } else {
      throw Err.errM(this);
    }
  }

  public override String ToString()
  {
    if (isNone()) {
      return "none";
    } else
    if (isBlink()) {
      return "blink(" + asBlink() + ")";
    }
    throw SchemaException.err();
  }

  public virtual bool eq(BlinkingCursor obj)
  {
    // Two values are equal when their variants match and their payloads are both null or equal by
    // the payload's Equals. Distinct blink instances therefore compare equal when their Rects do.
    return (obj != null) && (this == obj ||
                variant == obj.variant &&
                ((value != null && value.Equals(obj.value)) ||
                 (value == null && obj.value == null)));
  }

  public override bool Equals(Object obj)
  {
    return (obj is BlinkingCursor) && eq((BlinkingCursor)obj);
  }

  public override int GetHashCode()
  {
    if (hash == 0)
    {
      // The variant seeds the hash: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523. The payload's
      // hash is then XORed in, or TYPE_HASH when there is no payload. A result of 0 is remapped so
      // the cache marker stays valid.
      int h = variant * (variant - 79) + 1601;
      if (value != null) {
        h ^= value is String ? value.GetHashCode() : value.GetHashCode();
      } else {
        h ^= TYPE_HASH;
      }
      hash = h == 0 ? TYPE_HASH : h;
    }
    return hash;
  }

  public new virtual Object MemberwiseClone()
  {
    throw new java.lang.CloneNotSupportedException();
  }

  private const int TYPE_HASH = 1270368796;
  private int hash;

  private static readonly BlinkingCursor CONST_NONE = new BlinkingCursor(0);

  private readonly int variant;
  private readonly Object value;
}

//----------------------------------------------------------------------------
// end of BlinkingCursor
//----------------------------------------------------------------------------

}
