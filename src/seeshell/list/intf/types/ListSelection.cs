/*
 * Represents a list selection as a sequence of ints stored in an ObjectArray of boxed
 * java.lang.Integer values. Every modifier passes its arguments to the matching ObjectArray call
 * and wraps the returned array in a new ListSelection; get unboxes on the way out. Equality and
 * hashing are delegated to the array.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace seeshell.list.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListSelection : ImmObject
	{
		/// <summary>
		/// Builds on ObjectArray.ZERO, the same array EMPTY uses.
		/// </summary>
		public ListSelection() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// obj must be non-null because its array is read directly; unlike Equals, there is no type
		/// or null guard here.
		/// </summary>
		public virtual bool eq(ListSelection obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return obj is ListSelection && this.eq((ListSelection)obj);
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		public virtual ListSelection add(int elem)
		{
			SchemaException.ensure(true);
			// Each int is boxed into a java.lang.Integer because the backing array stores objects;
			// get reverses this.
			return new ListSelection(this.arr.add(new java.lang.Integer(elem)));
		}
		public virtual ListSelection put(int i, int elem)
		{
			SchemaException.ensure(true);
			return new ListSelection(this.arr.put(i, new java.lang.Integer(elem)));
		}
		public virtual ListSelection insert(int pos, int elem)
		{
			SchemaException.ensure(true);
			return new ListSelection(this.arr.insert(pos, new java.lang.Integer(elem)));
		}
		public virtual ListSelection remove(int index)
		{
			return new ListSelection(this.arr.remove(index));
		}
		public virtual ListSelection move(int oldpos, int newpos)
		{
			return new ListSelection(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Starts from this and calls add once per element of obj, from index 0 upward; an empty
		/// obj returns this very instance rather than a copy.
		/// </summary>
		public virtual ListSelection concat(ListSelection obj)
		{
			ListSelection listSelection = this;
			for (int i = 0; i < obj.size(); i++)
			{
				listSelection = listSelection.add(obj.get(i));
			}
			return listSelection;
		}
		public virtual int get(int ix)
		{
			// The cast assumes each stored element is a java.lang.Integer, which holds while
			// elements enter only through add, put and insert.
			java.lang.Integer integer = (java.lang.Integer)this.arr.get(ix);
			return integer.intValue();
		}
		public virtual int find(int elem)
		{
			return this.arr.find(new java.lang.Integer(elem));
		}
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			// Elements 3 and 7 give [3, 7], and an empty selection gives [].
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
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private ListSelection(ObjectArray arr)
		{
			this.arr = arr;
		}
		public static readonly ListSelection EMPTY = new ListSelection(ObjectArray.ZERO);

		private readonly ObjectArray arr;
	}
}
