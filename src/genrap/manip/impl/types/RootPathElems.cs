using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootPathElems : ImmObject
	{
		public static readonly RootPathElems EMPTY = new RootPathElems();
		private readonly ObjectArray arr;
		private RootPathElems(ObjectArray arr)
		{
			this.arr = arr;
		}
		public RootPathElems() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Compares whole backing arrays, so order matters: the same elements in another order are
		/// not equal.
		/// </summary>
		public virtual bool eq(RootPathElems obj)
		{
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj)
		{
			return (obj is RootPathElems) ? this.eq((RootPathElems)obj) : false;
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual RootPathElems add(RootPathElem elem)
		{
			SchemaException.ensure(elem != null);
			RootPathElems res = new RootPathElems(arr.add(elem));
			return res;
		}
		public virtual RootPathElems put(int i, RootPathElem elem)
		{
			SchemaException.ensure(elem != null);
			RootPathElems res = new RootPathElems(arr.put(i, elem));
			return res;
		}
		public virtual RootPathElems insert(int pos, RootPathElem elem)
		{
			SchemaException.ensure(elem != null);
			RootPathElems res = new RootPathElems(arr.insert(pos, elem));
			return res;
		}
		public virtual RootPathElems remove(int index)
		{
			RootPathElems res = new RootPathElems(arr.remove(index));
			return res;
		}
		public virtual RootPathElems move(int oldpos, int newpos)
		{
			RootPathElems res = new RootPathElems(arr.move(oldpos, newpos));
			return res;
		}
		/// <summary>
		/// Appends the argument's elements one by one in order, keeping the null check of add; an
		/// empty argument returns this same instance.
		/// </summary>
		public virtual RootPathElems concat(RootPathElems obj)
		{
			RootPathElems res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual RootPathElem get(int ix)
		{
			RootPathElem res = (RootPathElem)(arr.get(ix));
			return res;
		}
		public virtual int find(RootPathElem elem)
		{
			return arr.find(elem);
		}
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("[");
			for (int i = 0; i < size(); i++)
			{
				s.append((object)this.get(i));
				// Puts a separator only between elements, so an empty list prints as "[]".
				if (i < size() - 1) s.append(", ");
			}
			s.append("]");
			return s.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
