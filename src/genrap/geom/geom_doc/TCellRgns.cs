/*
 * Holds an ordered list of TCellRgn values backed by a ListObjectArray. add builds a new TCellRgns
 * around the array returned by arr.add rather than reassigning this object's readonly arr field.
 * Equality and hashing both delegate to that backing array.
 */
namespace genrap.geom.geom_doc
{
	
	/// <summary>
	/// Immutable class created by Schema Compiler
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TCellRgns
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list built on ListObjectArray.ZERO. The public constructor wraps the same
		/// ZERO array but yields a distinct object.
		/// </summary>
		public static readonly TCellRgns EMPTY = new TCellRgns();

		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

		private TCellRgns(schema.runtime.@internal.datatypes.ListObjectArray arr)
		{
			this.arr = arr;
		}

		public TCellRgns()
			: this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
			
		}

		public virtual bool eq(TCellRgns obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return (obj is TCellRgns) && eq((TCellRgns) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// A null element is refused through SchemaException.ensure before arr.add is reached.
		/// </summary>
		public virtual TCellRgns add(TCellRgn elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TCellRgns(arr.add(elem));
		}

		public virtual TCellRgn get(int ix)
		{
			return (TCellRgn) arr.get(ix);
		}

		/// <summary>
		/// Separators go only between elements, so three cells print as [a, b, c] and an empty list
		/// prints as [].
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append('[');
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append(']');
			return buf.ToString();
		}

		/// <summary>
		/// Uses the same arr that eq compares, keeping hashing in step with equality.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
