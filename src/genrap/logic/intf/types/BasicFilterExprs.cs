/*
 * Provides an immutable list of BasicFilterExpr elements on top of an ObjectArray. Every change
 * (add, put, insert, remove, move and concat) wraps the array returned by the matching ObjectArray
 * call in a new BasicFilterExprs and leaves this one unchanged. The checks in add, put and insert
 * refuse null elements. Equality and hashing pass to the underlying array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.@internal;
using java.lang;
namespace genrap.logic.intf.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BasicFilterExprs : schema.runtime.datatypes.ImmObject
{
private BasicFilterExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
{
this.arr = arr;
}

/// <summary>
/// Starts from ObjectArray.ZERO. The shared EMPTY instance at the bottom is built with this
/// constructor.
/// </summary>
public BasicFilterExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}

public virtual bool eq(BasicFilterExprs obj)
{
return this.arr.Equals((object)obj.arr);
}

public override bool Equals(object obj)
{
return (obj is genrap.logic.intf.types.BasicFilterExprs) && this.eq((genrap.logic.intf.types.BasicFilterExprs)obj);
}

public virtual int size()
{
return this.arr.size();
}

public virtual BasicFilterExprs add(genrap.logic.intf.types.BasicFilterExpr elem)
{
schema.runtime.err.SchemaException.ensure(elem != null);
return new genrap.logic.intf.types.BasicFilterExprs(this.arr.add((object)elem));
}

public virtual BasicFilterExprs put(int i, genrap.logic.intf.types.BasicFilterExpr elem)
{
schema.runtime.err.SchemaException.ensure(elem != null);
return new genrap.logic.intf.types.BasicFilterExprs(this.arr.put(i, (object)elem));
}

public virtual BasicFilterExprs insert(int pos, genrap.logic.intf.types.BasicFilterExpr elem)
{
schema.runtime.err.SchemaException.ensure(elem != null);
return new genrap.logic.intf.types.BasicFilterExprs(this.arr.insert(pos, (object)elem));
}

public virtual BasicFilterExprs remove(int index)
{
return new genrap.logic.intf.types.BasicFilterExprs(this.arr.remove(index));
}

public virtual BasicFilterExprs move(int oldpos, int newpos)
{
return new genrap.logic.intf.types.BasicFilterExprs(this.arr.move(oldpos, newpos));
}

/// <summary>
/// Appends the elements of obj one at a time, so each step allocates a new wrapper. For example,
/// [a] concat [b, c] goes through [a, b] and then gives [a, b, c]. Each element also passes the
/// null check in add.
/// </summary>
public virtual BasicFilterExprs concat(genrap.logic.intf.types.BasicFilterExprs obj)
{
BasicFilterExprs t = this;
for (int i = 0; i < obj.size(); i++)
{
t = t.add(obj.get(i));
}
return t;
}

public virtual BasicFilterExpr get(int ix)
{
// The array holds plain objects, so the element is cast back. Elements enter only through add, put
// and insert, and all three take a BasicFilterExpr.
genrap.logic.intf.types.BasicFilterExpr @__ret = (genrap.logic.intf.types.BasicFilterExpr)this.arr.get(ix);
return @__ret;
}

public virtual int find(genrap.logic.intf.types.BasicFilterExpr elem)
{
return this.arr.find((object)elem);
}

public override string ToString()
{
StringBuffer @__ret = new StringBuffer();
@__ret.append((string)"[");
// Writes a separator after each element except the last. Two elements print as [x, y] and an empty
// list prints as [].
for (int i = 0; i < this.size(); i++)
{
@__ret.append((object)this.get(i));
if (i < this.size() - 1)
{
@__ret.append((string)", ");
}
}
@__ret.append((string)"]");
return @__ret.ToString();
}

public override int GetHashCode()
{
return this.arr.GetHashCode();
}

private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual object MemberwiseClone()
{
ObjectImpl.clone((object) this);
return base.MemberwiseClone();
}
public static readonly genrap.logic.intf.types.BasicFilterExprs EMPTY = new genrap.logic.intf.types.BasicFilterExprs();
}
}
