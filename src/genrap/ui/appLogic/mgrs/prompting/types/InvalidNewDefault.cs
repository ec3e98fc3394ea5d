/*
 * Names why a new default is rejected: invalidExpr (tag 0) or wrongType (tag 1). Both are shared
 * singletons returned by their create methods, and tests, equality, hash and string form depend on
 * the tag alone.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class InvalidNewDefault : ImmObject
  {
    // Hash code
    private const int TYPE_HASH = -736365128;

    // Generated singleton instance
    private static readonly InvalidNewDefault CONST_INVALIDEXPR = new InvalidNewDefault(0);

    // Generated singleton instance
    private static readonly InvalidNewDefault CONST_WRONGTYPE = new InvalidNewDefault(1);

    private readonly int variant;

    // Private constructor
    private InvalidNewDefault(int variant) : base()
    {
      this.variant = variant;
    }

    // Variant constructor
    public static InvalidNewDefault createInvalidExpr()
    {
      return CONST_INVALIDEXPR;
    }

    // Variant constructor
    public static InvalidNewDefault createWrongType()
    {
      return CONST_WRONGTYPE;
    }

    //-----------------------------------------------------------------------
    // Utility methods

    // Variant switch statement
    public virtual void match()
    {
      if (this.isInvalidExpr())
        return;
      if (this.isWrongType())
        return;
      // Reached only for a tag other than 0 or 1, which neither singleton carries.
      throw Err.errM(this);
    }

    // Variant test for "invalidExpr"
    public virtual bool isInvalidExpr()
    {
      return variant == 0x0;
    }

    // Variant test for "wrongType"
    public virtual bool isWrongType()
    {
      return variant == 0x1;
    }

    // To string method
    public override string ToString()
    {
      if (this.isInvalidExpr())
        return "invalidExpr";
      if (this.isWrongType())
        return "wrongType";
      // Uses the same tag checks as match, so an unknown tag throws here instead of printing.
      throw SchemaException.err();
    }

    // Structural recursive equality method
    public virtual bool eq(InvalidNewDefault obj)
    {
      if (obj == null)
        return false;
      // Equal exactly when the tags match, since the tag is the only state.
      if (variant != obj.variant)
        return false;
      return true;
    }

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is InvalidNewDefault) && this.eq((InvalidNewDefault)obj);
    }

    // Hash code method
    public override int GetHashCode()
    {
      // The seed is tag*(tag-79)+1601 before the XOR with TYPE_HASH, because + binds tighter than
      // ^: 1601 for invalidExpr and 1523 for wrongType.
      return variant * (variant - 0x4F) + 0x641 ^ TYPE_HASH;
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
