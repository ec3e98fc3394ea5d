/*
 * Represents one node of the tree built with ExpandedNodes: a non-null key, a containsThis flag
 * and a non-null ExpandedNodes that holds the node's children. The node is immutable, and its
 * validated setters return new instances. Equality goes field by field and descends into the
 * children through ExpandedNodes.eq, and the hash is computed lazily and cached.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap;
namespace genrap.ufscomp.types
{
public class ExpandedNodesElem : ImmObject
{
private static readonly System.Int32 TYPE_HASH = unchecked(-1677245177);
private System.Int32 hash;
private readonly System.String key;
/// <summary>
/// A flag kept for each node. It takes part in equality and hashing like the other fields.
/// </summary>
private readonly System.Boolean containsThis;
/// <summary>
/// The children of this node. create and setVal refuse null, so a node without children holds an
/// empty ExpandedNodes.
/// </summary>
private readonly ExpandedNodes val;
private ExpandedNodesElem(System.String key, System.Boolean containsThis, ExpandedNodes val) : base()
{
hash = 0;
this.key = key;
this.containsThis = containsThis;
this.val = val;
}
 public static ExpandedNodesElem create(System.String key, System.Boolean containsThis, ExpandedNodes val)
{
SchemaException.ensure(key != null);
SchemaException.ensure(true);
SchemaException.ensure(val != null);
return new ExpandedNodesElem(key, containsThis, val);
}
 public virtual System.String getKey() { return key; } public virtual System.Boolean getContainsThis() { return containsThis; } public virtual ExpandedNodes getVal() { return val; } public virtual ExpandedNodesElem setKey(System.String key)
{
SchemaException.ensure(key != null);
return new ExpandedNodesElem(key, containsThis, val);
}
 public virtual ExpandedNodesElem setContainsThis(System.Boolean containsThis)
{
SchemaException.ensure(true);
return new ExpandedNodesElem(key, containsThis, val);
}
 /// <summary>
 /// Replacing val gives a new node. A parent ExpandedNodes still holds the old node until the new
 /// one is put there.
 /// </summary>
 public virtual ExpandedNodesElem setVal(ExpandedNodes val)
{
SchemaException.ensure(val != null);
return new ExpandedNodesElem(key, containsThis, val);
}
 public override System.Boolean Equals(System.Object obj) { return (((obj is ExpandedNodesElem)) && this.eq((ExpandedNodesElem)obj)); } public virtual System.Boolean eq(ExpandedNodesElem obj)
{
if (obj == null) return false;
if (this == obj) return true;
return eqKey(this, obj) && eqContainsThis(this, obj) && eqVal(this, obj);
}
private static System.Boolean eqKey(ExpandedNodesElem o1, ExpandedNodesElem o2)
{
return (o1.getKey() == null) ? (o2.getKey() == null) : ((o2.getKey() != null) && o1.getKey().Equals(o2.getKey()));
}
private static System.Boolean eqContainsThis(ExpandedNodesElem o1, ExpandedNodesElem o2)
{
//comment: System.Boolean primitives types are compared using ==
System.Boolean o1Val = o1.getContainsThis();
System.Boolean o2Val = o2.getContainsThis();
return o1Val == o2Val;
}
private static System.Boolean eqVal(ExpandedNodesElem o1, ExpandedNodesElem o2)
{
// Children are compared level by level through ExpandedNodes.eq, all the way down to the leaves.
return (o1.getVal() == null) ? (o2.getVal() == null) : ((o2.getVal() != null) && o1.getVal().eq(o2.getVal()));
}
 public override System.String ToString()
{
System.Text.StringBuilder buf = new System.Text.StringBuilder();
buf.Append("{");
buf.Append("key=");
buf.Append(getKey());
buf.Append(", ");
buf.Append("containsThis=");
// val prints through its own ToString, so the children appear nested inside brackets within these
// braces.
buf.Append(getContainsThis() ? "true" : "false");
buf.Append(", ");
buf.Append("val=");
buf.Append(getVal());
buf.Append("}");
return buf.ToString();
}
 public override System.Int32 GetHashCode()
{
if (hash == 0)
{
System.Int32 h = TYPE_HASH;
h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(key) + unchecked(1227380495));
// The two constants differ, so nodes that differ only in containsThis still get different hashes.
h = h ^ (!(containsThis) ? unchecked(574284114) : unchecked(-574284115));
h = h ^ (val.GetHashCode() + unchecked(1227390929));
// A zero result becomes TYPE_HASH, so 0 still marks the hash as not yet computed.
hash = h != 0 ? h : TYPE_HASH;
}
return hash;
}
}
}
