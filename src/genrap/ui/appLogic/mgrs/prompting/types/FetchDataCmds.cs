/*
 * Holds an immutable ordered list of FetchDataCmd values backed by an ObjectArray. Each edit (add,
 * put, insert, remove, move, concat) returns a new FetchDataCmds around the array that the
 * ObjectArray operation returns, leaving the receiver as it was. Elements stored through add, put
 * and insert are checked non-null. The nested AccST accumulator collects commands one post at a
 * time, starting from EMPTY, and hands back the built list once through getResult.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FetchDataCmds : ImmObject
  {
    // Empty value
    public static readonly FetchDataCmds EMPTY = new FetchDataCmds();
    private readonly ObjectArray arr;

    private FetchDataCmds(ObjectArray arr) : base()
    {
      this.arr = arr;
    }

    /// <summary>
    /// The public constructor starts from ObjectArray.ZERO, giving the same empty list that EMPTY
    /// holds.
    /// </summary>
    public FetchDataCmds() : this(ObjectArray.ZERO)
    {
    }

    //-----------------------------------------------------------------------
    // Utility methods

    // Structural recursive equality method
    public virtual bool eq(FetchDataCmds obj)
    {
      // Equality and hashing defer entirely to the backing array, so two lists match when their
      // arrays do.
      return arr.Equals(obj.arr);
    }

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is FetchDataCmds) && this.eq((FetchDataCmds)obj);
    }

    // Size method
    public virtual int size()
    {
      return arr.size();
    }

    // Append element to list
    public virtual FetchDataCmds add(FetchDataCmd elem)
    {
      SchemaException.ensure(elem != null);
      return new FetchDataCmds(arr.add(elem));
    }

    // Set an element
    public virtual FetchDataCmds put(int i, FetchDataCmd elem)
    {
      SchemaException.ensure(elem != null);
      return new FetchDataCmds(arr.put(i, elem));
    }

    // Insert an element
    public virtual FetchDataCmds insert(int pos, FetchDataCmd elem)
    {
      SchemaException.ensure(elem != null);
      return new FetchDataCmds(arr.insert(pos, elem));
    }

    // Remove at index method
    public virtual FetchDataCmds remove(int index)
    {
      return new FetchDataCmds(arr.remove(index));
    }

    // Move from old to new position method
    public virtual FetchDataCmds move(int oldpos, int newpos)
    {
      return new FetchDataCmds(arr.move(oldpos, newpos));
    }

    // Concatenate method
    public virtual FetchDataCmds concat(FetchDataCmds obj)
    {
      // Appends the argument's elements one at a time in order, so [a] concat [b, c] gives [a, b,
      // c]; each step builds an intermediate list, and concatenating an empty list returns this
      // same instance.
      FetchDataCmds res = this;
      for (int i = 0; i < obj.size(); i ++)
          res = res.add(obj.get(i));
      return res;
    }

    // Get element method
    public virtual FetchDataCmd get(int ix)
    {
      // Casts the stored object back to FetchDataCmd; index bounds are left to ObjectArray.get.
      return (FetchDataCmd)arr.get(ix);
    }

    // Searches for element
    public virtual int find(FetchDataCmd elem)
    {
      return arr.find(elem);
    }

    // To string method
    public override string ToString()
    {
      // Separators go only between elements, so an empty list prints [] and two elements print [x,
      // y].
      StringBuffer b = new StringBuffer();
      b.append("[");
      for (int i = 0; i < this.size(); i ++)
      {
          b.append(this.get(i));
          if (i < this.size() - 1)
            b.append(", ");
      }
      b.append("]");
      return b.ToString();
    }

    // Hash code method
    public override int GetHashCode()
    {
      return arr.GetHashCode();
    }

    // Platform clone method
    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    // Accumulator semantic function
    [JavaFlags(0x29)]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/FetchDataCmds+AccIntfFunc;")]
    public class AccST : FetchDataCmds.AccIntfFunc
    {
      // Result value
      private FetchDataCmds resOrNull;

      // Result getter
      public virtual FetchDataCmds getResult()
      {
        // Hands back the list and clears the field, so a second getResult, or a post after it,
        // fails Err.ensure; use one AccST per collection run.
        FetchDataCmds res = resOrNull;
        resOrNull = null;
        Err.ensure(res != null);
        return res;
      }

      public virtual void post(FetchDataCmd cmd)
      {
        // Appends to the current list and stores the new one, keeping earlier posts in order.
        FetchDataCmds acc = resOrNull;
        Err.ensure(acc != null);
        acc = acc.add(cmd);
        resOrNull = acc;
      }

      public AccST() : base()
      {
        resOrNull = FetchDataCmds.EMPTY;
      }

      // Platform clone method
      [JavaFlags(0x408005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      // To-string method
      [JavaFlags(0x408001)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }
    }

    // Accumulator semantic function
    [JavaInterface]
    [JavaFlags(0x609)]
    public interface AccIntfFunc
    {
        /// <summary>
        /// Receives one command at a time; AccST implements it by appending.
        /// </summary>
        void post(FetchDataCmd cmd);
    }
  }
}
