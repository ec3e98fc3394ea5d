/*
 * Wraps an ObjectArray as an immutable, ordered list of EqCondsUFName values. Each editing method
 * first checks its element, where it takes one. It then applies the matching ObjectArray operation
 * and wraps the result in a new list, leaving the receiver as it was. Equality and hashing are
 * handed to the underlying array.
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
public class EqCondsUFNames : ImmObject
{
/// <summary>
/// Shared empty list. The public constructor builds an equivalent list over ObjectArray.ZERO.
/// </summary>
public static readonly EqCondsUFNames EMPTY = new EqCondsUFNames(ObjectArray.ZERO);
private readonly ObjectArray arr;
private EqCondsUFNames(ObjectArray arr) : base()
{
this.arr = arr;
}
 public EqCondsUFNames() : this(ObjectArray.ZERO) { }
 public virtual System.Boolean eq(EqCondsUFNames obj)
{
return this.arr.Equals(obj.arr);
}
 public override System.Boolean Equals(System.Object obj) { return (((obj is EqCondsUFNames)) && this.eq((EqCondsUFNames)obj)); } public virtual System.Int32 size() { return arr.size(); } public virtual EqCondsUFNames add(EqCondsUFName elem)
{
SchemaException.ensure(elem != null);
return new EqCondsUFNames(arr.add((System.Object)elem));
}
 public virtual EqCondsUFNames put(System.Int32 i, EqCondsUFName elem)
{
SchemaException.ensure(elem != null);
return new EqCondsUFNames(arr.put(i, (System.Object)elem));
}
 public virtual EqCondsUFNames insert(System.Int32 pos, EqCondsUFName elem)
{
SchemaException.ensure(elem != null);
return new EqCondsUFNames(arr.insert(pos, (System.Object)elem));
}
 public virtual EqCondsUFNames remove(System.Int32 index) { return new EqCondsUFNames(arr.remove(index)); } public virtual EqCondsUFNames move(System.Int32 oldpos, System.Int32 newpos) { return new EqCondsUFNames(arr.move(oldpos, newpos)); } public virtual EqCondsUFNames concat(EqCondsUFNames obj)
{
// Appends obj's elements in order, one add per element. For example, concatenating [a] with [b, c]
// gives [a, b, c], and an empty obj returns this itself.
EqCondsUFNames result = this;
for (System.Int32 i =0;
i < obj.size();
i++)
result = result.add(obj.get(i));
return result;
}
 public virtual EqCondsUFName get(System.Int32 ix)
{
return (EqCondsUFName)arr.get(ix);
}
 public virtual System.Int32 find(EqCondsUFName elem) { return arr.find((System.Object)elem); } public override System.String ToString()
{
System.Text.StringBuilder buf = new System.Text.StringBuilder();
buf.Append("[");
for (System.Int32 i =0;
i < size();
i++)
{
buf.Append(get(i));
if (i < size() - 1) buf.Append(", ");
}
buf.Append("]");
return buf.ToString();
}
 public override System.Int32 GetHashCode() { return arr.GetHashCode(); }
}
}
