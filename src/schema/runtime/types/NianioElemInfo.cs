/*
 * Bundles a TypeInfo with a NianioTokenInfo as an immutable pair in which both parts are required.
 * create and both set methods check their argument with SchemaException.ensure before building a
 * new object. Equality delegates to each part's eq, and the hash mixes both parts' hashes into a
 * value cached after first use.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NianioElemInfo : ImmObject {
  private const int TYPE_HASH = 150962539;
  private int hash;
  private readonly TypeInfo nianioTypeInfo;
  private readonly NianioTokenInfo tokenInfo;
  /// <summary>
  /// Private, so callers must go through create or a set method, where the non-null checks run.
  /// </summary>
  private NianioElemInfo(TypeInfo nianioTypeInfo, NianioTokenInfo tokenInfo) {
    this.hash = 0;
    this.nianioTypeInfo = nianioTypeInfo;
    this.tokenInfo = tokenInfo;
  }

  public static NianioElemInfo create(TypeInfo nianioTypeInfo, NianioTokenInfo tokenInfo) {
    SchemaException.ensure(nianioTypeInfo != null);
    SchemaException.ensure(tokenInfo != null);
    return new NianioElemInfo(nianioTypeInfo, tokenInfo);
  }

  public virtual TypeInfo getNianioTypeInfo() {
     return nianioTypeInfo;
  }

  public virtual NianioTokenInfo getTokenInfo() {
     return tokenInfo;
  }

  /// <summary>
  /// Carries the token info over to the new object; the original keeps its type info.
  /// </summary>
  public virtual NianioElemInfo setNianioTypeInfo(TypeInfo nianioTypeInfo) {
    SchemaException.ensure(nianioTypeInfo != null);
     return new NianioElemInfo(nianioTypeInfo, tokenInfo);
  }

  public virtual NianioElemInfo setTokenInfo(NianioTokenInfo tokenInfo) {
    SchemaException.ensure(tokenInfo != null);
     return new NianioElemInfo(nianioTypeInfo, tokenInfo);
  }

  public override bool Equals(object obj) {
     return obj is NianioElemInfo && eq((NianioElemInfo)obj);
  }

  public virtual bool eq(NianioElemInfo obj) {
    // The same reference short-circuits to true; otherwise both parts must match, with the type
    // info compared first.
    return obj != null && ((object)this == (object)obj || eqNianioTypeInfo(this, obj) && eqTokenInfo(this, obj));
  }

  private static bool eqNianioTypeInfo(NianioElemInfo o1, NianioElemInfo o2) {
    TypeInfo a = o1.getNianioTypeInfo();
    TypeInfo b = o2.getNianioTypeInfo();
     return a == null ? b == null : b != null && a.eq(b);
  }

  private static bool eqTokenInfo(NianioElemInfo o1, NianioElemInfo o2) {
    NianioTokenInfo a = o1.getTokenInfo();
    NianioTokenInfo b = o2.getTokenInfo();
     return a == null ? b == null : b != null && a.eq(b);
  }

  /// <summary>
  /// Nests the parts' own ToString output, e.g. {nianioTypeInfo=..., tokenInfo={line=1, pos=5,
  /// text=x}}.
  /// </summary>
  public override string ToString() {
    StringBuffer b = new StringBuffer();
    b.append("{");
    b.append("nianioTypeInfo=");
    b.append((object)this.getNianioTypeInfo());
    b.append(", ");
    b.append("tokenInfo=");
    b.append((object)this.getTokenInfo());
    b.append("}");
    return b.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      // Adding a distinct constant to each field before the XOR keeps two fields with equal hashes
      // from cancelling each other to zero.
      h ^= nianioTypeInfo.GetHashCode() + -1190665018;
      h ^= tokenInfo.GetHashCode() + 904880887;
      // 0 marks the cache as empty, so a computed 0 is stored as TYPE_HASH.
      hash = h != 0 ? h : TYPE_HASH;
    }
     return hash;
  }

}
}
