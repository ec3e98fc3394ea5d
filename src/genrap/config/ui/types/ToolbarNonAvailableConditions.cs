namespace genrap.config.ui.types {

using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

/// An immutable list of conditions. The ordering of elements in the list is user-defined and
/// maintained.
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarNonAvailableConditions : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty list; no operation modifies an instance, so sharing is harmless.
	/// </summary>
	public static readonly ToolbarNonAvailableConditions EMPTY = new ToolbarNonAvailableConditions();
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private ToolbarNonAvailableConditions(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}

	/// Constructs a new empty instance.
	public ToolbarNonAvailableConditions()
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	/// Test the interpretation of this value for logical equality by structural recursion.
	public virtual bool eq(ToolbarNonAvailableConditions obj)
	{
		// Throws when the argument is null, unlike Equals, which returns false for null.
		return this.arr.Equals(obj.arr);
	}

	/// Test the interpretation of this value for logical equality by structural recursion.
	public override bool Equals(object obj)
	{
		return obj is ToolbarNonAvailableConditions && this.eq((ToolbarNonAvailableConditions)obj);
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
	public virtual ToolbarNonAvailableConditions add(ToolbarNonAvailableCondition elem)
	{
		// Null conditions are refused, so every stored entry can be printed and hashed.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarNonAvailableConditions(this.arr.add(elem));
	}

	/// Replaces the element at the given position, indexed from zero.
	/// 
	/// @param i the new element's position
	/// @param elem the new element
	/// @return the new value with the given element
	/// @exception SchemaException if the element is <code>null</code>
	public virtual ToolbarNonAvailableConditions put(int i, ToolbarNonAvailableCondition elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarNonAvailableConditions(this.arr.put(i, elem));
	}

	/// Inserts the element which cannot be null at the given position (shifting the current
	/// element at this position to the next, if it exists).
	/// 
	/// @param pos the new element's position
	/// @param elem the new element
	/// @return the new value with the inserted element
	/// @exception SchemaException if the element is <code>null</code>
	public virtual ToolbarNonAvailableConditions insert(int pos, ToolbarNonAvailableCondition elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new ToolbarNonAvailableConditions(this.arr.insert(pos, elem));
	}

	/// Removes the element at the given position, indexed from zero. Elements above the given
	/// position are shifted down by one position.
	/// 
	/// @param index the position of the element to remove
	/// @return the new value with the removed element
	public virtual ToolbarNonAvailableConditions remove(int index)
	{
		// Index checks are left to the underlying array; out-of-range positions fail there.
		return new ToolbarNonAvailableConditions(this.arr.remove(index));
	}

	/// Moves the element at oldpos to position newpos, otherwise shifting all elements
	/// to make the move possible.
	/// 
	/// @param oldpos the original position
	/// @param newpos the desired new position
	/// @return the new value with moved elements
	public virtual ToolbarNonAvailableConditions move(int oldpos, int newpos)
	{
		return new ToolbarNonAvailableConditions(this.arr.move(oldpos, newpos));
	}

	/// Concatenates the given list at the end of this one.
	/// 
	/// @param obj the list to append
	/// @return the concatenation of the two lists
	public virtual ToolbarNonAvailableConditions concat(ToolbarNonAvailableConditions obj)
	{
		// Builds a new list per appended condition; appending an empty list returns this same
		// instance.
		ToolbarNonAvailableConditions result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}

	/// Gets the element at the given position, indexed from zero.
	public virtual ToolbarNonAvailableCondition get(int ix)
	{
		// The cast cannot fail, because only ToolbarNonAvailableCondition values can be added.
		return (ToolbarNonAvailableCondition)(object)this.arr.get(ix);
	}

	/// Finds the position of the given element, indexed from zero, or -1 if the element
	/// is not present in the list.
	///
	/// @param elem a condition value
	public virtual int find(ToolbarNonAvailableCondition elem)
	{
		// Position of the first matching element, or -1 when absent.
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
