using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
//SCHEMA: datatype PromptSetBasicExtCmd*

/**
*** Value type [PromptSetBasicExtCmd*] returned by
*** expression form "pkg:mgrs/prompting/types.PromptSetBasicExtCmd*.new()" and others.
***
*** Immutable type.
*** A collection type.
**/
  public class PromptSetBasicExtCmds
      : ImmObject {

    // type constant declarations
    public static readonly PromptSetBasicExtCmds EMPTY = new PromptSetBasicExtCmds();

    // field declarations
    private readonly ObjectArray arr;

    // private constructors

    private PromptSetBasicExtCmds(
        ObjectArray arr
    ) {
      this.arr = arr;
    }

    // public constructor

    public PromptSetBasicExtCmds() : this(ObjectArray.ZERO) {
    }

    // object methods

    public virtual bool eq(PromptSetBasicExtCmds obj) {
      // Throws on a null argument, unlike the element types whose eq returns false; Equals guards
      // against this by checking the type first.
      return this.arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) {
      return obj is PromptSetBasicExtCmds && this.eq((PromptSetBasicExtCmds)obj);
    }

    // content info

    public virtual int size() {
      return this.arr.size();
    }

    // collection operations

    /**
    *** Adds the expression "elem" at the end.
    *** <p>
    *** Returns a new array containing the modified sequence.  The
    *** original array is not affected.
    **/
    public virtual PromptSetBasicExtCmds add(PromptSetBasicExtCmd elem) {
      SchemaException.ensure(elem != null);
      // Every modifier returns a new list around the array returned by ObjectArray, so shared
      // instances such as EMPTY are not changed.
      return new PromptSetBasicExtCmds(arr.add(elem));
    }

    /**
    *** Replaces the element at position "i" with the element "elem".
    **/
    public virtual PromptSetBasicExtCmds put(int i, PromptSetBasicExtCmd elem) {
      // Nulls are rejected at every entry point, so get never returns null for an index in range.
      SchemaException.ensure(elem != null);
      return new PromptSetBasicExtCmds(arr.put(i, elem));
    }

    /**
    *** Inserts the element "elem" at the position "pos".
    **/
    public virtual PromptSetBasicExtCmds insert(int pos, PromptSetBasicExtCmd elem) {
      SchemaException.ensure(elem != null);
      return new PromptSetBasicExtCmds(arr.insert(pos, elem));
    }

    /**
    *** Removes the element at the position "index".
    *** <p>
    *** Returns a new array containing the modified sequence.  The
    *** original array is not affected.
    **/
    public virtual PromptSetBasicExtCmds remove(int index) {
      return new PromptSetBasicExtCmds(arr.remove(index));
    }

    /**
    *** Moves the element "oldpos" to the position "newpos".
    **/
    public virtual PromptSetBasicExtCmds move(int oldpos, int newpos) {
      return new PromptSetBasicExtCmds(arr.move(oldpos, newpos));
    }

    /**
    *** Concatenates the arrays by adding all the elements of the second
    *** array at the end of the first array.
    **/
    public virtual PromptSetBasicExtCmds concat(PromptSetBasicExtCmds obj) {
      // Appends one element at a time, building a new list per element; the argument is left
      // unchanged, and an empty argument returns this.
      PromptSetBasicExtCmds res = this;
      for (int i = 0; i < obj.size(); i++) {
        res = res.add(obj.get(i));
      } // end for
      return res;
    }

    // array element info

    public virtual PromptSetBasicExtCmd get(int ix) {
      return (PromptSetBasicExtCmd)arr.get(ix);
    }

    /**
    *** Returns the position of the first element that is equal to "elem".
    *** Returns -1 if nothing was found.
    **/
    public virtual int find(PromptSetBasicExtCmd elem) {
      return arr.find(elem);
    }

    // object methods

    public override String ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("[");
      for (int i = 0; i < this.size(); i++) {
        buf.Append(this.get(i));
        if (i < this.size() - 1) {
          buf.Append(", ");
        } // end if
      } // end for
      buf.Append("]");
      return buf.ToString();
    }

    public override int GetHashCode() {
      // Consistent with eq, which also delegates to the underlying array.
      return this.arr.GetHashCode();
    }

    /// <summary>
    /// Callback through which commands are posted one at a time to be collected into a list.
    /// </summary>
    public interface AccIntfFunc {
      void post(PromptSetBasicExtCmd cmd);
    }

    public class AccST : AccIntfFunc {
      /// <summary>
      /// Null after getResult, which marks the accumulator as used up.
      /// </summary>
      private PromptSetBasicExtCmds resOrNull;
      public virtual PromptSetBasicExtCmds getResult() {
        PromptSetBasicExtCmds res = this.resOrNull;
        // The result can be taken only once; a later post or getResult fails the ensure.
        this.resOrNull = null;
        Err.ensure(res != null);
        return res;
      }
      public virtual void post(PromptSetBasicExtCmd cmd) {
        PromptSetBasicExtCmds res = this.resOrNull;
        Err.ensure(res != null);
        res = res.add(cmd);
        this.resOrNull = res;
      }
      public AccST() {
        // Starts from the shared empty list; add returns new lists, so EMPTY itself stays empty.
        this.resOrNull = PromptSetBasicExtCmds.EMPTY;
      }
      public override String ToString() {
        return base.ToString();
      }
    }
  }
}
