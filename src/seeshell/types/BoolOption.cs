/*
 * A three-way flag with cases none, true and false, each backed by one shared instance. Callers
 * get values only through createNone, createTrue and createFalse and test them with isNone, isTrue
 * or isFalse.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace seeshell.types {
//----------------------------------------------------------------------------
// BoolOption
//----------------------------------------------------------------------------

public class BoolOption : ImmObject
{

  private BoolOption(int variant)
  {
    this.variant = variant;
  }

//////////
// factory
//////////

  public static BoolOption createNone() { return CONST_NONE; }
  public static BoolOption createTrue() { return CONST_TRUE; }
  public static BoolOption createFalse() { return CONST_FALSE; }

///////////////
// accessors
///////////////

  public virtual void match()
  {
    if (isNone()) {
      // is none
    } else
    if (isTrue()) {
      // is true
    } else
    if (isFalse()) {
      // is false
    } else {
      // Reached only if variant is outside 0 to 2, which the three shared constants never hold.
      throw Err.errM(this);
    }
  }

  public virtual bool isNone() { return variant == 0; }
  public virtual bool isTrue() { return variant == 1; }
  public virtual bool isFalse() { return variant == 2; }

  public override String ToString()
  {
    if (isNone()) {
      return "none";
    } else
    if (isTrue()) {
      return "true";
    } else
    if (isFalse()) {
      return "false";
    }
    throw SchemaException.err();
  }

  /// <summary>
  /// Each case is a single instance, but eq still compares variants, so any instance of the same
  /// case matches.
  /// </summary>
  public virtual bool eq(BoolOption obj)
  {
    return (obj != null) && (this == obj ||
                variant == obj.variant);
  }

  public override bool Equals(Object obj)
  {
    return (obj is BoolOption) && eq((BoolOption)obj);
  }

  public override int GetHashCode()
  {
    // + binds tighter than ^, so this computes (variant*(variant-79)+1601) ^ TYPE_HASH. Before the
    // XOR, none gives 1601, true gives 1523 and false gives 2*(-77)+1601 = 1447. The value is
    // recomputed on each call rather than cached.
    return variant * (variant - 79) + 1601 ^ TYPE_HASH;
  }

  public new virtual Object MemberwiseClone()
  {
    throw new java.lang.CloneNotSupportedException();
  }

  private const int TYPE_HASH = 764294175;

  private static readonly BoolOption CONST_NONE = new BoolOption(0);
  private static readonly BoolOption CONST_TRUE = new BoolOption(1);
  private static readonly BoolOption CONST_FALSE = new BoolOption(2);

  private readonly int variant;
}

//----------------------------------------------------------------------------
// end of BoolOption
//----------------------------------------------------------------------------

}
