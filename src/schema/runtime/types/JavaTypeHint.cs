/*
 * Pairs a simple type with a flag saying whether it is boxed, as an immutable value. Instances
 * come from create, which requires a non-null type. The set methods never modify the receiver;
 * they return a new copy with one field replaced and an empty hash cache. Equality compares both
 * fields, and the hash is computed on first use and then reused.
 */
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class JavaTypeHint : ImmObject {
  private const int TYPE_HASH = 1196348739;
  /// <summary>
  /// Cached hash; 0 means not yet computed.
  /// </summary>
  private int hash;
  private readonly JavaSimpleTypeHint type;
  private readonly bool isBoxed;
  private JavaTypeHint(JavaSimpleTypeHint type, bool isBoxed) {
    this.hash = 0;
    this.type = type;
    this.isBoxed = isBoxed;
  }

  public static JavaTypeHint create(JavaSimpleTypeHint type, bool isBoxed) {
    SchemaException.ensure(type != null);
    SchemaException.ensure(true);
    return new JavaTypeHint(type, isBoxed);
  }

  public virtual JavaSimpleTypeHint getType() {
     return type;
  }

  public virtual bool getIsBoxed() {
     return isBoxed;
  }

  /// <summary>
  /// Builds a new object; the receiver keeps its old type.
  /// </summary>
  public virtual JavaTypeHint setType(JavaSimpleTypeHint type) {
    SchemaException.ensure(type != null);
     return new JavaTypeHint(type, isBoxed);
  }

  public virtual JavaTypeHint setIsBoxed(bool isBoxed) {
    SchemaException.ensure(true);
     return new JavaTypeHint(type, isBoxed);
  }

  public override bool Equals(object obj) {
     return obj is JavaTypeHint && eq((JavaTypeHint)obj);
  }

  public virtual bool eq(JavaTypeHint obj) {
    return obj != null && ((object)this == (object)obj || eqType(this, obj) && eqIsBoxed(this, obj));
  }

  private static bool eqType(JavaTypeHint o1, JavaTypeHint o2) {
    JavaSimpleTypeHint a = o1.getType();
    JavaSimpleTypeHint b = o2.getType();
     return a == null ? b == null : b != null && a.eq(b);
  }

  private static bool eqIsBoxed(JavaTypeHint o1, JavaTypeHint o2) {
    bool a = o1.getIsBoxed();
    bool b = o2.getIsBoxed();
     return a == b;
  }

  /// <summary>
  /// Produces text such as {type=long, isBoxed=true}, using the simple type's own ToString.
  /// </summary>
  public override string ToString() {
    StringBuffer b = new StringBuffer();
    b.append("{");
    b.append("type=");
    b.append((object)this.getType());
    b.append(", ");
    b.append("isBoxed=");
    b.append(this.getIsBoxed());
    b.append("}");
    return b.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h ^= type.GetHashCode() + -605623158;
      // The flag picks one of two constants, so hints that differ only in boxing hash differently.
      h ^= !isBoxed ? 348335791 : -348335792;
      // A result of 0 would look like an empty cache and be recomputed on every call, so it is
      // stored as TYPE_HASH instead.
      hash = h != 0 ? h : TYPE_HASH;
    }
     return hash;
  }

}
}
