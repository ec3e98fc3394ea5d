/*
 * Wraps a single TreeNodesPtr as an immutable value. create and setNodes check through
 * SchemaException.ensure that it is non-null, and setNodes returns a fresh instance rather than
 * changing the receiver. Equality defers to TreeNodesPtr.eq, ToString prints {nodes=...}, and the
 * hash is mixed from TYPE_HASH and cached on first call.
 */
#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Text;

namespace genrap.ufscomp.types {


/// schema type genrap.ufscomp.types.MultiSelection
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MultiSelection : ImmObject
{
  /// <summary>
  /// Seed of the hash, also used as the fallback when the mix comes out zero.
  /// </summary>
  const int TYPE_HASH = -344696717;
  /// <summary>
  /// Cached hash; zero means not yet computed.
  /// </summary>
  int hash;

  readonly TreeNodesPtr nodes;

  private MultiSelection(TreeNodesPtr nodes)
  {
    hash = 0;
    this.nodes = nodes;
  }

  public static MultiSelection create(TreeNodesPtr nodes)
  {
    SchemaException.ensure(nodes != null);
    return new MultiSelection(nodes);
  }

  public virtual TreeNodesPtr getNodes()
  {
    return nodes;
  }

  /// <summary>
  /// Builds a new instance from the argument alone, because nodes is the only field.
  /// </summary>
  public virtual MultiSelection setNodes(TreeNodesPtr nodes)
  {
    SchemaException.ensure(nodes != null);
    return new MultiSelection(nodes);
  }

  public override bool Equals(object obj)
  {
    return obj is MultiSelection && eq((MultiSelection)obj);
  }

  public virtual bool eq(MultiSelection obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;
    return eqNodes(this, obj);
  }

  private static bool eqNodes(MultiSelection o1, MultiSelection o2)
  {
    TreeNodesPtr v1 = o1.getNodes();
    TreeNodesPtr v2 = o2.getNodes();
    // Two nulls are equal and a single null is not; otherwise TreeNodesPtr.eq decides.
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  public override string ToString()
  {
    StringBuilder _result = new StringBuilder();
    _result.Append("{");
    _result.Append("nodes=");
    _result.Append(getNodes());
    _result.Append("}");
    return _result.ToString();
  }

  public override int GetHashCode()
  {
    // Zero is the not-computed marker, so a zero mix is replaced with TYPE_HASH.
    if (hash == 0) {
      hash = TYPE_HASH;
      hash ^= nodes.GetHashCode() + -1600299167;
      hash = hash != 0 ? hash : TYPE_HASH;
    }

    return hash;
  }

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual new object MemberwiseClone()
  {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
} // genrap.ufscomp.types
