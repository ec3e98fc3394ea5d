/*
 * Holds an immutable ordered list of Rect values backed by an ObjectArray. Every editing method
 * returns a new SelectionArea wrapping the array that the corresponding ObjectArray operation
 * returns. Equality and hashing come directly from the array, so two areas with equal arrays are
 * equal.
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
public class SelectionArea : ImmObject
{
	/// <summary>
	/// Shared empty area; the public constructor wraps the same ObjectArray.ZERO.
	/// </summary>
	public static readonly SelectionArea EMPTY = new SelectionArea();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private SelectionArea(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	public SelectionArea() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	public virtual bool eq(SelectionArea obj)
	{
		return this.arr.Equals(obj.arr);
	}

	public override bool Equals(object obj)
	{
		return obj is SelectionArea && this.eq((SelectionArea)obj);
	}

	public virtual int size()
	{
		return this.arr.size();
	}

	/// <summary>
	/// elem must be non-null; the Rect is stored as given.
	/// </summary>
	public virtual SelectionArea add(Rect elem)
	{
		SchemaException.ensure(elem != null);
		return new SelectionArea(this.arr.add(elem));
	}

	public virtual SelectionArea put(int i, Rect elem)
	{
		SchemaException.ensure(elem != null);
		return new SelectionArea(this.arr.put(i, elem));
	}

	public virtual SelectionArea insert(int pos, Rect elem)
	{
		SchemaException.ensure(elem != null);
		return new SelectionArea(this.arr.insert(pos, elem));
	}

	public virtual SelectionArea remove(int index)
	{
		return new SelectionArea(this.arr.remove(index));
	}

	public virtual SelectionArea move(int oldpos, int newpos)
	{
		return new SelectionArea(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Folds over obj with add, so each of its elements is appended after all of this, keeping
	/// obj's order; concat with an empty area returns this itself.
	/// </summary>
	public virtual SelectionArea concat(SelectionArea obj)
	{
		SelectionArea selectionArea = this;
		for (int i = 0; i < obj.size(); i++)
		{
			selectionArea = selectionArea.add(obj.get(i));
		}
		return selectionArea;
	}

	public virtual Rect get(int ix)
	{
		return (Rect)this.arr.get(ix);
	}

	public virtual int find(Rect elem)
	{
		return this.arr.find(elem);
	}

	/// <summary>
	/// Calls size on each iteration to decide whether a comma follows, so a single Rect prints with
	/// no separator inside the brackets.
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
