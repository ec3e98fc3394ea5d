/*
 * Maps each UserDefRel under its own string, backed by an ObjectRecord. put and remove never
 * change the receiver: they wrap whatever the record returns in a new dictionary. create hands out
 * the shared EMPTY instance. Equality needs equal sizes plus every element of this dictionary
 * being found, and equal, under the same key in the other. The hash XORs the element hashes and is
 * cached after the first call.
 */
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.impl.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefRelsDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, backed by ObjectRecord.ZERO; create returns it instead of
		/// building a new one.
		/// </summary>
		public static readonly genrap.ufn.impl.types.UserDefRelsDict EMPTY = new genrap.ufn.impl.types.UserDefRelsDict();
		/// <summary>
		/// Used only when the XOR over the elements gives 0. For the empty dictionary the loop adds
		/// nothing, h stays 0, and the cached hash becomes this constant.
		/// </summary>
		private const int TYPE_HASH = -1208182774;
		private readonly ObjectRecord map;
		/// <summary>
		/// Hash cache: 0 means not yet computed; a computed hash is never stored as 0.
		/// </summary>
		[@JavaFlags(0)]
		private int hash;
		private UserDefRelsDict(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		private UserDefRelsDict()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		[@JavaFlags(25)]
		public static genrap.ufn.impl.types.UserDefRelsDict create()
		{
			return EMPTY;
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.impl.types.UserDefRelsDict obj)
		{
			genrap.ufn.impl.types.UserDefRelsDict a = this;
			if (obj == null)
			{
				return false;
			}
			if (a == obj)
			{
				return true;
			}
			// Comparing sizes first means the loop below only has to look up this dictionary's
			// elements in obj. When keys are distinct, equal sizes plus every key found in obj
			// means the key sets match.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			for (java.util.Iterator i = this.map.iterator(); i.hasNext(); )
			{
				object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next()).value;
				genrap.ufn.impl.types.UserDefRel t = UserDefRelsDict.castElem(v);
				// The key is taken from the element itself, not from the map entry. put stores
				// each element under this same key, so the lookup hits the matching entry in obj.
				genrap.ufn.impl.types.UserDefRel b = obj.tryGet(a.getKey(t));
				// An element missing from obj under that key means the dictionaries differ.
				if (b == null)
				{
					return false;
				}
				if (!UserDefRelsDict.eqElem(t, b))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(genrap.ufn.impl.types.UserDefRel o1, genrap.ufn.impl.types.UserDefRel o2)
		{
			if (o1 == null)
			{
				if (o2 != null)
				{
					return false;
				}
			}
			else
			{
				// Elements are compared with UserDefRel.eq, i.e. by their string contents.
				if (o2 == null || !o1.eq(o2))
				{
					return false;
				}
			}
			return true;
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.impl.types.UserDefRelsDict) || !eq((genrap.ufn.impl.types.UserDefRelsDict) obj))
			{
				return false;
			}
			return true;
		}
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}
		private static genrap.ufn.impl.types.UserDefRel castElem(object obj)
		{
			return (genrap.ufn.impl.types.UserDefRel) obj;
		}
		[@JavaFlags(0)]
		public virtual genrap.ufn.impl.types.UserDefRel tryGet(string key)
		{
			return (genrap.ufn.impl.types.UserDefRel) this.map.get(key);
		}
		public virtual genrap.ufn.impl.types.UserDefRel[] getAll()
		{
			int l = this.map.size();
			if (l < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			genrap.ufn.impl.types.UserDefRel[] a = new genrap.ufn.impl.types.UserDefRel[l];
			int i = 0;
			for (java.util.Iterator j = this.map.iterator(); j.hasNext(); )
			{
				object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) j.next()).value;
				// Fills the array in the map's iteration order; i advances once per entry, up to
				// the size read above.
				a[i++] = UserDefRelsDict.castElem(v);
			}
			return a;
		}
		public virtual int size()
		{
			return this.map.size();
		}
		public virtual genrap.ufn.impl.types.UserDefRelsDict put(genrap.ufn.impl.types.UserDefRel elem)
		{
			genrap.ufn.impl.types.UserDefRelsDict a = this;
			// Both the element and its key (the element's own string) must be non-null. Two
			// UserDefRel values with the same string therefore land on the same key.
			SchemaException.ensure(elem != null && a.getKey(elem) != null);
			return new UserDefRelsDict(this.map.put(a.getKey(elem), elem));
		}
		private string getKey(genrap.ufn.impl.types.UserDefRel elem)
		{
			return elem.getUserdefRel();
		}
		public virtual genrap.ufn.impl.types.UserDefRelsDict remove(string key)
		{
			// A null key is rejected before the record is asked to drop it.
			SchemaException.ensure(key != null);
			return new UserDefRelsDict(this.map.removeKey(key));
		}
		public override string ToString()
		{
			genrap.ufn.impl.types.UserDefRel[] d = this.getAll();
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < d.Length; ++i)
			{
				b.append(d[i]);
				// size() equals d.Length here, so a separator goes between elements but not after
				// the last one.
				if (i < this.size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// h starts at the cached field, which is 0 on this path. XOR does not depend on
				// order, so the map's iteration order cannot change the result.
				int h = this.hash;
				for (java.util.Iterator i = this.map.iterator(); i.hasNext(); )
				{
					object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next()).value;
					h = h ^ (!(v is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(v) : com.ms.vjsharp.lang.StringImpl.hashCode((string) v));
				}
				this.hash = h != 0?h:UserDefRelsDict.TYPE_HASH;
			}
			return this.hash;
		}
		[@JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[@JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
