/*
 * Immutable list of EntityInputExtCmd values on top of ObjectArray: add, put, insert, remove and
 * move each wrap whatever array the matching ObjectArray call returns in a new EntityInputExtCmds,
 * and this instance's readonly arr reference never changes. add, put and insert check that the
 * element is non-null first. AccST collects posted commands into such a list, starting from EMPTY,
 * and hands the result out once through getResult. Equality and hashing go to the wrapped array.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
  public class EntityInputExtCmds : ImmObject
  {
    //Empty constant.
    public static readonly EntityInputExtCmds EMPTY = new EntityInputExtCmds();

    //Type's reference adt.
    private readonly ObjectArray arr;

    //Constructors.
    private EntityInputExtCmds(ObjectArray arr)
    {
      //Initialize the type's fields.
      this.arr = arr;
    }
    public EntityInputExtCmds() : this(ObjectArray.ZERO)
    {
    }

    //General type methods.
    public virtual bool eq(EntityInputExtCmds obj)
    {
      return arr.Equals(obj.arr);
    }
    public override bool Equals(Object obj)
    {
      return obj is EntityInputExtCmds && eq((EntityInputExtCmds) obj);
    }
    public virtual int size()
    {
      return arr.size();
    }
    public virtual EntityInputExtCmds add(EntityInputExtCmd elem)
    {
      //Check elem.
      SchemaException.ensure(! (elem == null));

      //Add.
      return new EntityInputExtCmds(arr.add(elem));
    }
    public virtual EntityInputExtCmds put(int i, EntityInputExtCmd elem)
    {
      //Check elem.
      SchemaException.ensure(! (elem == null));

      //Add.
      return new EntityInputExtCmds(arr.put(i, elem));
    }
    public virtual EntityInputExtCmds insert(int pos, EntityInputExtCmd elem)
    {
      //Check elem.
      SchemaException.ensure(! (elem == null));

      //Add.
      return new EntityInputExtCmds(arr.insert(pos, elem));
    }
    public virtual EntityInputExtCmds remove(int index)
    {
      return new EntityInputExtCmds(arr.remove(index));
    }
    public virtual EntityInputExtCmds move(int oldpos, int newpos)
    {
      return new EntityInputExtCmds(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's elements in order, one add at a time, each add making a new instance; if obj
    /// is empty, this instance itself is returned.
    /// </summary>
    public virtual EntityInputExtCmds concat(EntityInputExtCmds obj)
    {
      EntityInputExtCmds res = this;
      for (int i = 0; i < obj.size(); i++)
        res = res.add(obj.get(i));
      return res;
    }
    public virtual EntityInputExtCmd get(int ix)
    {
      return (EntityInputExtCmd) arr.get(ix);
    }
    public virtual int find(EntityInputExtCmd elem)
    {
      return arr.find(elem);
    }

    //Accumulator types.
    public interface AccIntfFunc
    {
      void post(EntityInputExtCmd cmd);
    }
    /// <summary>
    /// Single-use accumulator: post may be called any number of times and then getResult once.
    /// getResult clears resOrNull, so any later post or getResult fails its Err.ensure check.
    /// </summary>
    public class AccST : AccIntfFunc
    {
      private EntityInputExtCmds resOrNull;

      public virtual EntityInputExtCmds getResult()
      {
        //Check and release the value in a state-transition-related way, then provide it.
        EntityInputExtCmds r = (EntityInputExtCmds) this.resOrNull;
        // The field is cleared before the check, so even a failing call leaves the accumulator
        // spent.
        this.resOrNull = null;
        Err.ensure(! (r == null));
        return r;
      }

      //Walker trig.
      public virtual void post(EntityInputExtCmd cmd)
      {
        //Check missing result value.
        EntityInputExtCmds res4 = (EntityInputExtCmds) this.resOrNull;
        Err.ensure(! (res4 == null));

        // add returns a new list instead of changing res4, so the field must be reassigned below
        // for the command to be kept.
        res4 = res4.add(cmd);

        //Keep the possibly-new value.
        this.resOrNull = res4;
      }
      public AccST()
      {
        resOrNull = EntityInputExtCmds.EMPTY;
      }
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    //Printing.
    public override String ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("[");
      // Separators go only between elements: two transferFocus commands print as
      // [transferFocus(combo), transferFocus(input)], and an empty list prints [].
      for (int i = 0; i < size(); i++)
      {
        sb.Append(get(i));
        if (i < size() - 1)
          sb.Append(", ");
      }
      sb.Append("]");
      return sb.ToString();
    }
    public override int GetHashCode()
    {
      return arr.GetHashCode();
    }
  }
}
