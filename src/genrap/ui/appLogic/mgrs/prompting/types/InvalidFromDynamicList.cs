/*
 * Names one of three reasons a dynamic list is rejected: invalidForExpr, invalidColumnExpr or
 * wrongType. Each reason is a shared singleton carrying only a variant tag, handed out by the
 * matching create method. Tests, equality, hash and string form are all derived from that tag
 * alone.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class InvalidFromDynamicList : ImmObject
  {
    // Hash code
    private const int TYPE_HASH = -999902052;

    // Generated singleton instance
    private static readonly InvalidFromDynamicList CONST_INVALIDFOREXPR = new InvalidFromDynamicList(0);

    // Generated singleton instance
    private static readonly InvalidFromDynamicList CONST_INVALIDCOLUMNEXPR = new InvalidFromDynamicList(1);

    // Generated singleton instance
    private static readonly InvalidFromDynamicList CONST_WRONGTYPE = new InvalidFromDynamicList(2);

    /// <summary>
    /// Tag values 0, 1 and 2 stand for invalidForExpr, invalidColumnExpr and wrongType, in that
    /// order.
    /// </summary>
    private readonly int variant;

    // Private constructor
    private InvalidFromDynamicList(int variant) : base()
    {
      this.variant = variant;
    }

    // Variant constructor
    public static InvalidFromDynamicList createInvalidForExpr()
    {
      return CONST_INVALIDFOREXPR;
    }

    // Variant constructor
    public static InvalidFromDynamicList createInvalidColumnExpr()
    {
      return CONST_INVALIDCOLUMNEXPR;
    }

    // Variant constructor
    public static InvalidFromDynamicList createWrongType()
    {
      return CONST_WRONGTYPE;
    }

    //-----------------------------------------------------------------------
    // Utility methods

    // Variant switch statement
    public virtual void match()
    {
      if (this.isInvalidForExpr())
        return;
      if (this.isInvalidColumnExpr())
        return;
      if (this.isWrongType())
        return;
      // Reached only for a tag outside 0 to 2, which none of the three singletons carries.
      throw Err.errM(this);
    }

    // Variant test for "invalidForExpr"
    public virtual bool isInvalidForExpr()
    {
      return variant == 0x0;
    }

    // Variant test for "invalidColumnExpr"
    public virtual bool isInvalidColumnExpr()
    {
      return variant == 0x1;
    }

    // Variant test for "wrongType"
    public virtual bool isWrongType()
    {
      return variant == 0x2;
    }

    // To string method
    public override string ToString()
    {
      if (this.isInvalidForExpr())
        return "invalidForExpr";
      if (this.isInvalidColumnExpr())
        return "invalidColumnExpr";
      if (this.isWrongType())
        return "wrongType";
      // Uses the same tag checks as match, so an unknown tag throws here instead of printing.
      throw SchemaException.err();
    }

    // Structural recursive equality method
    public virtual bool eq(InvalidFromDynamicList obj)
    {
      if (obj == null)
        return false;
      // Two values are equal exactly when their tags match, since the tag is the only state.
      if (variant != obj.variant)
        return false;
      return true;
    }

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is InvalidFromDynamicList) && this.eq((
        InvalidFromDynamicList)obj);
    }

    // Hash code method
    public override int GetHashCode()
    {
      // The + binds tighter than ^, so the seed is tag*(tag-79)+1601 before the XOR with
      // TYPE_HASH: 1601 for invalidForExpr, 1523 for invalidColumnExpr and 1447 for wrongType.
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
