using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

/// <summary>
/// Immutable sequence of Int. Every change returns a new IntArray that wraps the ObjectArray
/// produced by that operation.
/// </summary>
public class IntArray : ImmObject
{
	public static readonly IntArray EMPTY = new IntArray();

	private readonly ObjectArray arr;

	/// <summary>
	/// Wraps the given storage without copying it.
	/// </summary>
	private IntArray(ObjectArray arr)
	{
		this.arr = arr;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public IntArray() : this(ObjectArray.ZERO)
	{
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(IntArray obj)
	{
		// Equality and hashing are delegated entirely to ObjectArray, so they follow its element
		// comparison.
		return arr.Equals(obj.arr);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is IntArray && eq((IntArray)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 size()
	{
		return arr.size();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual IntArray add(Int elem)
	{
		// Null elements are rejected here, so every element read back by get is non-null.
		SchemaException.ensure(elem != null);
		return new IntArray(arr.add(elem));
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual IntArray put(Int32 i, Int elem)
	{
		SchemaException.ensure(elem != null);
		// Replaces the element at index i. Index checks are left to ObjectArray.
		return new IntArray(arr.put(i, elem));
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual IntArray insert(Int32 pos, Int elem)
	{
		SchemaException.ensure(elem != null);
		// Inserts at pos. The null check runs before the storage is touched.
		return new IntArray(arr.insert(pos, elem));
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual IntArray remove(Int32 index)
	{
		return new IntArray(arr.remove(index));
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual IntArray move(Int32 oldpos, Int32 newpos)
	{
		return new IntArray(arr.move(oldpos, newpos));
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual IntArray concat(IntArray obj)
	{
		// Appends the elements of obj one at a time, each through add, so each one passes the same
		// null check. Costs one new array per element.
		IntArray RESULT = this;
		for (Int32 a = 0; a < obj.size(); ++a)
		{
			RESULT = RESULT.add(obj.get(a));
		}
		return RESULT;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int get(Int32 ix)
	{
		// The cast holds because add, put and insert accept only Int.
		return (Int)arr.get(ix);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 find(Int elem)
	{
		return arr.find(elem);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("[");
		for (Int32 a = 0; a < size(); ++a)
		{
			buf.append((Object)get(a));
			// Adds a separator only between elements. An empty array prints as "[]".
			if (a < size() - 1)
			{
				buf.append(", ");
			}
		}
		buf.append("]");
		return buf.ToString();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Int32 GetHashCode()
	{
		return arr.GetHashCode();
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

} //namespace
