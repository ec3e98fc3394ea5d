/*
 * Holds an ordered, immutable list whose elements are AdvExprEntityFields lists, backed by an
 * ObjectArray. Each change returns a new instance around the array produced by the matching
 * ObjectArray operation, and the current instance stays as it was. add, put and insert reject null
 * elements. Equality and hashing come from the backing array, and EMPTY is a shared zero-length
 * instance.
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
public class AdvExprEntityFieldsArray : ImmObject
{
	
	public static readonly AdvExprEntityFieldsArray EMPTY = new AdvExprEntityFieldsArray();
	
	private readonly ObjectArray arr;
	
	private AdvExprEntityFieldsArray(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public AdvExprEntityFieldsArray() : this(ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Reads obj.arr directly, so a null argument raises NullReferenceException; only Equals
	/// filters out null first.
	/// </summary>
	public virtual bool eq(AdvExprEntityFieldsArray obj)
	{
		return arr.Equals(obj.arr);
	}
	
	public override bool Equals(object obj)
	{
		return (obj is AdvExprEntityFieldsArray) && eq((AdvExprEntityFieldsArray)obj);
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	public virtual AdvExprEntityFieldsArray add(AdvExprEntityFields elem)
	{
		SchemaException.ensure(elem != null);
		return new AdvExprEntityFieldsArray(arr.add(elem));
	}
	
	public virtual AdvExprEntityFieldsArray put(int i, AdvExprEntityFields elem)
	{
		SchemaException.ensure(elem != null);
		return new AdvExprEntityFieldsArray(arr.put(i, elem));
	}
	
	public virtual AdvExprEntityFieldsArray insert(int pos, AdvExprEntityFields elem)
	{
		SchemaException.ensure(elem != null);
		return new AdvExprEntityFieldsArray(arr.insert(pos, elem));
	}
	
	public virtual AdvExprEntityFieldsArray remove(int index)
	{
		return new AdvExprEntityFieldsArray(arr.remove(index));
	}
	
	public virtual AdvExprEntityFieldsArray move(int oldpos, int newpos)
	{
		return new AdvExprEntityFieldsArray(arr.move(oldpos, newpos));
	}
	
	/// <summary>
	/// Adds obj's inner lists after this list's own, in order, and builds one new instance per
	/// element. For example, [x] concat [y, z] gives [x, y, z]. If obj is empty, the call returns
	/// this very instance.
	/// </summary>
	public virtual AdvExprEntityFieldsArray concat(AdvExprEntityFieldsArray obj)
	{
		AdvExprEntityFieldsArray res = this;
		for (int i = 0;i < obj.size();i++)
		{
			res = res.add(obj.get(i));
		}
		return res;
	}
	
	public virtual AdvExprEntityFields get(int ix)
	{
		return (AdvExprEntityFields)arr.get(ix);
	}
	
	public virtual int find(AdvExprEntityFields elem)
	{
		return arr.find(elem);
	}
	
	/// <summary>
	/// Each inner list prints through its own ToString, so the output nests, for example [[a, b],
	/// []] for a list holding one two-element list and one empty list.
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
