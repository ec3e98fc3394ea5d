/*
 * Keeps an immutable keyed set of XmlRecordKeys values in an ObjectRecord, keyed by each element's
 * getKey() string. put and remove never edit the receiver's field; each wraps the record returned
 * by the map in a new XmlEntityShortcuts. eq matches the two sets by size and then by key lookup,
 * using GetKey in the same way as put. The XOR hash of the stored values does not depend on order
 * and is cached after the first call.
 */
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEntityShortcuts : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty set returned by create; callers grow it with put, and each put yields a new
		/// object.
		/// </summary>
		public static readonly XmlEntityShortcuts EMPTY = new XmlEntityShortcuts(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);

		private const int TYPE_HASH = -2120340653;

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// 0 marks an uncomputed hash; a computed zero is replaced by TYPE_HASH, so the cache test
		/// stays reliable.
		/// </summary>
		private int hash;

		private XmlEntityShortcuts(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private XmlEntityShortcuts() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static XmlEntityShortcuts create()
		{
			return EMPTY;
		}

		public virtual bool eq(XmlEntityShortcuts obj)
		{
			XmlEntityShortcuts @this = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Once the sizes match, finding every key of this set in obj is enough to show that
			// the key sets are the same.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
				XmlRecordKeys e1 = CastElem(value);
				// A missing key returns false before EqElem runs; EqElem then compares the two
				// elements with XmlRecordKeys.eq.
				XmlRecordKeys e2 = obj.tryGet(@this.GetKey(e1));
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

		private static bool EqElem(XmlRecordKeys o1, XmlRecordKeys o2)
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
			if (!(obj is XmlEntityShortcuts) || !eq((XmlEntityShortcuts)obj))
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

		private static XmlRecordKeys CastElem(object obj)
		{
			return (XmlRecordKeys)obj;
		}

		public virtual XmlRecordKeys tryGet(string key)
		{
			return (XmlRecordKeys)map.get(key);
		}

		public virtual XmlRecordKeys[] getAll()
		{
			XmlRecordKeys[] @out;
			int n;
			java.util.Iterator it;
			object value;
			int count = map.size();
			if (count < 0)
			{
				// Same negative-length rule as a Java array allocation.
				throw new java.lang.NegativeArraySizeException();
			}
			@out = new XmlRecordKeys[count];
			n = 0;
			it = map.iterator();
			while (it.hasNext())
			{
				value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
				// The array order follows the record's iterator.
				@out[n++] = CastElem(value);
			}
			return @out;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual XmlEntityShortcuts put(XmlRecordKeys elem)
		{
			XmlEntityShortcuts @this = this;
			// The element and its getKey() must both be non-null, since that key decides where the
			// element is stored.
			schema.runtime.err.SchemaException.ensure(elem != null && @this.GetKey(elem) != null);
			return new XmlEntityShortcuts(map.put(@this.GetKey(elem), elem));
		}

		private string GetKey(XmlRecordKeys elem)
		{
			// put and eq both get keys from here, so changing it changes storage and equality
			// together.
			return elem.getKey();
		}

		public virtual XmlEntityShortcuts remove(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new XmlEntityShortcuts(map.removeKey(key));
		}

		public override string ToString()
		{
			XmlRecordKeys[] all = getAll();
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				buf.append(all[i]);
				// Uses size() as the bound; it counts the same record as all, so ", " goes between
				// elements only.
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
					// Order-independent XOR of the value hashes; if the total is zero, for example
					// for the empty set, TYPE_HASH is stored instead.
					code ^= (value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				hash = (code == 0) ? TYPE_HASH : code;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
