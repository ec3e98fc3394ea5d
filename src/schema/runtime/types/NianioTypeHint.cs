/*
 * Describes a type hint made of a required state element and an optional extCmds element, both
 * NianioElemInfo values. create and setState reject a null state, while create and setExtCmds
 * accept null for extCmds, so callers of tryGetExtCmds must handle null. The set methods return
 * new copies, equality treats two absent extCmds as equal, and the hash is cached after first use.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
namespace schema.runtime.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NianioTypeHint : ImmObject {
  private const int TYPE_HASH = -516542097;
  private int hash;
  private readonly NianioElemInfo state;
  private readonly NianioElemInfo extCmds;
  private NianioTypeHint(NianioElemInfo state, NianioElemInfo extCmds) {
    this.hash = 0;
    this.state = state;
    this.extCmds = extCmds;
  }

  /// <summary>
  /// extCmdsOrNull is stored exactly as given, without any check.
  /// </summary>
  public static NianioTypeHint create(NianioElemInfo state, NianioElemInfo extCmdsOrNull) {
    SchemaException.ensure(state != null);
    return new NianioTypeHint(state, extCmdsOrNull);
  }

  public virtual NianioElemInfo getState() {
     return state;
  }

  public virtual NianioElemInfo tryGetExtCmds() {
     return extCmds;
  }

  public virtual NianioTypeHint setState(NianioElemInfo state) {
    SchemaException.ensure(state != null);
     return new NianioTypeHint(state, extCmds);
  }

  /// <summary>
  /// Passing null produces a copy without extCmds.
  /// </summary>
  public virtual NianioTypeHint setExtCmds(NianioElemInfo extCmdsOrNull) {
     return new NianioTypeHint(state, extCmdsOrNull);
  }

  public override bool Equals(object obj) {
     return obj is NianioTypeHint && eq((NianioTypeHint)obj);
  }

  public virtual bool eq(NianioTypeHint obj) {
    return obj != null && ((object)this == (object)obj || eqState(this, obj) && eqExtCmds(this, obj));
  }

  private static bool eqState(NianioTypeHint o1, NianioTypeHint o2) {
    NianioElemInfo a = o1.getState();
    NianioElemInfo b = o2.getState();
     return a == null ? b == null : b != null && a.eq(b);
  }

  private static bool eqExtCmds(NianioTypeHint o1, NianioTypeHint o2) {
    NianioElemInfo a = o1.tryGetExtCmds();
    NianioElemInfo b = o2.tryGetExtCmds();
     // Two nulls count as equal; null compared with a value counts as unequal.
     return a == null ? b == null : b != null && a.eq(b);
  }

  public override string ToString() {
    StringBuffer b = new StringBuffer();
    b.append("{");
    b.append("state=");
    b.append((object)this.getState());
    b.append(", ");
    b.append("extCmds=");
    // An absent extCmds prints as null, e.g. {state={...}, extCmds=null}.
    b.append((object)this.tryGetExtCmds());
    b.append("}");
    return b.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h ^= state.GetHashCode() + -1595535039;
      {
        // An absent extCmds contributes only the constant, so the null case changes the hash in a
        // fixed way without dereferencing anything.
        h ^= extCmds != null ? extCmds.GetHashCode() + 584617194 : 584617194;
      }
      hash = h != 0 ? h : TYPE_HASH;
    }
     return hash;
  }

}
}
