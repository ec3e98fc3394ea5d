/*
 * Holds an immutable list of DrawCmd values on top of a ListObjectArray. add returns a new
 * DrawCmds wrapping the array that arr.add gives back, and leaves this one as it is. Equality and
 * hashing defer entirely to the array.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.renderschema
{

public class DrawCmds : ImmObject
{ 
	/// <summary>
	/// Shared empty list. The public constructor also starts from ListObjectArray.ZERO.
	/// </summary>
	public static readonly DrawCmds EMPTY = new DrawCmds();
	private readonly ListObjectArray arr;
	private DrawCmds(ListObjectArray arr) : base()
	{
		this.arr = arr;
	}
	public DrawCmds() : this(ListObjectArray.ZERO)
	{
	}
	public virtual bool eq(DrawCmds obj)
	{ 
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return arr.Equals(obj.arr);
	}
	public override bool Equals(object obj)
	{ 
		return (obj is DrawCmds) && eq((DrawCmds)obj);
	}
	public virtual int size()
	{ 
		return arr.size();
	}
	/// <summary>
	/// Null commands are rejected before they reach the array.
	/// </summary>
	public virtual DrawCmds add(DrawCmd elem)
	{ 
		SchemaException.ensure(elem != null);
		return new DrawCmds(arr.add(elem));
	}
	public virtual DrawCmd get(int ix)
	{ 
		return (DrawCmd) arr.get(ix);
	}
	/// <summary>
	/// Puts ", " between elements but not after the last one, so two commands print as [a, b] and
	/// an empty list prints as [].
	/// </summary>
	public override string ToString()
	{ 
		StringBuilder result = new StringBuilder();
		result.Append("[");
		for (int ix = 0; ix < size(); ix++)
		{
			result.Append(get(ix));
			if (ix < size() - 1)
			{
				result.Append(", ");
			}
		}
		result.Append("]");
		return result.ToString();
	}
	public override int GetHashCode()
	{ 
		return arr.GetHashCode();
	}
	public new virtual object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}
}

}
