/*
 * Holds an immutable triple: a TreeNodesPtr, a TreeViewNodes and an editable flag. create and the
 * setters check through SchemaException.ensure that the two references are non-null. Each setter
 * returns a new instance with one field replaced. eq compares all three fields, ToString prints
 * them in braces, and the hash mixes all three and is cached on first call.
 */
#pragma warning disable 109

using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Text;

namespace genrap.ufscomp.types {


/// schema type genrap.ufscomp.types.MultiSelTreeView
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MultiSelTreeView : ImmObject
{
  /// <summary>
  /// Seed of the hash, also used as the fallback when the mix comes out zero.
  /// </summary>
  const int TYPE_HASH = -110292220;
  /// <summary>
  /// Cached hash; zero means not yet computed.
  /// </summary>
  int hash;

  readonly TreeNodesPtr nodesPtr;

  readonly TreeViewNodes nodes;

  readonly bool isTreeEditable;

  /// <summary>
  /// Private, so every instance passes through create or a setter.
  /// </summary>
  private MultiSelTreeView(TreeNodesPtr nodesPtr, TreeViewNodes nodes, bool isTreeEditable)
  {
    hash = 0;
    this.nodesPtr = nodesPtr;
    this.nodes = nodes;
    this.isTreeEditable = isTreeEditable;
  }

  public static MultiSelTreeView create(TreeNodesPtr nodesPtr, TreeViewNodes nodes, bool isTreeEditable)
  {
    SchemaException.ensure(nodesPtr != null);
    SchemaException.ensure(nodes != null);
    SchemaException.ensure(true);
    return new MultiSelTreeView(nodesPtr, nodes, isTreeEditable);
  }

  public virtual TreeNodesPtr getNodesPtr()
  {
    return nodesPtr;
  }

  public virtual TreeViewNodes getNodes()
  {
    return nodes;
  }

  public virtual bool getIsTreeEditable()
  {
    return isTreeEditable;
  }

  /// <summary>
  /// Returns a new view that shares nodes and the flag with the receiver.
  /// </summary>
  public virtual MultiSelTreeView setNodesPtr(TreeNodesPtr nodesPtr)
  {
    SchemaException.ensure(nodesPtr != null);
    return new MultiSelTreeView(nodesPtr, nodes, isTreeEditable);
  }

  public virtual MultiSelTreeView setNodes(TreeViewNodes nodes)
  {
    SchemaException.ensure(nodes != null);
    return new MultiSelTreeView(nodesPtr, nodes, isTreeEditable);
  }

  public virtual MultiSelTreeView setIsTreeEditable(bool isTreeEditable)
  {
    SchemaException.ensure(true);
    return new MultiSelTreeView(nodesPtr, nodes, isTreeEditable);
  }

  public override bool Equals(object obj)
  {
    return obj is MultiSelTreeView && eq((MultiSelTreeView)obj);
  }

  public virtual bool eq(MultiSelTreeView obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;
    // Compares fields in order and stops at the first mismatch: the pointer, then the nodes, then
    // the flag.
    return eqNodesPtr(this, obj) && eqNodes(this, obj) && eqIsTreeEditable(this, obj);
  }

  private static bool eqNodesPtr(MultiSelTreeView o1, MultiSelTreeView o2)
  {
    TreeNodesPtr v1 = o1.getNodesPtr();
    TreeNodesPtr v2 = o2.getNodesPtr();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  private static bool eqNodes(MultiSelTreeView o1, MultiSelTreeView o2)
  {
    TreeViewNodes v1 = o1.getNodes();
    TreeViewNodes v2 = o2.getNodes();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  private static bool eqIsTreeEditable(MultiSelTreeView o1, MultiSelTreeView o2)
  {
    bool v1 = o1.getIsTreeEditable();
    bool v2 = o2.getIsTreeEditable();
    return v1 == v2;
  }

  public override string ToString()
  {
    StringBuilder _result = new StringBuilder();
    _result.Append("{");
    _result.Append("nodesPtr=");
    _result.Append(getNodesPtr());
    _result.Append(", ");
    _result.Append("nodes=");
    _result.Append(getNodes());
    _result.Append(", ");
    _result.Append("isTreeEditable=");
    // The flag prints as true or false, giving for example {nodesPtr=..., nodes=...,
    // isTreeEditable=true}.
    _result.Append(getIsTreeEditable() ? "true" : "false");
    _result.Append("}");
    return _result.ToString();
  }

  /// <summary>
  /// XORs TYPE_HASH with each reference's hash plus a fixed offset, then with one of two constants
  /// chosen by the flag, and caches the result. A zero result becomes TYPE_HASH.
  /// </summary>
  public override int GetHashCode()
  {
    if (hash == 0) {
      hash = TYPE_HASH;
      hash ^= nodesPtr.GetHashCode() + -375417907;
      hash ^= nodes.GetHashCode() + -1600299167;
      hash ^= (!isTreeEditable) ? -2086941629 : 2086941628;
      hash = hash != 0 ? hash : TYPE_HASH;
    }

    return hash;
  }

  /// <summary>
  /// Returns the base shallow copy after calling ObjectImpl.clone(this); the copy keeps the cached
  /// hash.
  /// </summary>
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual new object MemberwiseClone()
  {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
} // genrap.ufscomp.types
