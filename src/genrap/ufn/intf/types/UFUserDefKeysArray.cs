/*
 * Wraps an ObjectArray as a list of UFDefKey values. Each edit returns a new UFUserDefKeysArray
 * over the array produced by the corresponding ObjectArray call, and this instance keeps its
 * original readonly field. Element-taking edits require a non-null UFDefKey through
 * SchemaException.ensure. Comparison and hashing forward to the wrapped array, and EMPTY starts
 * from ObjectArray.ZERO.
 */
using System;

namespace genrap.ufn.intf.types
{
public class UFUserDefKeysArray : schema.runtime.datatypes.ImmObject
{
public static readonly genrap.ufn.intf.types.UFUserDefKeysArray EMPTY = new genrap.ufn.intf.types.UFUserDefKeysArray();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

private UFUserDefKeysArray(schema.runtime.@internal.datatypes.ObjectArray arr)
{
  this.arr = arr;
}

public UFUserDefKeysArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}

/// <summary>
/// Requires a non-null obj, since obj.arr is read directly; Equals performs the type and null
/// screening before calling this.
/// </summary>
public virtual bool eq(genrap.ufn.intf.types.UFUserDefKeysArray obj)
{
  return arr.Equals((System.Object)obj.arr);
}

public override bool Equals(System.Object obj)
{
  return obj is genrap.ufn.intf.types.UFUserDefKeysArray && eq((genrap.ufn.intf.types.UFUserDefKeysArray)obj);
}

public virtual int size()
{
  return arr.size();
}

public virtual genrap.ufn.intf.types.UFUserDefKeysArray add(genrap.ufn.intf.types.UFDefKey elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFUserDefKeysArray(arr.add((System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFUserDefKeysArray put(int i, genrap.ufn.intf.types.UFDefKey elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFUserDefKeysArray(arr.put(i, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFUserDefKeysArray insert(int pos, genrap.ufn.intf.types.UFDefKey elem)
{
  schema.runtime.err.SchemaException.ensure(elem != null);
  return new genrap.ufn.intf.types.UFUserDefKeysArray(arr.insert(pos, (System.Object)elem));
}

public virtual genrap.ufn.intf.types.UFUserDefKeysArray remove(int index)
{
  return new genrap.ufn.intf.types.UFUserDefKeysArray(arr.remove(index));
}

public virtual genrap.ufn.intf.types.UFUserDefKeysArray move(int oldpos, int newpos)
{
  return new genrap.ufn.intf.types.UFUserDefKeysArray(arr.move(oldpos, newpos));
}

public virtual genrap.ufn.intf.types.UFUserDefKeysArray concat(genrap.ufn.intf.types.UFUserDefKeysArray obj)
{
  // Each element of obj goes through add and its null check in turn; for example, [k1, k2] concat
  // [k3] gives [k1, k2, k3], and concatenating an empty list returns this same object.
  genrap.ufn.intf.types.UFUserDefKeysArray @this = this;
  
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

public virtual genrap.ufn.intf.types.UFDefKey get(int ix)
{
  // Casts the stored object back to UFDefKey, relying on elements having been added only through
  // the typed methods.
  return (genrap.ufn.intf.types.UFDefKey)(arr.get(ix));
}

public virtual int find(genrap.ufn.intf.types.UFDefKey elem)
{
  return arr.find((System.Object)elem);
}

/// <summary>
/// Output has the form "[k1, k2]"; the ", " goes only between elements, so one key prints "[k1]"
/// and none prints "[]".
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
