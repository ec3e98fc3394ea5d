/*
 * Typed, non-mutating wrapper over ObjectArray for Col elements. add, put and insert check the
 * element for null, and like remove and move they wrap the inner array's result in a new ColArray
 * rather than altering this one. get casts back to Col, which holds because only Col values are
 * let in. Equality and hash defer to the inner array.
 */
namespace genrap.odl.intf.types.query;

using System;
using System.Text;

using schema.runtime.@internal.datatypes;
using schema.runtime.err;

////// Used for describing result set columns meta data.
public class ColArray : schema.runtime.datatypes.ImmObject
{
	public static readonly ColArray EMPTY = new ColArray();
	
	readonly ObjectArray arr;
	
	ColArray(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public ColArray() : this(ObjectArray.ZERO) {}
	
	/// <summary>
	/// Needs a non-null argument because obj.arr is dereferenced; Equals checks the type before
	/// calling this.
	/// </summary>
	public virtual bool eq(ColArray obj)
	{
		return arr.Equals((Object)obj.arr);
	}
	public override bool Equals(Object obj)
	{
		return obj is ColArray && eq((ColArray)obj);
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	public virtual ColArray add(Col elem)
	{
		SchemaException.ensure(elem != null);
		return new ColArray(arr.add((Object)elem));
	}
	public virtual ColArray put(int i, Col elem)
	{
		SchemaException.ensure(elem != null);
		return new ColArray(arr.put(i, (Object)elem));
	}
	public virtual ColArray insert(int pos, Col elem)
	{
		SchemaException.ensure(elem != null);
		return new ColArray(arr.insert(pos, (Object)elem));
	}
	public virtual ColArray remove(int index)
	{
		return new ColArray(arr.remove(index));
	}
	public virtual ColArray move(int oldpos, int newpos)
	{
		return new ColArray(arr.move(oldpos, newpos));
	}
	
	/// <summary>
	/// Example: [a].concat([b, c]) adds b and then c, giving [a, b, c] after one intermediate
	/// array; concatenating EMPTY returns this same instance.
	/// </summary>
	public virtual ColArray concat(ColArray obj)
	{
		var result = this;
		for (var i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}
	
	/// <summary>
	/// No bounds check here, so whatever arr.get does with a bad index applies.
	/// </summary>
	public virtual Col get(int ix)
	{
		return (Col)arr.get(ix);
	}
	
	public virtual int find(Col elem)
	{
		return arr.find((Object)elem);
	}
	
	public override String ToString()
	{
		var result = new StringBuilder();
		result.Append('[');
		for (var i = 0; i < this.size(); i++)
		{
			result.Append(get(i));
			if (i < this.size() - 1)
			{
				result.Append(", ");
			}
		}
		result.Append(']');
		return result.ToString();
	}

	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
	
	
}
