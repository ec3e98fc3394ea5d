/*
 * Wraps an ObjectArray as a list of UFSchemaElem values. Each editing call returns a new
 * UFSchemaElems around the array the ObjectArray operation returns, while this wrapper's readonly
 * field keeps its old array. The element-taking edits (add, put, insert) pass a null check to
 * SchemaException.ensure. eq, Equals and GetHashCode all defer to the wrapped array. EMPTY begins
 * from ObjectArray.ZERO.
 */
using System;

namespace genrap.ufn.intf.types
{
public class UFSchemaElems : schema.runtime.datatypes.ImmObject
{
public static readonly genrap.ufn.intf.types.UFSchemaElems EMPTY = new genrap.ufn.intf.types.UFSchemaElems();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

private UFSchemaElems(schema.runtime.@internal.datatypes.ObjectArray arr)
{
  this.arr = arr;
}

public UFSchemaElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}

/// <summary>
/// obj is dereferenced without a null test; Equals guards this with its type check, but a direct
/// eq(null) call throws NullReferenceException.
/// </summary>
public virtual bool eq(genrap.ufn.intf.types.UFSchemaElems obj)
{
  return arr.Equals((System.Object)obj.arr);
}

public override bool Equals(System.Object obj)
{
  return obj is genrap.ufn.intf.types.UFSchemaElems && eq((genrap.ufn.intf.types.UFSchemaElems)obj);
}

public virtual int size()
{
  return arr.size();
}

public virtual genrap.ufn.intf.types.UFSchemaElems add(genrap.ufn.intf.types.UFSchemaElem elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFSchemaElems(arr.add((System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFSchemaElems put(int i, genrap.ufn.intf.types.UFSchemaElem elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFSchemaElems(arr.put(i, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFSchemaElems insert(int pos, genrap.ufn.intf.types.UFSchemaElem elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFSchemaElems(arr.insert(pos, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFSchemaElems remove(int index)
{
  return new genrap.ufn.intf.types.UFSchemaElems(arr.remove(index));
}

public virtual genrap.ufn.intf.types.UFSchemaElems move(int oldpos, int newpos)
{
  return new genrap.ufn.intf.types.UFSchemaElems(arr.move(oldpos, newpos));
}

public virtual genrap.ufn.intf.types.UFSchemaElems concat(genrap.ufn.intf.types.UFSchemaElems obj)
{
  // Folds obj onto this one element at a time via add; for example, [x] concat [y, z] gives [x, y,
  // z], and an empty obj returns this instance itself.
  genrap.ufn.intf.types.UFSchemaElems @this = this;
  
  {
    int ix = 0;
    while (ix < obj.size())
    {
      {
        @this = @this.add(obj.get(ix));
      }
      
      ix = ix + 1;
    }
  }
  
  return @this;
}

public virtual genrap.ufn.intf.types.UFSchemaElem get(int ix)
{
  // Casts back from object; shown code inserts elements only through the typed methods.
  return (genrap.ufn.intf.types.UFSchemaElem)(arr.get(ix));
}

public virtual int find(genrap.ufn.intf.types.UFSchemaElem elem)
{
  return arr.find((System.Object)elem);
}

/// <summary>
/// An empty list prints "[]"; otherwise each element is separated by ", " with no trailing
/// separator.
/// </summary>
public override System.String ToString()
{
  java.lang.StringBuffer buf = new java.lang.StringBuffer();
  buf.append((System.String)"[");
  
  {
    int ix = 0;
    while (ix < size())
    {
      {
        buf.append((System.Object)get(ix));
        if (ix < size() - 1)
        {
          buf.append((System.String)", ");
        }
      }
      
      ix = ix + 1;
    }
  }
  
  buf.append((System.String)"]");
  return buf.ToString();
}

public override int GetHashCode()
{
  return arr.GetHashCode();
}
}
}
