/*
 * Wraps a rejection reason for a list in one of two variants: invalidStatic holding an
 * InvalidStaticList, or invalidDynamic holding an InvalidFromDynamicList. Every instance is built
 * through a create method with a non-null payload, and each call makes a new object rather than
 * returning a singleton. Readers test with isInvalidStatic or isInvalidDynamic and take the
 * payload with the matching as- method, which fails on the other variant. Equality and the cached
 * hash combine the tag with the payload's own Equals and hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class InvalidFromList : ImmObject
  {
    // Hash code
    private const int TYPE_HASH = 781155935;

    // Hash code cache
    private int hash;
    private readonly int variant;
    private readonly object value;

    // Constructor for variants
    private InvalidFromList(int variant, object value) : base()
    {
      hash = 0;
      // Both variants pass through this check, so value is non-null in every instance built by the
      // create methods.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    // Variant constructor
    public static InvalidFromList createInvalidStatic(InvalidStaticList
      value)
    {
      return new InvalidFromList(0x0, value);
    }

    // Variant constructor
    public static InvalidFromList createInvalidDynamic(
      InvalidFromDynamicList value)
    {
      return new InvalidFromList(0x1, value);
    }

    //-----------------------------------------------------------------------
    // Utility and accessor methods

    // Variant test for "invalidStatic"
    public virtual bool isInvalidStatic()
    {
      return variant == 0x0;
    }

    // Get value from variant "invalidStatic"
    public virtual InvalidStaticList asInvalidStatic()
    {
      // Fails with a SchemaException on an invalidDynamic value, so test isInvalidStatic first.
      SchemaException.ensure(this.isInvalidStatic());
      return (InvalidStaticList)value;
    }

    // Variant test for "invalidDynamic"
    public virtual bool isInvalidDynamic()
    {
      return variant == 0x1;
    }

    // Get value from variant "invalidDynamic"
    public virtual InvalidFromDynamicList asInvalidDynamic()
    {
      SchemaException.ensure(this.isInvalidDynamic());
      return (InvalidFromDynamicList)value;
    }

    // Variant switch statement
    public virtual void match()
    {
      if (this.isInvalidStatic())
        return;
      if (this.isInvalidDynamic())
        return;
      throw Err.errM(this);
    }

    // Variant switch statement, "unpacking" variable bindings
    public virtual void matchUnpack()
    {
      // Runs the matching as- accessor, whose ensure and cast are the only checks made.
      if (this.isInvalidStatic())
        this.asInvalidStatic();
      else if (this.isInvalidDynamic())
        this.asInvalidDynamic();
      else
        throw Err.errM(this);
    }

    // To string method
    public override string ToString()
    {
      if (this.isInvalidStatic())
        return new StringBuffer().append("invalidStatic(").append(
          this.asInvalidStatic()).append(")").ToString();
      // For example, createInvalidDynamic(InvalidFromDynamicList.createWrongType()) prints
      // invalidDynamic(wrongType).
      if (this.isInvalidDynamic())
        return new StringBuffer().append("invalidDynamic(").append(
          this.asInvalidDynamic()).append(")").ToString();
      throw SchemaException.err();
    }

    // Structural recursive equality method
    public virtual bool eq(InvalidFromList obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (variant != obj.variant)
        return false;
      if (value == null)
        return obj.value == null;
      // Needs the same tag and payloads equal by Equals, so two wrappers around the same
      // InvalidFromDynamicList reason compare equal.
      return obj.value != null && value.Equals(obj.value);
    }

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is InvalidFromList) && this.eq((InvalidFromList)obj);
    }

    // Hash code method
    public override int GetHashCode()
    {
      // Zero marks an uncomputed cache, and a computed zero is stored as TYPE_HASH. The seed is
      // 1601 for invalidStatic and 1523 for invalidDynamic, XORed with the payload hash from
      // ObjectImpl.hashCode, or StringImpl.hashCode for a string payload.
      if (hash != 0)
        return hash;
      {
        int h = variant * (variant - 0x4F) + 0x641;
        if (value != null)
        {
          {
            object cmp = value;
            bool t0 = cmp is string;
            h ^= (!t0 ? ObjectImpl.hashCode(cmp) : StringImpl.hashCode(
              (string)cmp));
          }
        }
        else
          h ^= TYPE_HASH;
        return (hash = h == 0 ? TYPE_HASH : h);
      }
    }

    // Platform clone method
    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
