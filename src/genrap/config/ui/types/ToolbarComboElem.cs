namespace genrap.config.ui.types {

using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

/// An immutable list of actions. The ordering of elements in the list is user-defined and
/// maintained.
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarComboElem : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty list; all operations return new lists, so sharing it cannot leak changes.
	/// </summary>
	public static readonly ToolbarComboElem EMPTY = new ToolbarComboElem();
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private ToolbarComboElem(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	/// Constructs a new empty instance.
	public ToolbarComboElem()
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// Test the interpretation of this value for logical equality by structural recursion.
	public virtual bool eq(ToolbarComboElem obj)
	{
		// Throws when the argument is null, unlike Equals, which returns false for null.
		return this.arr.Equals(obj.arr);
	}

	/// Test the interpretation of this value for logical equality by structural recursion.
	public override bool Equals(object obj)
	{
		return obj is ToolbarComboElem && this.eq((ToolbarComboElem)obj);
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
	public virtual ToolbarComboElem add(ActionType elem)
	{
		// Null elements are refused so get never returns null and ToString never prints it.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarComboElem(this.arr.add(elem));
	}

	/// Replaces the element at the given position, indexed from zero.
	/// 
	/// @param i the new element's position
	/// @param elem the new element
	/// @return the new value with the given element
	/// @exception SchemaException if the element is <code>null</code>
	public virtual ToolbarComboElem put(int i, ActionType elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarComboElem(this.arr.put(i, elem));
	}

	/// Inserts the element which cannot be null at the given position (shifting the current
	/// element at this position to the next, if it exists).
	/// 
	/// @param pos the new element's position
	/// @param elem the new element
	/// @return the new value with the inserted element
	/// @exception SchemaException if the element is <code>null</code>
	public virtual ToolbarComboElem insert(int pos, ActionType elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarComboElem(this.arr.insert(pos, elem));
	}

	/// Removes the element at the given position, indexed from zero. Elements above the given
	/// position are shifted down by one position.
	/// 
	/// @param index the position of the element to remove
	/// @return the new value with the removed element
	public virtual ToolbarComboElem remove(int index)
	{
		// Index checks are left to the underlying array; an out-of-range index fails there, not
		// here.
		return new ToolbarComboElem(this.arr.remove(index));
	}

	/// Moves the element at oldpos to position newpos, otherwise shifting all elements
	/// to make the move possible.
	/// 
	/// @param oldpos the original position
	/// @param newpos the desired new position
	/// @return the new value with moved elements
	public virtual ToolbarComboElem move(int oldpos, int newpos)
	{
		return new ToolbarComboElem(this.arr.move(oldpos, newpos));
	}

	/// Concatenates the given list at the end of this one.
	/// 
	/// @param obj the list to append
	/// @return the concatenation of the two lists
	public virtual ToolbarComboElem concat(ToolbarComboElem obj)
	{
		// Appends one element at a time, so each step builds a new list; appending an empty list
		// returns this same instance.
		ToolbarComboElem result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}

	/// Gets the element at the given position, indexed from zero.
	public virtual ActionType get(int ix)
	{
		// The array only ever holds ActionType values, because add, put and insert accept nothing
		// else.
		return (ActionType)(object)this.arr.get(ix);
	}

	/// Finds the position of the given element, indexed from zero, or -1 if the element
	/// is not present in the list.
	///
	/// @param elem an enumeration value
	public virtual int find(ActionType elem)
	{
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
			// No separator after the last element; an empty list prints as "[]".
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
