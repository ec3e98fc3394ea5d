namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using ocean.common;		// Err
using schema.runtime.err;	// SchemaException
using java.lang;
using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;

/// <summary>
/// Closed set of seven return kinds, each held as one shared instance, which is why the factories
/// return constants instead of new objects.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
/// </summary>
public class ExpressionCreatorReturnType : ImmObject {
  private const int TYPE_HASH = 1973310974;

  /// <summary>
  /// The variant numbers 0 to 6 are what the is-predicates, ToString and GetHashCode test;
  /// renumbering one means changing all of them together.
  /// </summary>
  private static readonly ExpressionCreatorReturnType CONST_ENTITY = new ExpressionCreatorReturnType(0); // ENTITY
  private static readonly ExpressionCreatorReturnType CONST_VALUE = new ExpressionCreatorReturnType(1); // VALUE
  private static readonly ExpressionCreatorReturnType CONST_INTEGER = new ExpressionCreatorReturnType(2); // INTEGER
  private static readonly ExpressionCreatorReturnType CONST_BOOLEAN = new ExpressionCreatorReturnType(3); // BOOLEAN
  private static readonly ExpressionCreatorReturnType CONST_DECIMAL = new ExpressionCreatorReturnType(4); // DECIMAL
  private static readonly ExpressionCreatorReturnType CONST_STRING = new ExpressionCreatorReturnType(5); // STRING
  private static readonly ExpressionCreatorReturnType CONST_DATETIME = new ExpressionCreatorReturnType(6); // DATETIME

  /// <summary>
  /// Only the constructor writes this, and only with 0 to 6 from the constants, so the else
  /// branches below are not reached by shared instances.
  /// </summary>
  private readonly int variant;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... ExpressionCreatorReturnType.
  /// </summary>
  private ExpressionCreatorReturnType(int variant) {
    this.variant = variant;
  }

  /// <summary>
  /// immutable-type.f-create-constructor.tmpl
  /// </summary>

  public static ExpressionCreatorReturnType createEntity() {
    return CONST_ENTITY;
  }

  public static ExpressionCreatorReturnType createValue() {
    return CONST_VALUE;
  }

  public static ExpressionCreatorReturnType createInteger() {
    return CONST_INTEGER;
  }

  public static ExpressionCreatorReturnType createBoolean() {
    return CONST_BOOLEAN;
  }

  public static ExpressionCreatorReturnType createDecimal() {
    return CONST_DECIMAL;
  }

  public static ExpressionCreatorReturnType createString() {
    return CONST_STRING;
  }

  public static ExpressionCreatorReturnType createDatetime() {
    return CONST_DATETIME;
  }

  /// <summary>
  /// immutable-type.f-match.tmpl
  /// </summary>

  /// <summary>
  /// The pattern match iterator for ... ExpressionCreatorReturnType.
  ///
  /// No returned values.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual void match() {
    // Checks only that the variant is known; each branch is empty and nothing is returned.
    if (isEntity()) {
    } else if (isValue()) {
    } else if (isInteger()) {
    } else if (isBoolean()) {
    } else if (isDecimal()) {
    } else if (isString()) {
    } else if (isDatetime()) {
    } else {
      throw Err.errM(this);
    }
  }

  // IsX for the 0-ary constructor ENTITY.

  /// <summary>
  /// immutable-type.f-is-variant.tmpl
  /// </summary>

  /// <summary>
  /// The status predicate for the 0-ary constructor ENTITY.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isEntity() {
    return variant == 0;
  }
  // IsX for the 0-ary constructor VALUE.

  /// <summary>
  /// The status predicate for the 0-ary constructor VALUE.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isValue() {
    return variant == 1;
  }
  // IsX for the 0-ary constructor INTEGER.

  /// <summary>
  /// The status predicate for the 0-ary constructor INTEGER.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isInteger() {
    return variant == 2;
  }
  // IsX for the 0-ary constructor BOOLEAN.

  /// <summary>
  /// The status predicate for the 0-ary constructor BOOLEAN.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isBoolean() {
    return variant == 3;
  }
  // IsX for the 0-ary constructor DECIMAL.

  /// <summary>
  /// The status predicate for the 0-ary constructor DECIMAL.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isDecimal() {
    return variant == 4;
  }
  // IsX for the 0-ary constructor STRING.

  /// <summary>
  /// The status predicate for the 0-ary constructor STRING.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isString() {
    return variant == 5;
  }
  // IsX for the 0-ary constructor DATETIME.

  /// <summary>
  /// The status predicate for the 0-ary constructor DATETIME.
  ///
  /// Implementation use only.
  /// </summary>
  public virtual bool isDatetime() {
    return variant == 6;
  }

  /// <summary>
  /// The textual output for ... ExpressionCreatorReturnType.
  /// </summary>
  public override string ToString() {
    if (isEntity()) {
      return "entity";
    } else if (isValue()) {
      return "value";
    } else if (isInteger()) {
      return "integer";
    } else if (isBoolean()) {
      return "boolean";
    } else if (isDecimal()) {
      return "decimal";
    } else if (isString()) {
      return "string";
    } else if (isDatetime()) {
      return "datetime";
    } else {
      // Reached only for a variant outside 0 to 6.
      throw SchemaException.err();
    }
  }


  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public virtual bool eq(ExpressionCreatorReturnType obj) {
    if (obj == null) {
      return false;
    } else {
      // Compares the variant number, so the result does not depend on which instance is used.
      return (this.variant == obj.variant);
    }
  }

  public override bool Equals(object obj) {
    return (obj is ExpressionCreatorReturnType) && eq((ExpressionCreatorReturnType) obj);
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    // The multiply binds tighter than ^, so this is (v*(v-79)+1601) XOR TYPE_HASH; for ENTITY v=0
    // gives 1601, for VALUE v=1 gives 1*(-78)+1601 = 1523.
    return this.variant * (this.variant - 79) + 1601
      ^ ExpressionCreatorReturnType.TYPE_HASH;
  }
}
