/*
 * Immutable collection of LotusTable values in an ObjectRecord keyed by table name. put and remove
 * return a new LotusTables around the ObjectRecord they get back and leave this one unchanged.
 * create returns the shared EMPTY built on ObjectRecord.ZERO. Lookups go by name through tryGet
 * and hasKey, which eq also uses to pair tables across two collections. The element-based hash is
 * computed on first use and cached.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.types
{
	public class LotusTables
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 552711380;

		private readonly ObjectRecord map;

		private int hash;

		public static readonly LotusTables EMPTY = new LotusTables();

		private LotusTables(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		private LotusTables()
			: this(ObjectRecord.ZERO)
		{
		}

		public static LotusTables create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Sizes are compared first. Then each table here must be found in obj under its own name
		/// and be equal on both name and columns.
		/// </summary>
		public virtual bool eq(LotusTables obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				object elem1 = ((ObjectRecord.Entry)it.next()).value;
				LotusTable p1 = castElem(elem1);
				// The lookup key comes from the element itself, so a table missing from obj ends
				// the check with false.
				LotusTable p2 = obj.tryGet(getKey(p1));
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

		private static bool eqElem(LotusTable o1, LotusTable o2)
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
			return obj is LotusTables && eq((LotusTables)obj);
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static LotusTable castElem(object obj)
		{
			return (LotusTable)obj;
		}

		public virtual LotusTable tryGet(string key)
		{
			return (LotusTable)map.get(key);
		}

		/// <summary>
		/// Copies the values into an array of map.size() slots in ObjectRecord iteration order.
		/// </summary>
		public virtual LotusTable[] getAll()
		{
			int sz = map.size();
			LotusTable[] arr = new LotusTable[sz];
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

		public virtual LotusTables put(LotusTable elem)
		{
			// A null table or a null name is rejected, since the name becomes the key.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new LotusTables(map.put(getKey(elem), elem));
		}

		private string getKey(LotusTable elem)
		{
			// The key is the table name, so two tables with equal names and different columns map
			// to one key.
			return elem.getName();
		}

		public virtual LotusTables remove(string key)
		{
			SchemaException.ensure(key != null);
			return new LotusTables(map.removeKey(key));
		}

		public override string ToString()
		{
			LotusTable[] arr = getAll();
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
				// The loop begins at the hash field's current value, which is zero here. XOR makes
				// the result independent of the order in which the ObjectRecord yields values.
				int h = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					object val = ((ObjectRecord.Entry)it.next()).value;
					h = h ^ (val is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
				}
				// An empty collection gives 0, which is replaced by TYPE_HASH.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
