/*
 * A three-way tagged union of primitive type hints. The java variant (tag 0) carries a
 * JavaTypeHint, while binary (1) and immRef (2) carry nothing and are shared static instances.
 * Only the java variant is built fresh, through createJava or mkJava, and the two-argument
 * constructor requires a non-null payload. Callers test the tag with the is* methods and read the
 * payload with asJava, which checks the tag first; match and matchUnpack walk the same three cases
 * in order.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using ocean.common;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrimitiveTypeHint : ImmObject {
  private const int TYPE_HASH = 81825480;
  private int hash;
  private static readonly PrimitiveTypeHint CONST_BINARY = new PrimitiveTypeHint(1);
  private static readonly PrimitiveTypeHint CONST_IMMREF = new PrimitiveTypeHint(2);
  private readonly int variant;
  /// <summary>
  /// The payload: set only for the java variant and null for the shared binary and immRef
  /// instances.
  /// </summary>
  private readonly object value;
  private PrimitiveTypeHint(int variant) {
    this.hash = 0;
    this.variant = variant;
    this.value = null;
  }
  private PrimitiveTypeHint(int variant, object value) {
    this.hash = 0;
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  public static PrimitiveTypeHint createJava(JavaTypeHint value) {
     return new PrimitiveTypeHint(0, (object)value);
  }

  public static PrimitiveTypeHint createBinary() {
     return CONST_BINARY;
  }

  public static PrimitiveTypeHint createImmRef() {
     return CONST_IMMREF;
  }

  /// <summary>
  /// Builds the JavaTypeHint first, so JavaTypeHint.create applies its null check on type before
  /// the wrapping.
  /// </summary>
  public static PrimitiveTypeHint mkJava(JavaSimpleTypeHint type, bool isBoxed) {
     return createJava(JavaTypeHint.create(type, isBoxed));
  }

  public virtual bool isJava() {
     return variant == 0;
  }

  /// <summary>
  /// Checks the tag before the cast, so the cast only sees the JavaTypeHint stored by createJava.
  /// </summary>
  public virtual JavaTypeHint asJava() {
    SchemaException.ensure(isJava());
     return (JavaTypeHint)value;
  }

  public virtual bool isBinary() {
     return variant == 1;
  }

  public virtual bool isImmRef() {
     return variant == 2;
  }

  public virtual void match() {
    if (isJava()) {
    }
    else if (isBinary()) {
    }
    else if (isImmRef()) {
    }
    else throw Err.errM(this);
  }

  /// <summary>
  /// Unlike match, also reads the java payload through asJava, which runs its tag check.
  /// </summary>
  public virtual void matchUnpack() {
    if (isJava()) {
       asJava();
    }
    else if (isBinary()) {
    }
    else if (isImmRef()) {
    }
    else throw Err.errM(this);
  }

  public override string ToString() {
    if (isJava()) {
       // Embeds the payload's text, e.g. java({type=int, isBoxed=false}).
       return "java(" + this.asJava() + ")";
    }
    else if (isBinary()) {
       return "binary";
    }
    else if (isImmRef()) {
       return "immRef";
    }
    else throw SchemaException.err();
  }

  public virtual bool eq(PrimitiveTypeHint obj) {
    // Tags must match and payloads are compared with Equals; for binary and immRef both payloads
    // are null and count as equal.
    return obj != null && ((object)this == (object)obj || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
  }

  public override bool Equals(object obj) {
     return obj is PrimitiveTypeHint && eq((PrimitiveTypeHint)obj);
  }

  public override int GetHashCode() {
    if (hash == 0) {
      // The tag term works as in JavaSimpleTypeHint. For binary, 1*(1-79)+1601 = 1523 is XORed
      // with TYPE_HASH because value is null; for java, 1601 is XORed with the payload's hash.
      int h = variant * (variant - 79) + 1601;
      {
        h ^= value != null ? (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode()) : TYPE_HASH;
      }
      // 0 marks an empty cache, so a computed 0 is stored as TYPE_HASH.
      hash = h != 0 ? h : TYPE_HASH;
    }
     return hash;
  }

}
}
