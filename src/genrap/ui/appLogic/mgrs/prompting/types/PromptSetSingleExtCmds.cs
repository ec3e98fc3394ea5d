/*
 * Holds an immutable ordered list of PromptSetSingleExtCmd values on top of an ObjectArray. Every
 * changing method (add, put, insert, remove, move, concat) builds a new instance around the array
 * that the matching ObjectArray call returns, and never reassigns this instance's field. Equality
 * and hashing defer to the wrapped array. The nested AccST collects commands one post at a time,
 * starting from EMPTY, and hands back the finished list once through getResult.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using java.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetSingleExtCmds : ImmObject
{
/// <summary>
/// The shared empty value.
/// </summary>
public static readonly PromptSetSingleExtCmds EMPTY = new PromptSetSingleExtCmds();
private readonly ObjectArray arr;

/// <summary>
/// Private, so callers start from EMPTY or the public constructor and grow the list only through
/// the methods below.
/// </summary>
private PromptSetSingleExtCmds(ObjectArray arr)
{ 
this.arr = arr;
}

public PromptSetSingleExtCmds(): this(ObjectArray.ZERO)
{}

public virtual  bool eq(PromptSetSingleExtCmds obj)
{ 
return arr.Equals(obj.arr);
}

public override  bool Equals(Object obj)
{ 
return obj is PromptSetSingleExtCmds && this.eq((PromptSetSingleExtCmds)obj);
}

public virtual  int size()
{ 
return arr.size();
}

/// <summary>
/// Rejects a null element through SchemaException.ensure; put and insert apply the same check
/// before touching the array.
/// </summary>
public virtual  PromptSetSingleExtCmds add(PromptSetSingleExtCmd elem)
{ 
SchemaException.ensure(elem != null);
return new PromptSetSingleExtCmds(arr.add(elem));
}

public virtual  PromptSetSingleExtCmds put(int i, PromptSetSingleExtCmd elem)
{ 
SchemaException.ensure(elem != null);
return new PromptSetSingleExtCmds(arr.put(i, elem));
}

public virtual  PromptSetSingleExtCmds insert(int pos, PromptSetSingleExtCmd elem)
{ 
SchemaException.ensure(elem != null);
return new PromptSetSingleExtCmds(arr.insert(pos, elem));
}

public virtual  PromptSetSingleExtCmds remove(int index)
{ 
return new PromptSetSingleExtCmds(arr.remove(index));
}

public virtual  PromptSetSingleExtCmds move(int oldpos, int newpos)
{ 
return new PromptSetSingleExtCmds(arr.move(oldpos, newpos));
}

/// <summary>
/// Folds obj onto this by repeated add, so obj's items follow this list's items in their original
/// order; with an empty obj the loop never runs and this same instance is returned.
/// </summary>
public virtual  PromptSetSingleExtCmds concat(PromptSetSingleExtCmds obj)
{ 
PromptSetSingleExtCmds o = this;
for (int i = 0; i < obj.size(); i++)
{
o = o.add(obj.get(i));
}
return o;
}

public virtual  PromptSetSingleExtCmd get(int ix)
{ 
return (PromptSetSingleExtCmd)(Object)(arr.get(ix));
}

public virtual  int find(PromptSetSingleExtCmd elem)
{
return arr.find(elem);
}

public override  String ToString()
{
StringBuffer sb = new StringBuffer();
sb.append("[");
for (int i = 0; i < this.size(); i++)
{
sb.append(this.get(i));
// The separator goes only between items, so two items print as "[a, b]" and an empty list prints
// as "[]".
if (i < this.size() - 1)
{
sb.append(", ");
}
}
sb.append("]");
return sb.ToString();
}

public override  int GetHashCode()
{ 
return arr.GetHashCode();
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual  Object MemberwiseClone()
{ 
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

/// <summary>
/// Accumulator that builds a PromptSetSingleExtCmds from successive post calls.
/// </summary>
[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetSingleExtCmds+AccIntfFunc;")]
[JavaFlags(41)]
public class AccST : PromptSetSingleExtCmds.AccIntfFunc
{
/// <summary>
/// Holds the list built so far; null once getResult has handed it out.
/// </summary>
private PromptSetSingleExtCmds resOrNull;

public virtual  PromptSetSingleExtCmds getResult()
{ 
PromptSetSingleExtCmds res = resOrNull;
     
// Clearing the field makes the accumulator single-use: any later post or getResult trips
// Err.ensure on the null.
resOrNull = null;
ocean.common.Err.ensure(res != null);
return res;
}

public virtual  void post(PromptSetSingleExtCmd cmd)
{ 
PromptSetSingleExtCmds res = resOrNull;
     
ocean.common.Err.ensure(res != null);
// add returns a new list, so the field is replaced with the new list rather than the old one being
// changed.
res = res.add(cmd);
resOrNull = res;
}

public AccST()
{
resOrNull = PromptSetSingleExtCmds.EMPTY;
}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual  Object MemberwiseClone()
{ 
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

[JavaFlags(4227073)]
public override  String ToString()
{ 
return ObjectImpl.jloToString(this);
}
}

[JavaInterface]
[JavaFlags(1545)]
public interface AccIntfFunc
{
void post(PromptSetSingleExtCmd cmd);
}
}
}
