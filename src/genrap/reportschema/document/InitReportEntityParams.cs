/*
 * Keeps an immutable collection of InitReportEntityParam elements keyed by each element's getName,
 * backed by an ObjectRecord. put and remove return new collections built around the record that
 * the ObjectRecord call returns, and create hands out the shared EMPTY instance as a starting
 * point. Equality and hashing ignore iteration order: eq looks each element up by key in the other
 * collection, and the hash XORs element hashes together.
 */
namespace genrap.reportschema.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitReportEntityParams : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty collection over ObjectRecord.ZERO; create returns this same object every
		/// time.
		/// </summary>
		public static readonly InitReportEntityParams EMPTY = new InitReportEntityParams();
		private const int TYPE_HASH = 1068513261;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash;
		private InitReportEntityParams(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		private InitReportEntityParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static InitReportEntityParams create()
		{
			return EMPTY;
		}
		public virtual bool eq(InitReportEntityParams obj)
		{
			InitReportEntityParams h = this;
			if (obj == null)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			// With equal sizes, finding every key of this map with an equal element in the other
			// means both hold the same key set, so no reverse pass is needed.
			if (map.size() != obj.map.size())
			{
                return false;
			}
			java.util.Iterator a = map.iterator();
			while (a.hasNext())
			{
				object b = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)a.next()).value;
				genrap.reportschema.document.InitReportEntityParam c = castElem(b);
				// A null lookup result is taken as an absent key and ends the comparison with
				// false.
				genrap.reportschema.document.InitReportEntityParam g = obj.tryGet(h.getKey(c));
				if (g == null)
				{
                    return false;
				}
				if (!eqElem(c, g))
				{
                    return false;
				}
			}
			return true;
		}
		private static bool eqElem(InitReportEntityParam o1, InitReportEntityParam o2)
		{
			if (o1 == null)
			{
				if (o2 != null)
				{
                    return false;
				}
			}
			else if (o2 == null || !o1.eq(o2))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		public override bool Equals(object obj)
		{
			if ((object)(obj as InitReportEntityParams) != null && eq((InitReportEntityParams)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		private static genrap.reportschema.document.InitReportEntityParam castElem(object obj)
		{
			return (genrap.reportschema.document.InitReportEntityParam)obj;
		}
		public virtual genrap.reportschema.document.InitReportEntityParam tryGet(string key)
		{
			return castElem(map.get(key));
		}
		/// <summary>
		/// Builds an array of exactly map.size() slots and fills it in the record's iteration
		/// order, so an empty collection gives a zero-length array.
		/// </summary>
		public virtual InitReportEntityParam[] getAll()
		{
			InitReportEntityParam[] x;
			int i;
			java.util.Iterator a;
			object b;
			int c = map.size();
			if (c >= 0)
			{
			}
			else
			{
				throw new java.lang.NegativeArraySizeException();
			}
			x = new InitReportEntityParam[c];
			i = 0;
			a = map.iterator();
			while (a.hasNext())
			{
				b = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)a.next()).value;
				x[i++] = castElem(b);
			}
			return x;
		}
		public virtual int size()
		{
			return map.size();
		}
		public virtual InitReportEntityParams put(InitReportEntityParam elem)
		{
			InitReportEntityParams c = this;
			// The element and its name must both be non-null, since the name becomes the map key.
			schema.runtime.err.SchemaException.ensure(elem != null && c.getKey(elem) != null);
			return new InitReportEntityParams(map.put(c.getKey(elem), elem));
		}
		private string getKey(InitReportEntityParam elem)
		{
			return elem.getName();
		}
		public virtual InitReportEntityParams @remove(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new InitReportEntityParams(map.removeKey(key));
		}
		public override string ToString()
		{
			InitReportEntityParam[] aelm = getAll();
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < aelm.Length; i++)
			{
				b.append(aelm[i]);
				// Separators go only between elements, so two elements print as [a, b] and none
				// prints as [].
				if (i < size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
                // Starts from hash, which is zero on this path, and XORs in each element's hash.
                // XOR ignores order, matching the order-free eq; an empty collection ends at 0 and
                // is stored as TYPE_HASH.
                int c = hash;
				java.util.Iterator i = map.iterator();
				while (i.hasNext())
				{
					object c1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
					c ^= (c1 is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)c1) : com.ms.vjsharp.lang.ObjectImpl.hashCode(c1);
				}
				hash = (c != 0) ? c : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
