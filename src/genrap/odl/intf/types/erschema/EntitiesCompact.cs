/*
 * Keeps an immutable map from caller-chosen string keys to EntityCompact values, backed by an
 * ObjectRecord. put and remove return a new EntitiesCompact wrapping the record from
 * ObjectRecord.put or removeKey and leave the receiver unchanged. tryGet returns a bare value, and
 * tryGetEntry returns a key/value pair or null when the key is absent. getAll and getAllValues
 * return snapshots in the record's iteration order. eq walks this map and looks each key up in the
 * other, while GetHashCode folds key and value hashes together once and caches the result.
 */
namespace genrap.odl.intf.types.erschema
{
	public class EntitiesCompact : schema.runtime.datatypes.ImmObject
	{
		public virtual bool eq(genrap.odl.intf.types.erschema.EntitiesCompact obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Maps of different sizes cannot be equal; with equal sizes, every key here must be
			// found in obj with an equal value.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator i = this.map.iterator();
			while (i.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e1 = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next();
				// tryGetEntry returns null only when obj lacks the key, so a missing key is told
				// apart from a present one.
				genrap.odl.intf.types.erschema.EntitiesCompact.Entry e2 = obj.tryGetEntry(e1.key);
				if (e2 == null)
				{
					return false;
				}
				if (!genrap.odl.intf.types.erschema.EntitiesCompact.eqElem(genrap.odl.intf.types.erschema.EntitiesCompact.castElem(e1.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(genrap.odl.intf.types.erschema.EntityCompact o1, genrap.odl.intf.types.erschema.EntityCompact o2)
		{
			// Null equals null; otherwise both must be non-null and EntityCompact.eq must agree.
			if (o1 == null ? o2 != null : (o2 == null || !o1.eq(o2)))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj is genrap.odl.intf.types.erschema.EntitiesCompact && this.eq((genrap.odl.intf.types.erschema.EntitiesCompact)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}

		private static genrap.odl.intf.types.erschema.EntityCompact castElem(object obj)
		{
			return (genrap.odl.intf.types.erschema.EntityCompact)obj;
		}

		public virtual genrap.odl.intf.types.erschema.EntityCompact tryGet(string key)
		{
			return (genrap.odl.intf.types.erschema.EntityCompact)this.map.get(key);
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesCompact.Entry tryGetEntry(string key)
		{
			// hasKey is checked first, so a null result means the key is absent.
			if (this.hasKey(key))
			{
				return new genrap.odl.intf.types.erschema.EntitiesCompact.Entry(key, genrap.odl.intf.types.erschema.EntitiesCompact.castElem(this.map.get(key)));
			}
			return null;
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesCompact.Entry[] getAll()
		{
            int i8 = this.map.size();
            if (i8 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntitiesCompact.Entry[] arr = new genrap.odl.intf.types.erschema.EntitiesCompact.Entry[i8];
            int i = 0;
			java.util.Iterator i2 = this.map.iterator();
			while (i2.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i2.next();
				genrap.odl.intf.types.erschema.EntitiesCompact.Entry[] _1 = arr;
				int _0;
				// Stores at the current index and then advances it, filling slots 0 to size-1 in
				// iteration order.
				i = (_0 = i) + 1;
				_1[_0] = new genrap.odl.intf.types.erschema.EntitiesCompact.Entry(e.key, genrap.odl.intf.types.erschema.EntitiesCompact.castElem(e.value));
			}
			return arr;
		}

		public virtual genrap.odl.intf.types.erschema.EntityCompact[] getAllValues()
		{
            int i10 = this.map.size();
            if (i10 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntityCompact[] arr = new genrap.odl.intf.types.erschema.EntityCompact[i10];
            int i = 0;
			java.util.Iterator i2 = this.map.iterator();
			while (i2.hasNext())
			{
				object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i2.next()).value;
				arr[i++] = genrap.odl.intf.types.erschema.EntitiesCompact.castElem(o);
			}
			return arr;
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesCompact put(string key, genrap.odl.intf.types.erschema.EntityCompact elem)
		{
            // Key and value must both be non-null; the key comes from the caller, not from the
            // element.
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
            return new genrap.odl.intf.types.erschema.EntitiesCompact(this.map.put(key, elem));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesCompact remove(string key)
		{
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.odl.intf.types.erschema.EntitiesCompact(this.map.removeKey(key));
		}

		public virtual int size()
		{
			return this.map.size();
		}

		public override string ToString()
		{
			genrap.odl.intf.types.erschema.EntitiesCompact.Entry[] all = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				// Each pair prints as key = value, for example [k1 = v1, k2 = v2].
				sb.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value).ToString());
				if (i < this.size() - 1)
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
				// Starts at 1 rather than 0, so an empty map hashes to 1, not TYPE_HASH.
				int h = 1;
				java.util.Iterator i = this.map.iterator();
				while (i.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next();
					int a = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					object o = e.value;
					int h2 = ((o) is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
					// ^ binds tighter than |, and a ^ -1 flips every bit, so each entry XORs in h2
					// | ~a. With a = -2 (so ~a = 1) and h2 = 4, the term is 5 and h goes from 1 to
					// 4. XOR keeps the result independent of iteration order.
					h ^= (h2 | a ^ -1);
				}
				// Zero is reserved for "not yet computed", so a zero result is stored as TYPE_HASH
				// to keep the cache filled.
				this.hash = (h == 0 ? genrap.odl.intf.types.erschema.EntitiesCompact.TYPE_HASH : h);
			}
			return this.hash;
		}

		private EntitiesCompact(schema.runtime.@internal.datatypes.ObjectRecord map)
			: base()
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Public, so empty maps other than EMPTY can be built; all of them start from
		/// ObjectRecord.ZERO.
		/// </summary>
		public EntitiesCompact()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		private const int TYPE_HASH = -277661694;

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;

		public static readonly genrap.odl.intf.types.erschema.EntitiesCompact EMPTY = new genrap.odl.intf.types.erschema.EntitiesCompact();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Read-only key/value pair handed out by tryGetEntry and getAll; both fields are set once
		/// in the constructor.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(57)]
		public sealed class Entry
		{
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public Entry(string key, genrap.odl.intf.types.erschema.EntityCompact value)
				: base()
			{
				this.key = key;
				this.value = value;
			}

			public readonly string key;

			public readonly genrap.odl.intf.types.erschema.EntityCompact value;
		}
	}
}
