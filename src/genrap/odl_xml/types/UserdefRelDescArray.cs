/*
 * Holds an immutable ordered list of UserdefRelDesc values on top of a runtime ObjectArray. Each
 * modifying call (add, put, insert, remove, move) wraps whatever the matching ObjectArray call
 * returns in a new instance, and this instance's readonly field is never reassigned. Element
 * lookup, index search, equality and hashing are all handed to the wrapped array. concat and
 * ToString read the list only through size and get.
 */
namespace genrap.odl_xml.types
{
/**
 * <code>genrap::odl_xml::types::UserdefRelDescArray</code>
 */
public class UserdefRelDescArray
  : schema.runtime.datatypes.ImmObject
{
 /// <summary>
 /// Shared empty list built on ObjectArray.ZERO, which is the same backing value the public
 /// constructor uses.
 /// </summary>
 public static readonly genrap.odl_xml.types.UserdefRelDescArray EMPTY = new genrap.odl_xml.types.UserdefRelDescArray();

  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

  /// <summary>
  /// Only the modifiers call this, each passing the array that an ObjectArray operation just
  /// produced.
  /// </summary>
  private UserdefRelDescArray(schema.runtime.@internal.datatypes.ObjectArray arr)
  {
    this.arr = arr;
  }

  public UserdefRelDescArray()
    : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
  {
  }

  public virtual bool eq(genrap.odl_xml.types.UserdefRelDescArray obj)
  {
    return arr.Equals((object)obj.arr);
  }

  public override bool Equals(object obj)
  {
    if(!(obj is genrap.odl_xml.types.UserdefRelDescArray) || !eq((genrap.odl_xml.types.UserdefRelDescArray)obj))
    {
      return false;
    }
    return true;
  }

  public virtual int size()
  {
    return arr.size();
  }

  public virtual genrap.odl_xml.types.UserdefRelDescArray add(genrap.odl_xml.types.UserdefRelDesc elem)
  {
    // Null elements are refused here, in put and in insert; remove and move take only positions
    // and have no such check.
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new genrap.odl_xml.types.UserdefRelDescArray(arr.add((object)elem));
  }

  public virtual genrap.odl_xml.types.UserdefRelDescArray put(int i, genrap.odl_xml.types.UserdefRelDesc elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new genrap.odl_xml.types.UserdefRelDescArray(arr.put(i, (object)elem));
  }

  public virtual genrap.odl_xml.types.UserdefRelDescArray insert(int pos, genrap.odl_xml.types.UserdefRelDesc elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new genrap.odl_xml.types.UserdefRelDescArray(arr.insert(pos, (object)elem));
  }

  public virtual genrap.odl_xml.types.UserdefRelDescArray remove(int index)
  {
    return new genrap.odl_xml.types.UserdefRelDescArray(arr.remove(index));
  }

  public virtual genrap.odl_xml.types.UserdefRelDescArray move(int oldpos, int newpos)
  {
    return new genrap.odl_xml.types.UserdefRelDescArray(arr.move(oldpos, newpos));
  }

  /// <summary>
  /// Appends obj's elements after this list's in index order by repeated add, so each element
  /// builds one new wrapper. For example, [a, b] concat [c] gives [a, b, c], and an empty obj
  /// returns this same instance.
  /// </summary>
  public virtual genrap.odl_xml.types.UserdefRelDescArray concat(genrap.odl_xml.types.UserdefRelDescArray obj)
  {
    genrap.odl_xml.types.UserdefRelDescArray ret = this;
    for(int j = 0; j < obj.size(); j++)
    {
      ret = ret.add(obj.get(j));
    }
    return ret;
  }

  public virtual genrap.odl_xml.types.UserdefRelDesc get(int ix)
  {
    return (genrap.odl_xml.types.UserdefRelDesc)(object)arr.get(ix);
  }

  public virtual int find(genrap.odl_xml.types.UserdefRelDesc elem)
  {
    return arr.find((object)elem);
  }

  /// <summary>
  /// Prints the elements in brackets with a comma and space only between neighbours, e.g. [a, b];
  /// an empty list prints [].
  /// </summary>
  public override string ToString()
  {
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("[");
    for(int j = 0; j < size(); j++)
    {
      buf.append((object)get(j));
      if(j < size() - 1)
      {
        buf.append(", ");
      }
    }
    buf.append("]");
    return buf.ToString();
  }

  public override int GetHashCode()
  {
    return arr.GetHashCode();
  }

  /// <summary>
  /// Returns the shallow copy made by base.MemberwiseClone, so the copy shares arr with this
  /// instance.
  /// </summary>
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
