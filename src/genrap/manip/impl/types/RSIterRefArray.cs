/*
 * Wraps an ObjectArray of IterRef elements as a value object. Each change (add, put, insert,
 * remove, move, concat) leaves this instance as it is and returns a new wrapper around whatever
 * array the matching ObjectArray operation returns. Equality and hashing both go straight to the
 * wrapped array, so two wrappers are equal exactly when their arrays are.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
namespace genrap.manip.impl.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSIterRefArray : ImmObject
{
	/// <summary>
	/// Shared empty instance. The public constructor builds an equivalent one around
	/// ObjectArray.ZERO.
	/// </summary>
	public static readonly RSIterRefArray EMPTY = new RSIterRefArray();
	readonly ObjectArray arr;

	/// <summary>
	/// Used by every modifier to wrap the array that ObjectArray produced.
	/// </summary>
	RSIterRefArray(ObjectArray arr)
	{
		this.arr = arr;
	}

	public RSIterRefArray()
	: this(ObjectArray.ZERO)
	{
	}

	public virtual bool eq(RSIterRefArray obj)
	{
		return arr.Equals(obj.arr);
	}

	public override bool Equals(object obj)
	{
		return (obj is RSIterRefArray && eq((RSIterRefArray) obj));
	}

	public virtual int size()
	{
		return arr.size();
	}

	public virtual RSIterRefArray add(IterRef elem)
	{
		// A null element is refused before the array is touched, so elements added through add,
		// put or insert are never null.
		SchemaException.ensure(elem != null);
		return new RSIterRefArray(arr.add(elem));
	}

	public virtual RSIterRefArray put(int i, IterRef elem)
	{
		SchemaException.ensure(elem != null);
		return new RSIterRefArray(arr.put(i, elem));
	}

	public virtual RSIterRefArray insert(int pos, IterRef elem)
	{
		SchemaException.ensure(elem != null);
		return new RSIterRefArray(arr.insert(pos, elem));
	}

	public virtual RSIterRefArray remove(int index)
	{
		return new RSIterRefArray(arr.remove(index));
	}

	public virtual RSIterRefArray move(int oldpos, int newpos)
	{
		return new RSIterRefArray(arr.move(oldpos, newpos));
	}

	public virtual RSIterRefArray concat(RSIterRefArray obj)
	{
		// Starts from this and appends obj's elements one by one through add, so each one passes
		// the null check again; if obj is empty, this same instance is returned.
		RSIterRefArray result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}

	public virtual IterRef get(int ix)
	{
		return (IterRef) arr.get(ix);
	}

	public virtual int find(IterRef elem)
	{
		return arr.find(elem);
	}

	public override string ToString()
	{
		var sb = new java.lang.StringBuffer();
		sb.append("[");
		// Commas go only between elements: elements a and b print as [a, b], and an empty array
		// prints as [].
		for (int i = 0; i < size(); i++)
		{
			sb.append(get(i));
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
}
}
