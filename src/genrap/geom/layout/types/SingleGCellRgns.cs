/*
 * Immutable sequence of SingleGCellRgn entries backed by a ListObjectArray, with an EMPTY instance
 * to grow from. add rejects null and returns a new wrapper around the result of arr.add, while
 * size, get, eq and GetHashCode all delegate to the array.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.geom_doc;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.intf.types;
using genrap.reportschema;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.geom.layout.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleGCellRgns : ImmObject
	{
		public static readonly SingleGCellRgns EMPTY = new SingleGCellRgns();
		private readonly ListObjectArray arr;
		private SingleGCellRgns(ListObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// The public constructor gives an empty list over ListObjectArray.ZERO; EMPTY is created
		/// this way.
		/// </summary>
		public SingleGCellRgns()
			: this(ListObjectArray.ZERO)
		{
		}
		public virtual bool eq(SingleGCellRgns obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// After the null and identity checks, the contents are compared through arr.Equals.
			return arr.Equals(obj.arr);
		}
		public  override bool Equals(object obj)
		{
			return !(obj is SingleGCellRgns) || !eq((SingleGCellRgns)obj) ? false : true;
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual SingleGCellRgns add(SingleGCellRgn elem)
		{
			SchemaException.ensure(elem != null);
			return new SingleGCellRgns(arr.add(elem));
		}
		public virtual SingleGCellRgn get(int ix)
		{
			// Casts the stored object back to SingleGCellRgn; range checking is left to arr.get.
			return (SingleGCellRgn)arr.get(ix);
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("[");
			{
				// A separator follows every entry except the last, so two entries print as [a, b].
				for (int i = 0; i < size(); i++)
				{
					s.append(get(i));
					if (i < size() - 1)
					{
						s.append(", ");
					}
				}
			}
			s.append("]");
			return s.ToString();
		}
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
