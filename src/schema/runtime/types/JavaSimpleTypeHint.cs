/*
 * Represents one of five fixed simple value kinds (int, long, double, boolean, string) as an
 * immutable object tagged with an integer. Each create method returns a shared static instance
 * built through the private constructor, so only these five objects exist. The is* predicates test
 * the tag, and match, ToString, equality and hashing all go through it. match and ToString check
 * the predicates in the same fixed order.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class JavaSimpleTypeHint : ImmObject {
  private const int TYPE_HASH = 1254115221;
  /// <summary>
  /// Tags 0 to 4 make up the whole range; the final branches of ToString and match handle any tag
  /// outside it, which none of the five instances has.
  /// </summary>
  private static readonly JavaSimpleTypeHint CONST_INT = new JavaSimpleTypeHint(0);
  private static readonly JavaSimpleTypeHint CONST_LONG = new JavaSimpleTypeHint(1);
  private static readonly JavaSimpleTypeHint CONST_DOUBLE = new JavaSimpleTypeHint(2);
  private static readonly JavaSimpleTypeHint CONST_BOOLEAN = new JavaSimpleTypeHint(3);
  private static readonly JavaSimpleTypeHint CONST_STRING = new JavaSimpleTypeHint(4);
  private readonly int variant;
  private JavaSimpleTypeHint(int variant) { this.variant = variant; }
  /// <summary>
  /// Returns the shared instance rather than allocating, so reference comparison and eq agree for
  /// these values.
  /// </summary>
  public static JavaSimpleTypeHint createInt() {
     return CONST_INT;
  }

  public static JavaSimpleTypeHint createLong() {
     return CONST_LONG;
  }

  public static JavaSimpleTypeHint createDouble() {
     return CONST_DOUBLE;
  }

  public static JavaSimpleTypeHint createBoolean() {
     return CONST_BOOLEAN;
  }

  public static JavaSimpleTypeHint createString() {
     return CONST_STRING;
  }

  public virtual void match() {
    if (isInt()) {
    }
    else if (isLong()) {
    }
    else if (isDouble()) {
    }
    else if (isBoolean()) {
    }
    else if (isString()) {
    }
    else throw Err.errM(this);
  }

  public virtual bool isInt() {
     return variant == 0;
  }

  public virtual bool isLong() {
     return variant == 1;
  }

  public virtual bool isDouble() {
     return variant == 2;
  }

  public virtual bool isBoolean() {
     return variant == 3;
  }

  public virtual bool isString() {
     return variant == 4;
  }

  public override string ToString() {
    if (isInt()) {
       return "int";
    }
    else if (isLong()) {
       return "long";
    }
    else if (isDouble()) {
       return "double";
    }
    else if (isBoolean()) {
       return "boolean";
    }
    else if (isString()) {
       return "string";
    }
    else throw SchemaException.err();
  }

  /// <summary>
  /// Compares tags only; a null argument yields false.
  /// </summary>
  public virtual bool eq(JavaSimpleTypeHint obj) {
     return obj != null && variant == obj.variant;
  }

  public override bool Equals(object obj) {
     return obj is JavaSimpleTypeHint && eq((JavaSimpleTypeHint)obj);
  }

  /// <summary>
  /// Not cached, since the expression is cheap. Because + binds tighter than ^, the tag term is
  /// computed first: for long (1), 1*(1-79)+1601 = 1523, which is then XORed with TYPE_HASH.
  /// </summary>
  public override int GetHashCode() {
     return variant * (variant - 79) + 1601 ^ TYPE_HASH;
  }

}
}
