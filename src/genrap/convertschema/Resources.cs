/*
 * Maps string keys to Resource entries as an unchangeable collection backed by an ObjectRecord.
 * put takes the key from the entry itself. put and remove each return a new map and leave the
 * receiver unchanged, and create returns the shared EMPTY instance. Equality does not depend on
 * order: it compares sizes, then looks up every entry of this map by key in the other. The hash is
 * an XOR of entry hashes, computed once and cached.
 */
namespace genrap.convertschema
{
	using System;
	using System.Text;
	using java.util;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.@internal.datatypes;

	/// <summary> <p>** Represents unmodifieable key-value map.</p>
	/// 
	/// </summary>
	/// <seealso cref="ObjectRecord">
	/// </seealso>
	public class Resources : ImmObject
	{

		public static readonly Resources EMPTY = new Resources();

		private const int TYPE_HASH = 20897285;

		private readonly ObjectRecord map;
		private int hash;

		private Resources(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Private, so new maps start from EMPTY and grow through put.
		/// </summary>
		private Resources():this(ObjectRecord.ZERO)
		{
		}

		public static Resources create()
		{
			return EMPTY;
		}

		public virtual bool eq(Resources obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The size check comes first, so the lookups below only need to run in one direction.
			// Equal size plus every key found with an equal entry means the same contents.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator i = map.iterator();
			while (i.hasNext())
			{
				System.Object elem1 = ((ObjectRecord.Entry) i.next()).value;
				Resource elem1_1 = Resources.castElem(elem1);
				// A key missing from the other map ends the comparison at once.
				Resource elem2 = obj.tryGet(getKey(elem1_1));
				if (elem2 == null)
				{
					return false;
				}
				if (!Resources.eqElem(elem1_1, elem2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(Resource o1, Resource o2)
		{
			return o1 == null?o2 == null:(o2 != null && o1.eq(o2));
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is Resources) && eq((Resources) obj);
		}

		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static Resource castElem(System.Object obj)
		{
			return (Resource) obj;
		}

		public virtual Resource tryGet(System.String key)
		{
			return (Resource) map.get(key);
		}

		public virtual Resource[] getAll()
		{
			// The array is sized from the record's count and filled in iteration order.
			Resource[] collection = new Resource[map.size()];
			int counter = 0;
			Iterator i = map.iterator();
			while (i.hasNext())
			{
				System.Object elem = ((ObjectRecord.Entry) i.next()).value;
				collection[counter++] = Resources.castElem(elem);
			}
			return collection;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual Resources put(Resource elem)
		{
			// The entry must carry a non-null key, because the key is read from the entry rather
			// than passed in.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new Resources(map.put(getKey(elem), elem));
		}

		private System.String getKey(Resource elem)
		{
			return elem.getKey();
		}

		public virtual Resources remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new Resources(map.removeKey(key));
		}

		public override System.String ToString()
		{
			Resource[] list = getAll();
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < list.Length; i++)
			{
				buf.Append(list[i]);
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				// hash is zero on this path, so the XOR starts from zero. Because XOR does not
				// depend on order, iteration order does not change the result.
				int result = hash;
				Iterator i = map.iterator();
				while (i.hasNext())
				{
					System.Object elem = ((ObjectRecord.Entry) i.next()).value;
					result ^= (elem is System.String?((System.String) elem).GetHashCode():((System.Object) elem).GetHashCode());
				}
				// An empty map XORs to 0, which would look uncomputed, so TYPE_HASH is cached
				// instead.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
