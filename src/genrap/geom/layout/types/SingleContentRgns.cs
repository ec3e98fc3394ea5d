/*
 * Immutable list of SingleContentRgn values backed by a ListObjectArray, with EMPTY as a starting
 * point. add wraps whatever arr.add returns in a new instance instead of changing this one, and
 * size, get, eq and GetHashCode all defer to that array.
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
	public class SingleContentRgns : ImmObject
	{
		/// <summary>
		/// Shared empty list, built through the public constructor on ListObjectArray.ZERO.
		/// </summary>
		public static readonly SingleContentRgns EMPTY = new SingleContentRgns();
		private readonly ListObjectArray arr;
		private SingleContentRgns(ListObjectArray arr)
		{
			this.arr = arr;
		}
		public SingleContentRgns()
			: this(ListObjectArray.ZERO)
		{
		}
		public virtual bool eq(SingleContentRgns obj)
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
		public  override bool Equals(object obj)
		{
			return !(obj is SingleContentRgns) || !eq((SingleContentRgns)obj) ? false : true;
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual SingleContentRgns add(SingleContentRgn elem)
		{
			SchemaException.ensure(elem != null);
			// A null element fails ensure before the array is touched.
			return new SingleContentRgns(arr.add(elem));
		}
		public virtual SingleContentRgn get(int ix)
		{
			return (SingleContentRgn)arr.get(ix);
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("[");
			{
				// The comma-space goes only between elements, so three entries print as [a, b, c]
				// and none print as [].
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
			// Like eq, this looks only at arr, so the two stay consistent.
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
