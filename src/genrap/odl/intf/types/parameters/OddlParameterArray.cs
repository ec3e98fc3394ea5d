/*
 * Wraps an ObjectArray of OddlParameter values behind a typed API in which every editing method
 * returns a new OddlParameterArray instead of changing the receiver. The methods cast to and from
 * Object, and add, put and insert each reject null first, so only non-null parameters are let in.
 * Equality and hashing are both handed to the inner array.
 */
namespace genrap.odl.intf.types.parameters;

using System;
using System.Text;

using schema.runtime.@internal.datatypes;
using schema.runtime.err;

////// ODDL Parameter set definition.
public class OddlParameterArray : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty instance, built over ObjectArray.ZERO through the public constructor.
	/// </summary>
	public static readonly OddlParameterArray EMPTY = new OddlParameterArray();
	
	readonly ObjectArray arr;
	
	/// <summary>
	/// Private, so outside callers start from EMPTY or the parameterless constructor and grow the
	/// array only through the checked methods.
	/// </summary>
	OddlParameterArray(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public OddlParameterArray() : this(ObjectArray.ZERO) {}
	
	/// <summary>
	/// obj must be non-null because obj.arr is read directly; Equals screens out null with its type
	/// test before calling this.
	/// </summary>
	public virtual bool eq(OddlParameterArray obj)
	{
		return arr.Equals((Object)obj.arr);
	}
	public override bool Equals(Object obj)
	{
		return obj is OddlParameterArray && eq((OddlParameterArray)obj);
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	public virtual OddlParameterArray add(OddlParameter elem)
	{
		SchemaException.ensure(elem != null);
		return new OddlParameterArray(arr.add((Object)elem));
	}
	public virtual OddlParameterArray put(int i, OddlParameter elem)
	{
		SchemaException.ensure(elem != null);
		return new OddlParameterArray(arr.put(i, (Object)elem));
	}
	public virtual OddlParameterArray insert(int pos, OddlParameter elem)
	{
		SchemaException.ensure(elem != null);
		return new OddlParameterArray(arr.insert(pos, (Object)elem));
	}
	public virtual OddlParameterArray remove(int index)
	{
		return new OddlParameterArray(arr.remove(index));
	}
	public virtual OddlParameterArray move(int oldpos, int newpos)
	{
		return new OddlParameterArray(arr.move(oldpos, newpos));
	}
	
	/// <summary>
	/// Appends obj's elements one at a time through add, so each passes the null check; with an
	/// empty obj the loop never runs and this same instance is returned.
	/// </summary>
	public virtual OddlParameterArray concat(OddlParameterArray obj)
	{
		var result = this;
		for (var i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}
	
	public virtual OddlParameter get(int ix)
	{
		return (OddlParameter)arr.get(ix);
	}
	
	public virtual int find(OddlParameter elem)
	{
		return arr.find((Object)elem);
	}
	
	/// <summary>
	/// Separator is skipped after the last element, so two elements give "[a, b]" and an empty
	/// array gives "[]".
	/// </summary>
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
