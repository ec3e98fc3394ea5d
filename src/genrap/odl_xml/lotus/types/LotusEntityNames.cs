/*
 * Immutable collection of LotusEntityName values held in an ObjectRecord and keyed by each
 * element's view name. put and remove leave this instance untouched and wrap the ObjectRecord they
 * get back in a new LotusEntityNames. create hands out the shared EMPTY, built on
 * ObjectRecord.ZERO, so collections are built by chaining put calls from it. eq matches elements
 * between two collections by looking each one up with tryGet, and the hash over the stored
 * elements is computed lazily and cached.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.types
{
	public class LotusEntityNames
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1802907670;

		private readonly ObjectRecord map;

		private int hash;

		/// <summary>
		/// Shared empty instance returned by create, so every fresh build starts from this one
		/// object.
		/// </summary>
		public static readonly LotusEntityNames EMPTY = new LotusEntityNames();

		private LotusEntityNames(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		private LotusEntityNames()
			: this(ObjectRecord.ZERO)
		{
		}

		public static LotusEntityNames create()
		{
			return EMPTY;
		}

		public virtual bool eq(LotusEntityNames obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// With sizes equal, the loop only walks this side: each element is looked up in obj by
			// its own view name and compared on both fields.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				object elem1 = ((ObjectRecord.Entry)it.next()).value;
				LotusEntityName p1 = castElem(elem1);
				LotusEntityName p2 = obj.tryGet(getKey(p1));
				// No element under that view name in obj means the collections differ.
				if (p2 == null)
				{
					return false;
				}
				if (!eqElem(p1, p2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(LotusEntityName o1, LotusEntityName o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			else
			{
				return o2 != null && o1.eq(o2);
			}
		}

		public override bool Equals(object obj)
		{
			return obj is LotusEntityNames && eq((LotusEntityNames)obj);
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static LotusEntityName castElem(object obj)
		{
			return (LotusEntityName)obj;
		}

		public virtual LotusEntityName tryGet(string key)
		{
			return (LotusEntityName)map.get(key);
		}

		/// <summary>
		/// Fills an array sized from map.size() in the ObjectRecord's iteration order; ToString
		/// prints in that same order.
		/// </summary>
		public virtual LotusEntityName[] getAll()
		{
			int sz = map.size();
			LotusEntityName[] arr = new LotusEntityName[sz];
			int ctr = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				object obj = ((ObjectRecord.Entry)it.next()).value;
				arr[ctr++] = castElem(obj);
			}
			return arr;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual LotusEntityNames put(LotusEntityName elem)
		{
			// Rejects a null element or one whose view name is null, because that name is the
			// storage key.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new LotusEntityNames(map.put(getKey(elem), elem));
		}

		/// <summary>
		/// The key is the view name only, so two names with the same view name and different entRef
		/// share one key.
		/// </summary>
		private string getKey(LotusEntityName elem)
		{
			return elem.getViewName();
		}

		public virtual LotusEntityNames remove(string key)
		{
			SchemaException.ensure(key != null);
			return new LotusEntityNames(map.removeKey(key));
		}

		public override string ToString()
		{
			LotusEntityName[] arr = getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				sb.append((object)arr[i]);
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// h starts from the hash field, which is zero in this branch. XOR of the element
				// hashes does not depend on iteration order. Example: an empty map leaves h at 0,
				// so TYPE_HASH is cached.
				int h = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					object val = ((ObjectRecord.Entry)it.next()).value;
					h = h ^ (val is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
				}
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Shallow copy through base.MemberwiseClone, sharing the same ObjectRecord.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
