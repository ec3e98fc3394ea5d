/*
 * Ordered list of FormattedParElem built on an ObjectArray. add, put and insert refuse null
 * elements. Each of these, like remove and move, returns a new FormattedParElems wrapping the
 * array the ObjectArray call returns. Equality, size, find and hashing are forwarded to the
 * ObjectArray, so no hash is cached here.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	public class FormattedParElems : ImmObject
	{
		/// <summary>
		/// Shared empty list built from ObjectArray.ZERO.
		/// </summary>
		public static readonly FormattedParElems EMPTY = new FormattedParElems();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private FormattedParElems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public FormattedParElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{}

		public virtual bool eq(FormattedParElems obj)
		{
			{
				// Element comparison is left entirely to ObjectArray.Equals.
				return arr.Equals(obj.arr);
			}
		}

		public override bool Equals(object obj)
			{
			return (obj is FormattedParElems && eq((FormattedParElems)obj));
		}

		public virtual int size()
		{
			{
				return arr.size();
			}
		}

		public virtual FormattedParElems add(FormattedParElem elem)
			{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FormattedParElems(arr.add(elem));
		}

		public virtual FormattedParElems put(int i, FormattedParElem elem)
			{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FormattedParElems(arr.put(i,elem));
		}

		public virtual FormattedParElems insert(int pos,FormattedParElem elem)
			{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FormattedParElems(arr.insert(pos,elem));
		}

		public virtual FormattedParElems remove(int index)
		{
			{
				return new FormattedParElems(arr.remove(index));
			}
		}

		public virtual FormattedParElems move(int oldpos,int newpos)
		{
			{
				return new FormattedParElems(arr.move(oldpos,newpos));
			}
		}

		public virtual FormattedParElems concat(FormattedParElems obj)
			{
			// Appends obj's elements in order onto this through repeated add, so [a] concat [b, c]
			// gives [a, b, c]. An empty obj returns this same instance.
			FormattedParElems r = this;
			for (int i = 0; i < obj.size(); ++i) {
				r = r.add(obj.get(i));
			}
			 				
			return r;
		}

		public virtual FormattedParElem get(int ix)
			{
			// The cast assumes every stored value is a FormattedParElem, which the typed
			// parameters of add, put and insert provide.
			return (FormattedParElem)arr.get(ix);
		}

		public virtual int find(FormattedParElem elem)
			{
			return arr.find(elem);
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); ++i) {
				sb.Append(get(i));
				// Commas go only between elements, so an empty list prints as [].
				if (i < size() - 1) {					sb.Append(", ");}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			{
				return arr.GetHashCode();
			}
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
