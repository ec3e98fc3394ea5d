using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  /// <summary>
  /// Closed set of seven expression kinds. Each kind is one shared instance, so two values of the
  /// same kind are equal and hash alike.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprType : ImmObject
  {
    // Hash code
    private const int TYPE_HASH = -1859510545;

    // Generated singleton instance
    private static readonly ExprType CONST_ENTITY = new ExprType(0);

    // Generated singleton instance
    private static readonly ExprType CONST_VALUE = new ExprType(1);

    // Generated singleton instance
    private static readonly ExprType CONST_STRING = new ExprType(2);

    // Generated singleton instance
    private static readonly ExprType CONST_INTEGER = new ExprType(3);

    // Generated singleton instance
    private static readonly ExprType CONST_DECIMAL = new ExprType(4);

    // Generated singleton instance
    private static readonly ExprType CONST_DATETIME = new ExprType(5);

    // Generated singleton instance
    private static readonly ExprType CONST_BOOLEAN = new ExprType(6);

    /// <summary>
    /// Variant tag from 0 to 6 in declaration order. The is* tests, ToString and the hash all
    /// depend on these numbers, so renumbering changes all of them at once.
    /// </summary>
    private readonly int variant;

    // Private constructor
    private ExprType(int variant) : base()
    {
      this.variant = variant;
    }

    // Variant constructor
    public static ExprType createEntity()
    {
      return CONST_ENTITY;
    }

    // Variant constructor
    public static ExprType createValue()
    {
      return CONST_VALUE;
    }

    // Variant constructor
    public static ExprType createString()
    {
      return CONST_STRING;
    }

    // Variant constructor
    public static ExprType createInteger()
    {
      return CONST_INTEGER;
    }

    // Variant constructor
    public static ExprType createDecimal()
    {
      return CONST_DECIMAL;
    }

    // Variant constructor
    public static ExprType createDatetime()
    {
      return CONST_DATETIME;
    }

    // Variant constructor
    public static ExprType createBoolean()
    {
      return CONST_BOOLEAN;
    }

    //-----------------------------------------------------------------------
    // Utility methods

    // Variant switch statement
    public virtual void match()
    {
      if (this.isEntity())
        return;
      if (this.isValue())
        return;
      if (this.isString())
        return;
      if (this.isInteger())
        return;
      if (this.isDecimal())
        return;
      if (this.isDatetime())
        return;
      if (this.isBoolean())
        return;
      // Reached only if the tag falls outside 0 to 6, which no factory here produces.
      throw Err.errM(this);
    }

    // Variant test for "entity"
    public virtual bool isEntity()
    {
      return variant == 0x0;
    }

    // Variant test for "value"
    public virtual bool isValue()
    {
      return variant == 0x1;
    }

    // Variant test for "string"
    public virtual bool isString()
    {
      return variant == 0x2;
    }

    // Variant test for "integer"
    public virtual bool isInteger()
    {
      return variant == 0x3;
    }

    // Variant test for "decimal"
    public virtual bool isDecimal()
    {
      return variant == 0x4;
    }

    // Variant test for "datetime"
    public virtual bool isDatetime()
    {
      return variant == 0x5;
    }

    // Variant test for "boolean"
    public virtual bool isBoolean()
    {
      return variant == 0x6;
    }

    // To string method
    public override string ToString()
    {
      if (this.isEntity())
        return "entity";
      if (this.isValue())
        return "value";
      if (this.isString())
        return "string";
      if (this.isInteger())
        return "integer";
      if (this.isDecimal())
        return "decimal";
      if (this.isDatetime())
        return "datetime";
      if (this.isBoolean())
        return "boolean";
      throw SchemaException.err();
    }

    // Structural recursive equality method
    public virtual bool eq(ExprType obj)
    {
      if (obj == null)
        return false;
      if (variant != obj.variant)
        return false;
      return true;
    }

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is ExprType) && this.eq((ExprType)obj);
    }

    // Hash code method
    public override int GetHashCode()
    {
      // The hash depends on the tag alone, matching eq. XOR binds loosest, so this is
      // (v*(v-79)+1601) ^ TYPE_HASH. For tag 2 that gives 2*(-77)+1601 = 1447 before the XOR.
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
