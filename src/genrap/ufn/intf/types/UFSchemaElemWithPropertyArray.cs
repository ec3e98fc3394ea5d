/*
 * Wraps an ObjectArray as a list of UFSchemaElemWithProperty values. add, put, insert, remove and
 * move each build a new wrapper around whatever the ObjectArray call returns and never reassign
 * this instance's readonly field, so callers must keep the returned object. The three methods that
 * take an element reject null through SchemaException.ensure. Equality and hashing both delegate
 * to the wrapped array, which keeps them consistent with each other. EMPTY and the public
 * constructor start from ObjectArray.ZERO.
 */
using System;

namespace genrap.ufn.intf.types
{
public class UFSchemaElemWithPropertyArray : schema.runtime.datatypes.ImmObject
{
public static readonly genrap.ufn.intf.types.UFSchemaElemWithPropertyArray EMPTY = new genrap.ufn.intf.types.UFSchemaElemWithPropertyArray();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

private UFSchemaElemWithPropertyArray(schema.runtime.@internal.datatypes.ObjectArray arr)
{
  this.arr = arr;
}

public UFSchemaElemWithPropertyArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}

/// <summary>
/// Unlike Equals, this method does not test obj for null; passing null throws
/// NullReferenceException when obj.arr is read.
/// </summary>
public virtual bool eq(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray obj)
{
  return arr.Equals((System.Object)obj.arr);
}

public override bool Equals(System.Object obj)
{
  return obj is genrap.ufn.intf.types.UFSchemaElemWithPropertyArray && eq((genrap.ufn.intf.types.UFSchemaElemWithPropertyArray)obj);
}

public virtual int size()
{
  return arr.size();
}

public virtual genrap.ufn.intf.types.UFSchemaElemWithPropertyArray add(genrap.ufn.intf.types.UFSchemaElemWithProperty elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFSchemaElemWithPropertyArray(arr.add((System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFSchemaElemWithPropertyArray put(int i, genrap.ufn.intf.types.UFSchemaElemWithProperty elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFSchemaElemWithPropertyArray(arr.put(i, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFSchemaElemWithPropertyArray insert(int pos, genrap.ufn.intf.types.UFSchemaElemWithProperty elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFSchemaElemWithPropertyArray(arr.insert(pos, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFSchemaElemWithPropertyArray remove(int index)
{
  return new genrap.ufn.intf.types.UFSchemaElemWithPropertyArray(arr.remove(index));
}

public virtual genrap.ufn.intf.types.UFSchemaElemWithPropertyArray move(int oldpos, int newpos)
{
  return new genrap.ufn.intf.types.UFSchemaElemWithPropertyArray(arr.move(oldpos, newpos));
}

public virtual genrap.ufn.intf.types.UFSchemaElemWithPropertyArray concat(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray obj)
{
  // Appends obj's elements one at a time through add, so each one passes add's null check. With an
  // empty obj the result is this same instance; for example, [a, b] concat [c] yields [a, b, c].
  genrap.ufn.intf.types.UFSchemaElemWithPropertyArray @this = this;
  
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

public virtual genrap.ufn.intf.types.UFSchemaElemWithProperty get(int ix)
{
  // Casts the stored object back to the element type; the typed add, put and insert are the public
  // ways elements get in.
  return (genrap.ufn.intf.types.UFSchemaElemWithProperty)(arr.get(ix));
}

public virtual int find(genrap.ufn.intf.types.UFSchemaElemWithProperty elem)
{
  return arr.find((System.Object)elem);
}

/// <summary>
/// Produces "[a, b, c]": the separator is written only when another element follows, and an empty
/// list gives "[]".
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
