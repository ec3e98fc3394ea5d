/*
 * Holds RSQueryBaseRef elements in an ObjectArray behind a value-style interface. Modifiers leave
 * this instance alone and return a fresh wrapper built by the private constructor around the array
 * the underlying operation hands back. Equals and GetHashCode both defer to that array, which
 * keeps them consistent with each other.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
namespace genrap.manip.impl.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSQueryBaseRefArray : ImmObject
{
	/// <summary>
	/// One shared empty value. new RSQueryBaseRefArray() gives an equal one, since both wrap
	/// ObjectArray.ZERO.
	/// </summary>
	public static readonly RSQueryBaseRefArray EMPTY = new RSQueryBaseRefArray();
	readonly ObjectArray arr;

	RSQueryBaseRefArray(ObjectArray arr)
	{
		this.arr = arr;
	}

	public RSQueryBaseRefArray()
	: this(ObjectArray.ZERO)
	{
	}

	public virtual bool eq(RSQueryBaseRefArray obj)
	{
		return arr.Equals(obj.arr);
	}

	public override bool Equals(object obj)
	{
		// A null or non-RSQueryBaseRefArray argument fails the type test and yields false without
		// reaching eq.
		return (obj is RSQueryBaseRefArray && eq((RSQueryBaseRefArray) obj));
	}

	public virtual int size()
	{
		return arr.size();
	}

	public virtual RSQueryBaseRefArray add(RSQueryBaseRef elem)
	{
		// Checked before the array changes, so put and insert share this rule and no null
		// RSQueryBaseRef is ever added.
		SchemaException.ensure(elem != null);
		return new RSQueryBaseRefArray(arr.add(elem));
	}

	public virtual RSQueryBaseRefArray put(int i, RSQueryBaseRef elem)
	{
		SchemaException.ensure(elem != null);
		return new RSQueryBaseRefArray(arr.put(i, elem));
	}

	public virtual RSQueryBaseRefArray insert(int pos, RSQueryBaseRef elem)
	{
		SchemaException.ensure(elem != null);
		return new RSQueryBaseRefArray(arr.insert(pos, elem));
	}

	public virtual RSQueryBaseRefArray remove(int index)
	{
		return new RSQueryBaseRefArray(arr.remove(index));
	}

	public virtual RSQueryBaseRefArray move(int oldpos, int newpos)
	{
		return new RSQueryBaseRefArray(arr.move(oldpos, newpos));
	}

	public virtual RSQueryBaseRefArray concat(RSQueryBaseRefArray obj)
	{
		// Folds obj into this through repeated add calls, in obj's order. With three elements,
		// that is three new wrappers, and only the last one is returned.
		RSQueryBaseRefArray result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		}
		return result;
	}

	public virtual RSQueryBaseRef get(int ix)
	{
		// The cast relies on every entry having been added through the typed methods of this
		// class.
		return (RSQueryBaseRef) arr.get(ix);
	}

	public virtual int find(RSQueryBaseRef elem)
	{
		return arr.find(elem);
	}

	public override string ToString()
	{
		var sb = new java.lang.StringBuffer();
		sb.append("[");
		// Writes each element followed by ", " except after the last, inside square brackets.
		for (int i = 0; i < size(); i++)
		{
			sb.append(get(i));
			if (i < size() - 1)
			{
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
}
}
