/*
 * Keeps an immutable collection of ElemPresence values, each keyed by its own name, inside an
 * ObjectRecord. Callers start from the shared EMPTY instance that create returns; put and remove
 * wrap the record they get back in a new map, so the receiver never changes. The key always comes
 * from getKey, which both put and eq call, so lookups and equality follow the same keying.
 * Equality compares sizes, then looks up every local value by name in the other map.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using ObjectRecord=schema.runtime.@internal.datatypes.ObjectRecord;
using ObjectRecordEntry=schema.runtime.@internal.datatypes.ObjectRecord.Entry;
using schema.runtime.err;

namespace genrap.odl_xml.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ElemPresenceMap:ImmObject
	{
		/// <summary>
		/// Built over ObjectRecord.ZERO; create returns this single instance instead of allocating
		/// a new empty map.
		/// </summary>
		public static readonly ElemPresenceMap EMPTY = new ElemPresenceMap();

		private const int TYPE_HASH = -74875086;
		private readonly ObjectRecord map;

		[NonSerialized]
		private int hash;

		private ElemPresenceMap(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		private ElemPresenceMap():this(ObjectRecord.ZERO)
		{
		}

		[JavaFlags(25)]
		public static ElemPresenceMap create()
		{
			return EMPTY;
		}

		public virtual bool eq(ElemPresenceMap obj)
		{
			ElemPresenceMap self = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Once sizes are equal, finding every local name in obj with an equal value proves the
			// key sets match, so no reverse pass over obj is needed.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator entries = map.iterator();
			while (entries.hasNext())
			{
				System.Object value = ((ObjectRecordEntry) entries.next()).value;
				ElemPresence elem = castElem(value);
				// Looks up obj by this value's name; a name obj lacks gives null and fails the
				// comparison.
				ElemPresence other = obj.tryGet(self.getKey(elem));
				if (other == null)
				{
					return false;
				}
				if (!eqElem(elem, other))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(ElemPresence o1, ElemPresence o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			if (o2 == null || !o1.eq(o2))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(System.Object obj)
		{
			if ((obj is ElemPresenceMap) && eq((ElemPresenceMap) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static ElemPresence castElem(System.Object obj)
		{
			return (ElemPresence) obj;
		}

		public virtual ElemPresence tryGet(System.String key)
		{
			return (ElemPresence) map.get(key);
		}

		public virtual ElemPresence[] getAll()
		{
			int n = map.size();
			ElemPresence[] result = new ElemPresence[n];
			int index = 0;
			Iterator entries = map.iterator();
			while (entries.hasNext())
			{
				System.Object value = ((ObjectRecordEntry) entries.next()).value;
				result[index++] = castElem(value);
			}
			return result;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual ElemPresenceMap put(ElemPresence elem)
		{
			ElemPresenceMap self = this;
			// Both the element and its name must be non-null, because the name becomes the record
			// key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			return new ElemPresenceMap(map.put(self.getKey(elem), elem));
		}

		private System.String getKey(ElemPresence elem)
		{
			return elem.getName();
		}

		public virtual ElemPresenceMap remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ElemPresenceMap(map.removeKey(key));
		}

		public override System.String ToString()
		{
			ElemPresence[] elems = getAll();
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				buffer.append(elems[i]);
				// elems has size() entries, so a separator goes between items but not after the
				// last one; two items print as "[x, y]".
				if (i < size() - 1)
				{
					buffer.append(", ");
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from the cached field, which is 0 inside this branch, and XORs in each
				// value's hash; XOR ignores order, so the record's iteration order does not change
				// the result.
				int code = hash;
				Iterator entries = map.iterator();
				while (entries.hasNext())
				{
					System.Object value = ((ObjectRecordEntry) entries.next()).value;
					code ^= !(value is System.String)?ObjectImpl.hashCode(value):StringImpl.hashCode((System.String) value);
				}
				// A fold of 0, as for the empty map, is stored as TYPE_HASH so that 0 still means
				// not computed.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
