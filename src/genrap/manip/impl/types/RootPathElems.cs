/*
 * Keeps an ordered list of RootPathElem values by wrapping an ObjectArray. Each change method
 * returns a new RootPathElems built from the array method's result and leaves this wrapper's field
 * alone. Reads go through get, which casts the stored object back to RootPathElem. Equality, hash
 * and find come straight from the wrapped array.
 */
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
		/// Dereferences obj, so the caller must pass a non-null value; Equals checks the type, and
		/// so null, before calling.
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
		/// <summary>
		/// A null element is refused here, and by put and insert.
		/// </summary>
		public virtual RootPathElems add(RootPathElem elem)
		{
			SchemaException.ensure(elem != null);
			return new RootPathElems(arr.add(elem));
		}
		public virtual RootPathElems put(int i, RootPathElem elem)
		{
			SchemaException.ensure(elem != null);
			return new RootPathElems(arr.put(i, elem));
		}
		public virtual RootPathElems insert(int pos, RootPathElem elem)
		{
			SchemaException.ensure(elem != null);
			return new RootPathElems(arr.insert(pos, elem));
		}
		public virtual RootPathElems remove(int index)
		{
			return new RootPathElems(arr.remove(index));
		}
		public virtual RootPathElems move(int oldpos, int newpos)
		{
			return new RootPathElems(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Walks obj from index 0 upward, adding each element to a growing result. For example,
		/// [p].concat([q, r]) passes through [p, q] and then returns [p, q, r]. If obj is empty,
		/// this instance is returned as is.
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
			return (RootPathElem)(arr.get(ix));
		}
		public virtual int find(RootPathElem elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// The separator test i &lt; size() - 1 leaves out the trailing comma, so [p, q] prints as
		/// "[p, q]" and an empty list prints as "[]".
		/// </summary>
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("[");
			for (int i = 0; i < size(); i++)
			{
				s.append((object)this.get(i));
				if (i < size() - 1) s.append(", ");
			}
			s.append("]");
			return s.ToString();
		}
		/// <summary>
		/// This is not cached here, unlike the single-value types; each call asks the wrapped array
		/// again.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
