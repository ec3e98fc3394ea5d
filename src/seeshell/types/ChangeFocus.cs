/*
 * A two-case value: request carries a boxed bool and transfer carries a Transfer. The case is kept
 * in variant and the payload in an Object field. Readers check isRequest or isTransfer before
 * unpacking with the matching as method, whose ensure check rejects the wrong case.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace seeshell.types {
//----------------------------------------------------------------------------
// ChangeFocus
//----------------------------------------------------------------------------

public class ChangeFocus : ImmObject
{
//////////
// basic
//////////

  private ChangeFocus(int variant, Object value)
  {
    // Both cases carry a payload, so the single constructor requires it to be non-null. A boxed
    // bool is never null, so only a null Transfer is rejected here.
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

//////////
// factory
//////////

    public static ChangeFocus createRequest(bool value) { return new ChangeFocus(0, value); }
    public static ChangeFocus createTransfer(Transfer value) { return new ChangeFocus(1, value); }

///////////////
// accessors
///////////////

  public virtual bool isRequest() { return variant == 0; }
  /// <summary>
  /// The bool is stored boxed in the Object field and is unboxed on read.
  /// </summary>
  public virtual bool asRequest() { SchemaException.ensure(isRequest()); return (bool)value; }

  public virtual bool isTransfer() { return variant == 1; }
  public virtual Transfer asTransfer() { SchemaException.ensure(isTransfer()); return (Transfer)value; }

  public virtual void match()
  {
    if (isRequest()) {
      // is request
    } else
    if (isTransfer()) {
      // is transfer
    } else {
      // Reached only for a variant other than 0 or 1, which neither factory produces.
      throw Err.errM(this);
    }
  }

  public virtual void matchUnpack()
  {
    if (isRequest()) {
      // is request
      bool value = asRequest();
    } else
    if (isTransfer()) {
      // is transfer
      Transfer value = asTransfer();
    } else {
      throw Err.errM(this);
    }
  }

  public override String ToString()
  {
    if (isRequest()) {
      return "request(" + (asRequest() ? "true" : "false") + ")";
    } else
    if (isTransfer()) {
      return "transfer(" + asTransfer() + ")";
    }
    throw SchemaException.err();
  }

  public virtual bool eq(ChangeFocus obj)
  {
    // Payloads are compared with Equals. Boxed bools compare by value, so two request(true)
    // instances are equal even though their boxes differ.
    return (obj != null) && (this == obj ||
                variant == obj.variant &&
                ((value != null && value.Equals(obj.value)) ||
                 (value == null && obj.value == null)));
  }

  public override bool Equals(Object obj)
  {
    return (obj is ChangeFocus) && eq((ChangeFocus)obj);
  }

  public override int GetHashCode()
  {
    if (hash == 0)
    {
      int h = variant * (variant - 79) + 1601;
      if (value != null) {
        // A bool payload hashes to 1231 for true or 1237 for false, and any other payload uses its
        // own hash. For request(true), the seed 1601 from variant 0 is XORed with 1231.
        h ^= value is bool ? ((bool)value ? 1231 : 1237) : value.GetHashCode();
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

  private const int TYPE_HASH = -9845016;
  private int hash;

  private readonly int variant;
  private readonly Object value;
}

//----------------------------------------------------------------------------
// end of ChangeFocus
//----------------------------------------------------------------------------

}
