/*
 * Wraps an ObjectArray of CaretPos elements as a typed list. Each changing operation first checks
 * a non-null element where one is passed. It then hands the work to the matching ObjectArray call
 * and wraps the ObjectArray that call returns in a new CaretPosArray. Equality and hash code both
 * delegate to the wrapped array, so the two stay consistent with each other.
 */
namespace genrap.geom.intf.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CaretPosArray : ImmObject
{
	public static readonly CaretPosArray EMPTY = new CaretPosArray();
	
	private readonly ObjectArray arr;

	private CaretPosArray(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public CaretPosArray() : this(ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Dereferences obj directly, so callers must pass a non-null array. Equals guards against null
	/// with its type test.
	/// </summary>
	public virtual bool eq(CaretPosArray obj)
	{
		return arr.Equals(obj.arr);
	}
	
	public override bool Equals(object obj)
	{
		if (!(obj is CaretPosArray) || !eq((CaretPosArray)obj))
		{
			return false;
		}
		return true;
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	public virtual CaretPosArray add(CaretPos elem)
	{
		SchemaException.ensure(elem != null);
		return new CaretPosArray(arr.add(elem));
	}

	public virtual CaretPosArray put(int i, CaretPos elem)
	{
		SchemaException.ensure(elem != null);
		return new CaretPosArray(arr.put(i, elem));
	}

	public virtual CaretPosArray insert(int pos, CaretPos elem)
	{
		SchemaException.ensure(elem != null);
		return new CaretPosArray(arr.insert(pos, elem));
	}

	public virtual CaretPosArray remove(int index)
	{
		return new CaretPosArray(arr.remove(index));
	}
	
	public virtual CaretPosArray move(int oldpos, int newpos)
	{
		return new CaretPosArray(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements one at a time through add, so each one is checked non-null again. For
	/// example, [a] concat [b, c] yields [a, b, c], and an empty obj returns this instance
	/// unchanged. The local arr shadows the field of the same name.
	/// </summary>
	public virtual CaretPosArray concat(CaretPosArray obj)
	{
		CaretPosArray arr = this;
		for (int i = 0; i < obj.size(); i++)
		{
			arr = arr.add(obj.get(i));
		}
		return arr;
	}

	public virtual CaretPos get(int ix)
	{
		return (CaretPos)arr.get(ix);
	}

	public virtual int find(CaretPos elem)
	{
		return arr.find(elem);
	}
	
	public override string ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); i++)
		{
			sb.append((object)get(i));
			// The separator goes after every element but the last, giving "[a, b]", or "[]" when
			// the array is empty.
			if (i < size() - 1)
			{
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}
	
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
