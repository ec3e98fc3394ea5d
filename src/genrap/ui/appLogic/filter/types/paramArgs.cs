/*
 * Wraps an ObjectArray as an immutable list of strings. add, put and insert reject null elements,
 * and every changing operation returns a new ParamArgs around the array the backing operation
 * returns. Indexing, searching, equality and hashing all delegate to the wrapped array. EMPTY and
 * the public constructor both start from ObjectArray.ZERO.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.appLogic.filter.types
{
  public class ParamArgs : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Shared empty list. It holds the same backing value that the public constructor uses.
    /// </summary>
    public static readonly genrap.ui.appLogic.filter.types.ParamArgs EMPTY = new genrap.ui.appLogic.filter.types.ParamArgs(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
    /// <summary>
    /// Read-only reference, so an instance always wraps the array it was built with.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ParamArgs(schema.runtime.@internal.datatypes.ObjectArray arr)
      : base()
    {
      this.arr = arr;
    }

    public ParamArgs()
      : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    public virtual bool eq(genrap.ui.appLogic.filter.types.ParamArgs obj)
    {
      // Equality is whatever ObjectArray.Equals decides for the two backing arrays.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.filter.types.ParamArgs && eq((genrap.ui.appLogic.filter.types.ParamArgs)obj);
    }

    public virtual int size()
    {
      return arr.size();
    }

    public virtual genrap.ui.appLogic.filter.types.ParamArgs add(System.String elem)
    {
      SchemaException.ensure(elem != null);
      // Null elements are rejected, so get can cast every stored element to String.
      return new genrap.ui.appLogic.filter.types.ParamArgs(arr.add(elem));
    }

    public virtual genrap.ui.appLogic.filter.types.ParamArgs put(int i, System.String elem)
    {
      SchemaException.ensure(elem != null);
      return new genrap.ui.appLogic.filter.types.ParamArgs(arr.put(i, elem));
    }

    public virtual genrap.ui.appLogic.filter.types.ParamArgs insert(int pos, System.String elem)
    {
      SchemaException.ensure(elem != null);
      return new genrap.ui.appLogic.filter.types.ParamArgs(arr.insert(pos, elem));
    }

    public virtual genrap.ui.appLogic.filter.types.ParamArgs remove(int index)
    {
      return new genrap.ui.appLogic.filter.types.ParamArgs(arr.remove(index));
    }

    public virtual genrap.ui.appLogic.filter.types.ParamArgs move(int oldpos, int newpos)
    {
      return new genrap.ui.appLogic.filter.types.ParamArgs(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add. For example, [a] concat [b, c] gives [a,
    /// b] and then [a, b, c]. An empty obj returns this same instance.
    /// </summary>
    public virtual genrap.ui.appLogic.filter.types.ParamArgs concat(genrap.ui.appLogic.filter.types.ParamArgs obj)
    {
      genrap.ui.appLogic.filter.types.ParamArgs r = this;
      
      for (int i = 0; i < obj.size(); i++)
      {
        r = r.add(obj.get(i));
      }
      return r;
    }

    public virtual System.String get(int ix)
    {
      // Casts the stored object to String. Elements only enter through add, put and insert, which
      // take strings.
      return (System.String)arr.get(ix);
    }

    public virtual int find(System.String elem)
    {
      return arr.find(elem);
    }

    public override System.String ToString()
    {
      System.Text.StringBuilder result = new System.Text.StringBuilder();
      result.Append("[");
      for (int i = 0; i < size(); i++)
      {
        // The loop writes a separator after every element except the last, so [a, b] is printed
        // with no trailing comma.
        result.Append(get(i));
        if (i < size() - 1)
        {
          result.Append(", ");
        }
      }
      result.Append("]");
      return result.ToString();
    }

    public override int GetHashCode()
    {
      // Uses the backing array's hash, which matches eq delegating to the same array.
      return arr.GetHashCode();
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
