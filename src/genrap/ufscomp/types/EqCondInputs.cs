/*
 * Holds an immutable pair of non-null strings, left and right, with value-based equality and a
 * lazily cached hash. Instances come only from create or the setters. Each of these checks its
 * argument and builds a new object rather than changing this one, so the cached hash never goes
 * stale.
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
public class EqCondInputs : ImmObject
{
private static readonly System.Int32 TYPE_HASH = unchecked(-734121577);
/// <summary>
/// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0.
/// </summary>
private System.Int32 hash;
private readonly System.String left;
private readonly System.String right;
private EqCondInputs(System.String left, System.String right) : base()
{
hash = 0;
this.left = left;
this.right = right;
}
 public static EqCondInputs create(System.String left, System.String right)
{
SchemaException.ensure(left != null);
SchemaException.ensure(right != null);
return new EqCondInputs(left, right);
}
 /// <summary>
 /// The setters return a new instance with one field replaced and leave the receiver unchanged.
 /// </summary>
 public virtual System.String getLeft() { return left; } public virtual System.String getRight() { return right; } public virtual EqCondInputs setLeft(System.String left)
{
SchemaException.ensure(left != null);
return new EqCondInputs(left, right);
}
 public virtual EqCondInputs setRight(System.String right)
{
SchemaException.ensure(right != null);
return new EqCondInputs(left, right);
}
 /// <summary>
 /// Equals accepts only EqCondInputs and passes the work to eq, which compares both strings by
 /// their ordinal value.
 /// </summary>
 public override System.Boolean Equals(System.Object obj) { return (((obj is EqCondInputs)) && this.eq((EqCondInputs)obj)); } public virtual System.Boolean eq(EqCondInputs obj)
{
if (obj == null) return false;
if (this == obj) return true;
return eqLeft(this, obj) && eqRight(this, obj);
}
private static System.Boolean eqLeft(EqCondInputs o1, EqCondInputs o2)
{
return (o1.getLeft() == null) ? (o2.getLeft() == null) : ((o2.getLeft() != null) && o1.getLeft().Equals(o2.getLeft()));
}
private static System.Boolean eqRight(EqCondInputs o1, EqCondInputs o2)
{
return (o1.getRight() == null) ? (o2.getRight() == null) : ((o2.getRight() != null) && o1.getRight().Equals(o2.getRight()));
}
 public override System.String ToString()
{
System.Text.StringBuilder buf = new System.Text.StringBuilder();
buf.Append("{");
buf.Append("left=");
buf.Append(getLeft());
buf.Append(", ");
buf.Append("right=");
buf.Append(getRight());
buf.Append("}");
return buf.ToString();
}
 public override System.Int32 GetHashCode()
{
if (hash == 0)
{
System.Int32 h = TYPE_HASH;
h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(left) + unchecked(-605881001));
h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(right) + unchecked(-1596780852));
// If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache test above does not
// recompute on every call.
hash = h != 0 ? h : TYPE_HASH;
}
return hash;
}
}
}
