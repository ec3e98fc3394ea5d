/*
 * Wraps an ObjectArray as a typed list of VariantLabel values. The edit methods never touch the
 * receiver: each builds a new VariantLabelArray around whatever the ObjectArray call returns. The
 * calls that add elements reject null before delegating. Equality and hashing both go to the
 * wrapped array, so they stay consistent with each other.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace schema.runtime.types
{
	/// <remarks>
	/// Schema array: variantLabel
	/// </remarks>
	public class VariantLabelArray : ImmObject
	{
		public static readonly VariantLabelArray EMPTY = new VariantLabelArray();

		private readonly ObjectArray arr;

		private VariantLabelArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public VariantLabelArray()
			:
			this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must be non-null here; Equals filters null out with its type test.
		/// </summary>
		public virtual bool eq(VariantLabelArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is VariantLabelArray
				&& eq((VariantLabelArray) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual VariantLabelArray add(VariantLabel elem)
		{
			SchemaException.ensure(elem != null);
			return new VariantLabelArray(arr.add(elem));
		}

		public virtual VariantLabelArray put(int i, VariantLabel elem)
		{
			SchemaException.ensure(elem != null);
			return new VariantLabelArray(arr.put(i, elem));
		}

		public virtual VariantLabelArray insert(int pos, VariantLabel elem)
		{
			SchemaException.ensure(elem != null);
			return new VariantLabelArray(arr.insert(pos, elem));
		}

		public virtual VariantLabelArray remove(int index)
		{
			return new VariantLabelArray(arr.remove(index));
		}

		public virtual VariantLabelArray move(int oldpos, int newpos)
		{
			return new VariantLabelArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one through add, so each passes the null check; e.g. [a]
		/// concat [b, c] gives [a, b, c], and an empty obj returns this itself.
		/// </summary>
		public virtual VariantLabelArray concat(VariantLabelArray obj)
		{
			VariantLabelArray acc = this;
			for(int i = 0; i < obj.size(); i++)
				acc = acc.add(obj.get(i));
			return acc;
		}

		public virtual VariantLabel get(int ix)
		{
			return (VariantLabel) arr.get(ix);
		}

		public virtual int find(VariantLabel elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			// Separator goes after every element but the last, e.g. [x, y]; an empty array prints
			// [].
			for(int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
