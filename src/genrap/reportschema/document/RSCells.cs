/*
 * Keeps an immutable ordered list of table cells on top of ObjectArray. Each change (add, put,
 * insert, remove, move) wraps the array returned by the matching ObjectArray call in a new
 * RSCells, so earlier lists stay as they were. Null cells are rejected on the way in. Equality and
 * hashing are passed on to the underlying array.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.document
{
  public class RSCells : ImmObject
  {
    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO; the public constructor builds an equal list.
    /// </summary>
    public static readonly RSCells EMPTY = new RSCells();

    private readonly ObjectArray arr;

    private RSCells(ObjectArray arr)
    {
      this.arr = arr;
    }

    public RSCells()
      : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(RSCells obj)
    {
      return this.arr.Equals((object)obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is RSCells && eq((RSCells)obj);
    }

    public virtual int size()
    {
      return arr.size();
    }

    public virtual RSCells add(RSCell elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSCells(arr.add((object)elem));
    }

    public virtual RSCells put(int i, RSCell elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSCells(arr.put(i, (object)elem));
    }

    public virtual RSCells insert(int pos, RSCell elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSCells(arr.insert(pos, (object)elem));
    }

    public virtual RSCells remove(int index)
    {
      return new RSCells(arr.remove(index));
    }

    public virtual RSCells move(int oldpos, int newpos)
    {
      return new RSCells(arr.move(oldpos, newpos));
    }

    public virtual RSCells concat(RSCells obj)
    {
      // Cells of the other list are appended one at a time through add, so each passes the null
      // check again and order is kept; concatenating an empty list returns this same instance.
      RSCells result = this;
      for (int i = 0; i < obj.size(); i++)
        result = result.add(obj.get(i));
      return result;
    }

    public virtual RSCell get(int ix)
    {
      // The cast back holds because add, put and insert accept only RSCell.
      return (RSCell)(object)arr.get(ix);
    }

    public virtual int find(RSCell elem)
    {
      return arr.find((object)elem);
    }

    public override string ToString()
    {
      java.lang.StringBuffer b = new java.lang.StringBuffer();
      b.append("[");
      for (int i = 0; i < size(); i++)
      {
        b.append((object)get(i));
        // The separator is written only between elements, giving [a, b] for two cells and [] for
        // none.
        if (i < size() - 1) b.append(", ");
      }
      b.append("]");
      return b.ToString();
    }

    public override int GetHashCode()
    {
      return arr.GetHashCode();
    }

    /**
     * This method is redefined just to get rid off "Has Problems" bullets.
     * Immuntable values should not be cloned.
     */
    public new virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
