/*
 * Holds an ordered list of HTMLImage values inside a readonly ObjectArray. Each operation that
 * adds, replaces, inserts, removes or moves an element wraps the array returned by the matching
 * ObjectArray call in a new HTMLImages, so this instance keeps the same array reference. Equality
 * and hashing both go to that array, which keeps eq, Equals and GetHashCode in agreement.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
public class HTMLImages : ImmObject
{
	public static readonly HTMLImages EMPTY = new HTMLImages();
	private readonly ObjectArray arr;
	private HTMLImages(ObjectArray arr)
	{ this.arr = arr; }
	public HTMLImages() : this(ObjectArray.ZERO) {}
	public virtual bool eq(HTMLImages obj){
		return arr.Equals(obj.arr);
	}
	/// <summary>
	/// Overrides:
	/// equals in class Object*
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// an object of this type and has the same value as this object. *
	///</summary>
	public override bool Equals(Object obj){
		return obj is HTMLImages
				&& eq((HTMLImages)obj);
	}
	public virtual int size()
	{ return arr.size(); }
	public virtual HTMLImages add(HTMLImage elem)
	{
		// Only add, put and insert take an element, and each rejects null through
		// SchemaException.ensure before the array is touched.
		SchemaException.ensure(elem != null);
		return new HTMLImages(arr.add(elem));
	}
	public virtual HTMLImages put(int i, HTMLImage elem)
	{
		SchemaException.ensure(elem != null);
		return new HTMLImages(arr.put(i, elem));
	}
	public virtual HTMLImages insert(int pos, HTMLImage elem)
	{
		SchemaException.ensure(elem != null);
		return new HTMLImages(arr.insert(pos, elem));
	}
	public virtual HTMLImages remove(int index)
	{ return new HTMLImages(arr.remove(index)); }
	public virtual HTMLImages move(int oldpos, int newpos)
	{ return new HTMLImages(arr.move(oldpos, newpos)); }
	public virtual HTMLImages concat(HTMLImages obj){
		// Appends the argument's elements one at a time, in order. For example, a list of 2 joined
		// with a list of 3 makes three add calls and gives size 5. An empty argument returns this.
		HTMLImages arr = this;
		for(int i = 0; i < obj.size(); i++)
			arr = arr.add(obj.get(i));
		return arr;
	}
	public virtual HTMLImage get(int ix)
	{ return (HTMLImage)arr.get(ix); }
	public virtual int find(HTMLImage elem)
	{ return arr.find(elem); }
	public override String ToString()
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append('[');
		for(int i = 0; i < size(); i++) {
			text.Append(get(i));
			// The separator goes only between elements, so an empty list prints [].
			if(i < size() - 1)
				text.Append(", ");
		}
		text.Append(']');
		return text.ToString();
	}
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
}
}
