/*
 * Holds a named schema, made of its name, a TypeDefMap of type definitions and a HintArray of
 * hints, as an immutable value. create and each set method check that their argument is non-null.
 * The set methods return a new Schema with one field swapped, so these methods never change an
 * existing Schema. Equality compares name, then type definitions, then hints, and the hash
 * combining all three is computed once and cached.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public partial class Schema : ImmObject {
  private const int TYPE_HASH = -1824120383;
  /// <summary>
  /// Hash filled on first use; 0 means not yet computed, and each copy made by a set method starts
  /// again at 0.
  /// </summary>
  private int hash;
  private readonly string name;
  private readonly TypeDefMap typeDefs;
  private readonly HintArray hints;
  /// <summary>
  /// Performs no checks, so the null checks in create and the set methods are what keep every field
  /// non-null.
  /// </summary>
  private Schema(string name, TypeDefMap typeDefs, HintArray hints) {
    this.hash = 0;
    this.name = name;
    this.typeDefs = typeDefs;
    this.hints = hints;
  }

  public static Schema create(string name, TypeDefMap typeDefs, HintArray hints) {
    SchemaException.ensure(name != null);
    SchemaException.ensure(typeDefs != null);
    SchemaException.ensure(hints != null);
    return new Schema(name, typeDefs, hints);
  }

  public virtual string getName() {
     return name;
  }

  public virtual TypeDefMap getTypeDefs() {
     return typeDefs;
  }

  public virtual HintArray getHints() {
     return hints;
  }

  public virtual Schema setName(string name) {
    SchemaException.ensure(name != null);
     return new Schema(name, typeDefs, hints);
  }

  public virtual Schema setTypeDefs(TypeDefMap typeDefs) {
    SchemaException.ensure(typeDefs != null);
     return new Schema(name, typeDefs, hints);
  }

  /// <summary>
  /// Replaces only the hints; the name and type definitions are passed on as the same references.
  /// </summary>
  public virtual Schema setHints(HintArray hints) {
    SchemaException.ensure(hints != null);
     return new Schema(name, typeDefs, hints);
  }

  public override bool Equals(object obj) {
     return obj is Schema && eq((Schema)obj);
  }

  public virtual bool eq(Schema obj) {
    // A differing name ends the comparison before typeDefs and hints are compared.
    return obj != null && ((object)this == (object)obj || eqName(this, obj) && eqTypeDefs(this, obj) && eqHints(this, obj));
  }

  private static bool eqName(Schema o1, Schema o2) {
    string a = o1.getName();
    string b = o2.getName();
     // String == compares contents, not references.
     return a == null ? b == null : b != null && a == b;
  }

  private static bool eqTypeDefs(Schema o1, Schema o2) {
    TypeDefMap a = o1.getTypeDefs();
    TypeDefMap b = o2.getTypeDefs();
     return a == null ? b == null : b != null && a.eq(b);
  }

  private static bool eqHints(Schema o1, Schema o2) {
    HintArray a = o1.getHints();
    HintArray b = o2.getHints();
     return a == null ? b == null : b != null && a.eq(b);
  }

  /// <summary>
  /// Output has the form {Name=..., TypeDefs=..., Hints=...}, with capitalised labels unlike the
  /// other types here.
  /// </summary>
  public override string ToString() {
    StringBuffer b = new StringBuffer();
    b.append("{");
    b.append("Name=");
    b.append(this.getName());
    b.append(", ");
    b.append("TypeDefs=");
    b.append((object)this.getTypeDefs());
    b.append(", ");
    b.append("Hints=");
    b.append((object)this.getHints());
    b.append("}");
    return b.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      // name is hashed with StringImpl.hashCode, while typeDefs and hints use their own
      // GetHashCode; each is offset by a distinct constant before the XOR.
      h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
      h ^= typeDefs.GetHashCode() + 2118781112;
      h ^= hints.GetHashCode() + -1606008964;
      // A computed 0 would read as an empty cache, so it is stored as TYPE_HASH.
      hash = h != 0 ? h : TYPE_HASH;
    }
     return hash;
  }

}
}
