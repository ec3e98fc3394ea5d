/*
 * Holds an ordered, immutable list of AdvExprEntityField elements backed by an ObjectArray. Each
 * change wraps the array returned by the matching ObjectArray operation in a new list and leaves
 * this list untouched. add, put and insert reject null elements. Equality and hashing are
 * delegated to the backing array, and EMPTY is a shared zero-length list.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using java.lang;

namespace genrap.manip.impl.types
{
public class AdvExprEntityFields : ImmObject
{
	
	public static readonly AdvExprEntityFields EMPTY = new AdvExprEntityFields();
	
	private readonly ObjectArray arr;
	
	private AdvExprEntityFields(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public AdvExprEntityFields() : this(ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Reads obj.arr directly, so a null argument raises NullReferenceException here; Equals
	/// screens out null before calling this.
	/// </summary>
	public virtual bool eq(AdvExprEntityFields obj)
	{
		return arr.Equals(obj.arr);
	}
	
	public override bool Equals(object obj)
	{
		return (obj is AdvExprEntityFields) && eq((AdvExprEntityFields)obj);
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	public virtual AdvExprEntityFields add(AdvExprEntityField elem)
	{
		SchemaException.ensure(elem != null);
		return new AdvExprEntityFields(arr.add(elem));
	}
	
	public virtual AdvExprEntityFields put(int i, AdvExprEntityField elem)
	{
		SchemaException.ensure(elem != null);
		return new AdvExprEntityFields(arr.put(i, elem));
	}
	
	public virtual AdvExprEntityFields insert(int pos, AdvExprEntityField elem)
	{
		SchemaException.ensure(elem != null);
		return new AdvExprEntityFields(arr.insert(pos, elem));
	}
	
	public virtual AdvExprEntityFields remove(int index)
	{
		return new AdvExprEntityFields(arr.remove(index));
	}
	
	public virtual AdvExprEntityFields move(int oldpos, int newpos)
	{
		return new AdvExprEntityFields(arr.move(oldpos, newpos));
	}
	
	/// <summary>
	/// Appends obj's elements one at a time in their order, creating a new list at each step. For
	/// example, [a, b] concat [c] gives [a, b, c]. When obj is empty, this same instance is
	/// returned.
	/// </summary>
	public virtual AdvExprEntityFields concat(AdvExprEntityFields obj)
	{
		AdvExprEntityFields res = this;
		for (int i = 0;i < obj.size();i++)
		{
			res = res.add(obj.get(i));
		}
		return res;
	}
	
	public virtual AdvExprEntityField get(int ix)
	{
		return (AdvExprEntityField)arr.get(ix);
	}
	
	public virtual int find(AdvExprEntityField elem)
	{
		return arr.find(elem);
	}
	
	/// <summary>
	/// Separates elements with ", " and omits it after the last element, so two elements print as
	/// [a, b] and an empty list prints as [].
	/// </summary>
	public override string ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("[");
		for (int j = 0;j < size();j++)
		{
			buf.append(get(j));
			if (j < size() - 1)
			{
				buf.append(", ");
			}
		}
		buf.append("]");
		return buf.ToString();
	}
	
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
	
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}}
