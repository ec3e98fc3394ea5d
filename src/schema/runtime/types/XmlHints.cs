/*
 * Wraps an ObjectArray as a typed list of XmlHint values. Every edit returns a new XmlHints built
 * on the ObjectArray result, and the receiver's readonly array is left as it was. Element-adding
 * calls reject null. Equals and GetHashCode both delegate to the wrapped array.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace schema.runtime.types
{
	/// <remarks>
	/// Schema array: xmlHint
	/// </remarks>
	public class XmlHints : ImmObject
	{
		/// <summary>
		/// Shared instance around ObjectArray.ZERO.
		/// </summary>
		public static readonly XmlHints EMPTY = new XmlHints();

		private readonly ObjectArray arr;

		private XmlHints(ObjectArray arr)
		{
			this.arr = arr;
		}

		public XmlHints()
			:
			this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must be non-null; Equals screens null out with its type test first.
		/// </summary>
		public virtual bool eq(XmlHints obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is XmlHints
				&& eq((XmlHints) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual XmlHints add(XmlHint elem)
		{
			SchemaException.ensure(elem != null);
			return new XmlHints(arr.add(elem));
		}

		public virtual XmlHints put(int i, XmlHint elem)
		{
			SchemaException.ensure(elem != null);
			return new XmlHints(arr.put(i, elem));
		}

		public virtual XmlHints insert(int pos, XmlHint elem)
		{
			SchemaException.ensure(elem != null);
			return new XmlHints(arr.insert(pos, elem));
		}

		public virtual XmlHints remove(int index)
		{
			return new XmlHints(arr.remove(index));
		}

		public virtual XmlHints move(int oldpos, int newpos)
		{
			return new XmlHints(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's hints in order through add; e.g. [h1] concat [h2] gives [h1, h2], and an
		/// empty obj yields this itself.
		/// </summary>
		public virtual XmlHints concat(XmlHints obj)
		{
			XmlHints acc = this;
			for(int i = 0; i < obj.size(); i++)
				acc = acc.add(obj.get(i));
			return acc;
		}

		public virtual XmlHint get(int ix)
		{
			// Cast back from object storage; the add, put and insert paths only ever store
			// XmlHint.
			return (XmlHint) arr.get(ix);
		}

		public virtual int find(XmlHint elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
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
