/*
 * Holds a sequence of ConvertCell values inside an ObjectArray and offers list operations that
 * each return a new ConvertCellArray wrapping whatever arr returns, leaving this instance's
 * readonly field untouched. Adding, putting and inserting reject null cells through
 * SchemaException.ensure, while remove, move, get and find pass their indexes straight to arr.
 * Equality and hashing delegate to the wrapped array, so two wrappers agree exactly when their
 * arrays do.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellArray : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Shared empty instance built on ObjectArray.ZERO, the same starting point the public
    /// constructor uses.
    /// </summary>
    public static readonly ConvertCellArray EMPTY = new ConvertCellArray();
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private so that only the operations below wrap an arbitrary ObjectArray; outside callers
    /// start from EMPTY or the public constructor and grow from there.
    /// </summary>
    private ConvertCellArray(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
      this.arr = arr;
    }

    public ConvertCellArray()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Throws when obj is null, unlike eq on the other types, which returns false.
    /// </summary>
    public virtual bool eq(ConvertCellArray obj)
    {
      // Dereferences obj before comparing, hence the throw on null; the result is whatever
      // equality the two ObjectArrays define.
      return ((object) this.arr).Equals((object) obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertCellArray && this.eq((ConvertCellArray) obj);
    }

    public virtual int size()
    {
      return this.arr.size();
    }

    /// <summary>
    /// Null elements are rejected, so get never returns null for an index in range.
    /// </summary>
    public virtual ConvertCellArray add(ConvertCell elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ConvertCellArray(this.arr.add((object) elem));
    }

    public virtual ConvertCellArray put(int i, ConvertCell elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ConvertCellArray(this.arr.put(i, (object) elem));
    }

    public virtual ConvertCellArray insert(int pos, ConvertCell elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ConvertCellArray(this.arr.insert(pos, (object) elem));
    }

    public virtual ConvertCellArray remove(int index)
    {
      return new ConvertCellArray(this.arr.remove(index));
    }

    public virtual ConvertCellArray move(int oldpos, int newpos)
    {
      return new ConvertCellArray(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's cells one by one, each step building a new array, so the cost grows with obj's
    /// size; an empty obj returns this same instance.
    /// </summary>
    public virtual ConvertCellArray concat(ConvertCellArray obj)
    {
      ConvertCellArray convertCellArray = this;
      // For an obj of three cells the loop makes three add calls, each producing a new wrapper,
      // and returns the last one.
      for (int ix = 0; ix < obj.size(); ++ix)
        convertCellArray = convertCellArray.add(obj.get(ix));
      return convertCellArray;
    }

    public virtual ConvertCell get(int ix)
    {
      // add, put and insert all take ConvertCell arguments, which is the type this cast expects
      // back.
      return (ConvertCell) this.arr.get(ix);
    }

    public virtual int find(ConvertCell elem)
    {
      return this.arr.find((object) elem);
    }

    public override string ToString()
    {
      java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
      stringBuffer.append("[");
      // Writes each cell's string with a comma and space between cells and none after the last, so
      // two cells give "[a, b]" and an empty array gives "[]".
      for (int ix = 0; ix < this.size(); ++ix)
      {
        stringBuffer.append((object) this.get(ix));
        if (ix < this.size() - 1)
          stringBuffer.append(", ");
      }
      stringBuffer.append("]");
      return ((object) stringBuffer).ToString();
    }

    public override int GetHashCode()
    {
      return ((object) this.arr).GetHashCode();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
      // Calls ObjectImpl.clone first and ignores its result, then returns a shallow copy that
      // shares arr with this instance.
      return base.MemberwiseClone();
    }
  }
}
