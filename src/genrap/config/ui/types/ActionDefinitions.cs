/*
 * Keeps an immutable ordered list of ActionDefinition values on top of ObjectArray. Each change
 * (add, put, insert, remove, move or concat) wraps the array returned by the matching ObjectArray
 * call in a new ActionDefinitions, leaving this instance as it was. Equality and hashing are
 * delegated to the wrapped array.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;


namespace genrap.config.ui.types
{
  

/** @schema ActionDefinitions */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ActionDefinitions : ImmObject
{
    /// <summary>
    /// Shared empty list; the public constructor builds an equivalent one over ObjectArray.ZERO.
    /// </summary>
    public static readonly ActionDefinitions EMPTY = new ActionDefinitions();

    private readonly ObjectArray arr;

    private ActionDefinitions(ObjectArray arr)
    {
      this.arr = arr;
    }

    public ActionDefinitions() : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(ActionDefinitions obj)
    {
      // Delegates to ObjectArray.Equals, so the result follows that type's element comparison.
      return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is ActionDefinitions && eq((ActionDefinitions)obj);
    }

    public virtual int size()
    {
      return this.arr.size();
    }

    /// <summary>
    /// add, put and insert all reject null, so no null element enters the list through this class.
    /// </summary>
    public virtual ActionDefinitions add(ActionDefinition elem)
    {
      SchemaException.ensure(elem != null);
      return new ActionDefinitions(this.arr.add(elem));
    }

    public virtual ActionDefinitions put(int i, ActionDefinition elem)
    {
      SchemaException.ensure(elem != null);
      return new ActionDefinitions(this.arr.put(i, elem));
    }

    public virtual ActionDefinitions insert(int pos, ActionDefinition elem)
    {
      SchemaException.ensure(elem != null);
      return new ActionDefinitions(this.arr.insert(pos, elem));
    }

    public virtual ActionDefinitions remove(int index)
    {
      return new ActionDefinitions(this.arr.remove(index));
    }

    public virtual ActionDefinitions move(int oldpos, int newpos)
    {
      return new ActionDefinitions(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the elements of obj one at a time, creating one intermediate list per element; when
    /// obj is empty it returns this unchanged. For [a] concat [b, c], the loop yields [a, b] and
    /// then [a, b, c].
    /// </summary>
    public virtual ActionDefinitions concat(ActionDefinitions obj)
    {
      ActionDefinitions result = this;

      for (int i = 0; i < obj.size(); ++i)
      {
        result = result.add(obj.get(i));
      }

      return result;
    }

    public virtual ActionDefinition get(int ix)
    {
      return (ActionDefinition) this.arr.get(ix);
    }

    public virtual int find(ActionDefinition elem)
    {
      return this.arr.find(elem);
    }

    /// <summary>
    /// Produces [x, y], with ", " only between elements, so an empty list prints [].
    /// </summary>
    public override String ToString()
    {
      System.Text.StringBuilder buffer = new System.Text.StringBuilder("[");

      for (int i = 0; i < size(); ++i)
      {
        buffer.Append(this.get(i));
        if (i < (size() - 1))
        {
          buffer.Append(", ");
        }
      }

      buffer.Append("]");

      return buffer.ToString();
    }

    public override int GetHashCode()
    {
      // Uses the array's hash, matching eq, which also delegates to the array.
      return this.arr.GetHashCode();
    }

    [com.ms.vjsharp.cor.JavaFlags(0x408005)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
}
}
