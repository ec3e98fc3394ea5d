/*
 * Keeps an immutable keyed set of XmlEntityPosition values in an ObjectRecord, filed under each
 * element's getEntity() string. Changes go through put and remove, which wrap the record returned
 * by the map in a new XmlEntityPositions; the receiver keeps its own map reference. Equality first
 * compares sizes, then looks up each stored element by its key in the other set. The hash is an
 * XOR of the stored values, so entry order does not affect it, and it is computed once and cached.
 */
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEntityPositions : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance that create returns instead of allocating, so a set is built by
		/// chaining put calls from it.
		/// </summary>
		public static readonly XmlEntityPositions EMPTY = new XmlEntityPositions(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);

		private const int TYPE_HASH = 1614351056;

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode turns a zero result into
		/// TYPE_HASH, so once computed the cache is never 0.
		/// </summary>
		private int hash;

		private XmlEntityPositions(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private XmlEntityPositions() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static XmlEntityPositions create()
		{
			return EMPTY;
		}

		public virtual bool eq(XmlEntityPositions obj)
		{
			XmlEntityPositions @this = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal sizes plus every key of this set being found in obj mean both sets hold the
			// same keys, so no reverse pass is needed.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
				XmlEntityPosition e1 = CastElem(value);
				// The key is rebuilt from the element the same way put stored it, then looked up
				// in the other set; a missing key makes the sets unequal.
				XmlEntityPosition e2 = obj.tryGet(@this.GetKey(e1));
				if (e2 == null)
				{
					return false;
				}
				if (!EqElem(e1, e2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool EqElem(XmlEntityPosition o1, XmlEntityPosition o2)
		{
			bool result;
			if (o1 == null)
			{
				if (o2 != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (o2 == null || !o1.eq(o2))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is XmlEntityPositions) || !eq((XmlEntityPositions)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static XmlEntityPosition CastElem(object obj)
		{
			return (XmlEntityPosition)obj;
		}

		public virtual XmlEntityPosition tryGet(string key)
		{
			return (XmlEntityPosition)map.get(key);
		}

		public virtual XmlEntityPosition[] getAll()
		{
			XmlEntityPosition[] @out;
			int n;
			java.util.Iterator it;
			object value;
			int count = map.size();
			// Matches Java array creation, where a negative length raises
			// NegativeArraySizeException.
			if (count < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			@out = new XmlEntityPosition[count];
			n = 0;
			it = map.iterator();
			// Elements are copied in the order the record's iterator yields them, so the array
			// order is the map's order.
			while (it.hasNext())
			{
				value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
				@out[n++] = CastElem(value);
			}
			return @out;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual XmlEntityPositions put(XmlEntityPosition elem)
		{
			XmlEntityPositions @this = this;
			// Rejects a null element and an element whose getEntity() is null, because that string
			// becomes the record key.
			schema.runtime.err.SchemaException.ensure(elem != null && @this.GetKey(elem) != null);
			return new XmlEntityPositions(map.put(@this.GetKey(elem), elem));
		}

		private string GetKey(XmlEntityPosition elem)
		{
			return elem.getEntity();
		}

		public virtual XmlEntityPositions remove(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new XmlEntityPositions(map.removeKey(key));
		}

		public override string ToString()
		{
			XmlEntityPosition[] all = getAll();
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				buf.append(all[i]);
				// size() and all.Length count the same record, so a separator follows every
				// element except the last; an empty set prints "[]".
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
					// XOR ignores iteration order. Strings use the Java-style string hash and
					// other values use the runtime object hash. Example: an empty set XORs
					// nothing, stays at 0, and so hashes to TYPE_HASH.
					code ^= (value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				hash = (code == 0) ? TYPE_HASH : code;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Runs the J# runtime clone step, then returns a shallow copy that shares the same
			// map.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
