namespace genrap.config.ui.types {

using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

/// A list of elements; with elements being ordered by user-defined position (the order might just
/// be the order of element creation if the list is not edited by the user). All the methods that
/// modify the list return a new immutable list.
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarElems : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty list; every change builds a new list, so the shared instance never changes.
	/// </summary>
	public static readonly ToolbarElems EMPTY = new ToolbarElems();
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private ToolbarElems(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	/// Constructs a new empty instance.
	public ToolbarElems()
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// Test the interpretation of this value for logical equality by structural recursion.
	public virtual bool eq(ToolbarElems obj)
	{
		// Throws when the argument is null, unlike Equals, which returns false for null.
		return this.arr.Equals(obj.arr);
	}

	/// Test the interpretation of this value for logical equality by structural recursion.
	public override bool Equals(object obj)
	{
		return obj is ToolbarElems && this.eq((ToolbarElems)obj);
	}

	public virtual int size()
	{
		return this.arr.size();
	}

	/// Appends the element, which cannot be null.
	/// 
	/// @param elem the new element,
	/// @return the new value with the appended element
	/// @exception SchemaException if the argument is <code>null</code>
	public virtual ToolbarElems add(ToolbarElem elem)
	{
		// Null elements are refused so every stored entry is a ToolbarElem and get never returns
		// null.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarElems(this.arr.add(elem));
	}

	/// Replaces the element at the given position, indexed from zero.
	/// 
	/// @param i the new element's position
	/// @param elem the new element
	/// @return the new value with the given element
	/// @exception SchemaException if the element is <code>null</code>
	public virtual ToolbarElems put(int i, ToolbarElem elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarElems(this.arr.put(i, elem));
	}

	/// Inserts the element which cannot be null at the given position (shifting the current
	/// element at this position to the next, if it exists).
	/// 
	/// @param pos the new element's position
	/// @param elem the new element
	/// @return the new value with the inserted element
	/// @exception SchemaException if the element is <code>null</code>
	public virtual ToolbarElems insert(int pos, ToolbarElem elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarElems(this.arr.insert(pos, elem));
	}

	/// Removes the element at the given position, indexed from zero. Elements above the given
	/// position are shifted down by one position.
	/// 
	/// @param index the position of the element to remove
	/// @return the new value with the removed element
	public virtual ToolbarElems remove(int index)
	{
		// Index checks are left to the underlying array, which raises any out-of-range error.
		return new ToolbarElems(this.arr.remove(index));
	}

	/// Moves the element at oldpos to position newpos, otherwise shifting all elements
	/// to make the move possible.
	/// 
	/// @param oldpos the original position
	/// @param newpos the desired new position
	/// @return the new value with moved elements
	public virtual ToolbarElems move(int oldpos, int newpos)
	{
		return new ToolbarElems(this.arr.move(oldpos, newpos));
	}

	/// Concatenates the given list at the end of this one.
	/// 
	/// @param obj the list to append
	/// @return the concatenation of the two lists
	public virtual ToolbarElems concat(ToolbarElems obj)
	{
		// Builds a new list per appended element; an empty argument returns this same instance.
		ToolbarElems result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}

	/// Gets the element at the given position, indexed from zero.
	public virtual ToolbarElem get(int ix)
	{
		// The cast cannot fail, because add, put and insert accept only ToolbarElem.
		return (ToolbarElem)(object)this.arr.get(ix);
	}

	/// Finds the position of the given element, indexed from zero, or -1 if the element
	/// is not present in the list.
	///
	/// @param elem an element value
	public virtual int find(ToolbarElem elem)
	{
		// Lookup follows the array's own matching, so the first equal element gives the position,
		// or -1 when absent.
		return this.arr.find(elem);
	}

	/// Returns a string representation of the value of this representation.
	public override string ToString()
	{
		StringBuffer buffer = new StringBuffer();
		buffer.append("[");
		for (int i = 0; i < this.size(); i++)
		{
			buffer.append((object)this.get(i));
			// No separator after the last element; an empty list prints "[]".
			if (i < this.size() - 1)
				buffer.append(", ");
		}
		buffer.append("]");
		return buffer.ToString();
	}

	/// Returns a hash code value for this value object.
	public override int GetHashCode()
	{
		return this.arr.GetHashCode();
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
