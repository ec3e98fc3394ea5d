/*
 * Holds an immutable ordered list of RtfBasicElem values on top of an ObjectArray. Each change
 * method applies the matching ObjectArray operation and wraps the returned array in a new
 * RtfElems. Equality, size, lookup and hashing are handed straight to the array.
 */
namespace genrap
{ 
namespace renderschema
{ 
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using java.io;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RtfElems : ImmObject
{
	public static readonly RtfElems EMPTY = new RtfElems();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private RtfElems(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	/// <summary>
	/// Starts from ObjectArray.ZERO, the same array that EMPTY wraps.
	/// </summary>
	public RtfElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	public virtual bool eq(RtfElems obj)
	{
		return this.arr.Equals(obj.arr);
	}

	public override bool Equals(object obj)
	{
		return obj is RtfElems && this.eq((RtfElems)obj);
	}

	public virtual int size()
	{
		return this.arr.size();
	}

	/// <summary>
	/// Only add, put and insert pass elem != null to SchemaException.ensure; remove and move take
	/// just positions.
	/// </summary>
	public virtual RtfElems add(RtfBasicElem elem)
	{
		SchemaException.ensure(elem != null);
		return new RtfElems(this.arr.add(elem));
	}

	public virtual RtfElems put(int i, RtfBasicElem elem)
	{
		SchemaException.ensure(elem != null);
		return new RtfElems(this.arr.put(i, elem));
	}

	public virtual RtfElems insert(int pos, RtfBasicElem elem)
	{
		SchemaException.ensure(elem != null);
		return new RtfElems(this.arr.insert(pos, elem));
	}

	public virtual RtfElems remove(int index)
	{
		return new RtfElems(this.arr.remove(index));
	}

	public virtual RtfElems move(int oldpos, int newpos)
	{
		return new RtfElems(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends the elements of obj one by one in order, so the result reads this followed by obj;
	/// an empty obj returns this unchanged.
	/// </summary>
	public virtual RtfElems concat(RtfElems obj)
	{
		RtfElems rtfElems = this;
		for (int i = 0; i < obj.size(); i++)
		{
			rtfElems = rtfElems.add(obj.get(i));
		}
		return rtfElems;
	}

	public virtual RtfBasicElem get(int ix)
	{
		return (RtfBasicElem)this.arr.get(ix);
	}

	public virtual int find(RtfBasicElem elem)
	{
		return this.arr.find(elem);
	}

	/// <summary>
	/// Separates elements with ", " but omits it after the last one, giving [] for an empty list
	/// and [text(a), text(b)] for two text elements.
	/// </summary>
	public override string ToString()
	{
		StringBuffer stringBuffer = new StringBuffer();
		stringBuffer.append("[");
		for (int i = 0; i < this.size(); i++)
		{
			stringBuffer.append(this.get(i));
			if (i < this.size() - 1)
			{
				stringBuffer.append(", ");
			}
		}
		stringBuffer.append("]");
		return stringBuffer.ToString();
	}

	public override int GetHashCode()
	{
		return this.arr.GetHashCode();
	}


	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
}
