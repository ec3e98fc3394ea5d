/*
 * Wraps an ObjectArray as a list of UFUserDefEnt records. Editing methods never change this
 * instance: each wraps the array that the matching ObjectArray call returns in a new
 * UFUserDefEntArray, which the caller must keep. add, put and insert reject a null element via
 * SchemaException.ensure. Equality and hashing come straight from the wrapped array, so two lists
 * compare and hash alike exactly when their arrays do.
 */
using System;

namespace genrap.ufn.intf.types
{
public class UFUserDefEntArray : schema.runtime.datatypes.ImmObject
{
public static readonly genrap.ufn.intf.types.UFUserDefEntArray EMPTY = new genrap.ufn.intf.types.UFUserDefEntArray();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

private UFUserDefEntArray(schema.runtime.@internal.datatypes.ObjectArray arr)
{
  this.arr = arr;
}

public UFUserDefEntArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}

/// <summary>
/// No null test on obj here; reading obj.arr on a null argument throws NullReferenceException,
/// while Equals screens this out with its type check.
/// </summary>
public virtual bool eq(genrap.ufn.intf.types.UFUserDefEntArray obj)
{
  return arr.Equals((System.Object)obj.arr);
}

public override bool Equals(System.Object obj)
{
  return obj is genrap.ufn.intf.types.UFUserDefEntArray && eq((genrap.ufn.intf.types.UFUserDefEntArray)obj);
}

public virtual int size()
{
  return arr.size();
}

public virtual genrap.ufn.intf.types.UFUserDefEntArray add(genrap.ufn.intf.types.UFUserDefEnt elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFUserDefEntArray(arr.add((System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFUserDefEntArray put(int i, genrap.ufn.intf.types.UFUserDefEnt elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFUserDefEntArray(arr.put(i, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFUserDefEntArray insert(int pos, genrap.ufn.intf.types.UFUserDefEnt elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFUserDefEntArray(arr.insert(pos, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFUserDefEntArray remove(int index)
{
  return new genrap.ufn.intf.types.UFUserDefEntArray(arr.remove(index));
}

public virtual genrap.ufn.intf.types.UFUserDefEntArray move(int oldpos, int newpos)
{
  return new genrap.ufn.intf.types.UFUserDefEntArray(arr.move(oldpos, newpos));
}

public virtual genrap.ufn.intf.types.UFUserDefEntArray concat(genrap.ufn.intf.types.UFUserDefEntArray obj)
{
  // Builds the result by calling add for each element of obj in order, so for [e1] concat [e2, e3]
  // the result is [e1, e2, e3]. An empty obj returns this instance unchanged.
  genrap.ufn.intf.types.UFUserDefEntArray @this = this;
  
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

public virtual genrap.ufn.intf.types.UFUserDefEnt get(int ix)
{
  // The cast back from object relies on elements having entered through the typed add, put or
  // insert.
  return (genrap.ufn.intf.types.UFUserDefEnt)(arr.get(ix));
}

public virtual int find(genrap.ufn.intf.types.UFUserDefEnt elem)
{
  return arr.find((System.Object)elem);
}

/// <summary>
/// Each element is written with its own ToString, separated by ", "; an empty list gives "[]".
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
