/*
 * Gives RSGridHeader values a typed list with value semantics, built on a shared ObjectArray.
 * Every change produces a fresh RSGridHeaders around whatever the wrapped array's matching method
 * returns; the readonly field itself never changes. Equality, hashing and lookups by find all
 * defer to the wrapped array. Iteration in concat and ToString goes through size and get, and get
 * casts each stored object back to RSGridHeader.
 */
using genrap.reportschema.document;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridHeaders : ImmObject
	{
		public static readonly RSGridHeaders EMPTY = new RSGridHeaders();
		private readonly ObjectArray arr;
		private RSGridHeaders(ObjectArray arr)
		{
			this.arr = arr;
		}
		public RSGridHeaders() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Reads obj.arr without a null test, so a null argument fails here; Equals screens out
		/// null and foreign types first.
		/// </summary>
		public virtual bool eq(RSGridHeaders obj)
		{
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridHeaders) ? this.eq((RSGridHeaders)obj) : false;
		}
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// The ensure call rejects null before the element can reach the array; put and insert
		/// repeat the same check.
		/// </summary>
		public virtual RSGridHeaders add(RSGridHeader elem)
		{
			SchemaException.ensure(elem != null);
			return new RSGridHeaders(arr.add(elem));
		}
		public virtual RSGridHeaders put(int i, RSGridHeader elem)
		{
			SchemaException.ensure(elem != null);
			return new RSGridHeaders(arr.put(i, elem));
		}
		public virtual RSGridHeaders insert(int pos, RSGridHeader elem)
		{
			SchemaException.ensure(elem != null);
			return new RSGridHeaders(arr.insert(pos, elem));
		}
		public virtual RSGridHeaders remove(int index)
		{
			return new RSGridHeaders(arr.remove(index));
		}
		public virtual RSGridHeaders move(int oldpos, int newpos)
		{
			return new RSGridHeaders(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Folds obj into this through repeated add calls. With three elements in obj, three new
		/// wrappers are made and the last is returned; if obj is empty, this is returned unchanged.
		/// </summary>
		public virtual RSGridHeaders concat(RSGridHeaders obj)
		{
			RSGridHeaders res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual RSGridHeader get(int ix)
		{
			return (RSGridHeader)(arr.get(ix));
		}
		public virtual int find(RSGridHeader elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// Each element is appended by its own string form, with ", " only between elements, so one
		/// element yields "[x]".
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
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
