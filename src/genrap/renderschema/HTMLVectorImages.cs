/*
 * Keeps HTMLVectorImage values in order inside a readonly ObjectArray. Every change (add, put,
 * insert, remove, move) builds a new HTMLVectorImages around the array that the same-named
 * ObjectArray method returns, and this instance's array reference stays as it was. eq, Equals and
 * GetHashCode all defer to that array, so the hash stays consistent with equality.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
public class HTMLVectorImages : ImmObject
{
	public static readonly HTMLVectorImages EMPTY = new HTMLVectorImages();
	private readonly ObjectArray arr;
	private HTMLVectorImages(ObjectArray arr)
	{ this.arr = arr; }
	/// <summary>
	/// Starts from ObjectArray.ZERO, which is the same start the shared EMPTY instance uses.
	/// </summary>
	public HTMLVectorImages() : this(ObjectArray.ZERO) {}
	public virtual bool eq(HTMLVectorImages obj){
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
		return obj is HTMLVectorImages
				&& eq((HTMLVectorImages)obj);
	}
	public virtual int size()
	{ return arr.size(); }
	public virtual HTMLVectorImages add(HTMLVectorImage elem)
	{
		// Null elements are refused here and in put and insert through SchemaException.ensure
		// before the array is changed.
		SchemaException.ensure(elem != null);
		return new HTMLVectorImages(arr.add(elem));
	}
	public virtual HTMLVectorImages put(int i, HTMLVectorImage elem)
	{
		SchemaException.ensure(elem != null);
		return new HTMLVectorImages(arr.put(i, elem));
	}
	public virtual HTMLVectorImages insert(int pos, HTMLVectorImage elem)
	{
		SchemaException.ensure(elem != null);
		return new HTMLVectorImages(arr.insert(pos, elem));
	}
	public virtual HTMLVectorImages remove(int index)
	{ return new HTMLVectorImages(arr.remove(index)); }
	public virtual HTMLVectorImages move(int oldpos, int newpos)
	{ return new HTMLVectorImages(arr.move(oldpos, newpos)); }
	public virtual HTMLVectorImages concat(HTMLVectorImages obj){
		// Each add returns a fresh object, so the local is reassigned once per element taken from
		// the argument.
		HTMLVectorImages arr = this;
		for(int i = 0; i < obj.size(); i++)
			arr = arr.add(obj.get(i));
		return arr;
	}
	public virtual HTMLVectorImage get(int ix)
	{ return (HTMLVectorImage)arr.get(ix); }
	public virtual int find(HTMLVectorImage elem)
	{ return arr.find(elem); }
	public override String ToString()
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append('[');
		for(int i = 0; i < size(); i++) {
			text.Append(get(i));
			// Separators go only between items, so a list with one element prints as [x] with no
			// trailing comma.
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
