/*
 * Keeps an immutable map from string keys to EntityIndex values in an ObjectRecord, with the key
 * chosen by the caller of put. Every change goes through put or remove, each of which wraps the
 * ObjectRecord result in a new EntitiesIndex and leaves the current one as it was. Lookups use
 * tryGet, tryGetEntry or hasKey, and getAll and getAllValues copy the contents into arrays in the
 * record's iteration order. eq compares contents by key through tryGetEntry, and GetHashCode
 * computes a combined key and value hash on first use and keeps it in the hash field.
 */
namespace genrap.odl.intf.types.erschema
{
	public class EntitiesIndex : schema.runtime.datatypes.ImmObject
	{
		public virtual bool eq(genrap.odl.intf.types.erschema.EntitiesIndex obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Sizes are compared first; once they match, a one-pass walk requires each key here to
			// appear in obj with an equal value.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator i = this.map.iterator();
			while (i.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e1 = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next();
				// A null entry means obj has no such key, which tryGetEntry signals only after
				// hasKey fails.
				genrap.odl.intf.types.erschema.EntitiesIndex.Entry e2 = obj.tryGetEntry(e1.key);
				if (e2 == null)
				{
					return false;
				}
				if (!genrap.odl.intf.types.erschema.EntitiesIndex.eqElem(genrap.odl.intf.types.erschema.EntitiesIndex.castElem(e1.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(genrap.odl.intf.types.erschema.EntityIndex o1, genrap.odl.intf.types.erschema.EntityIndex o2)
		{
			// Both null counts as equal; a single null does not; two non-null values are compared
			// by EntityIndex.eq.
			if (o1 == null ? o2 != null : (o2 == null || !o1.eq(o2)))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj is genrap.odl.intf.types.erschema.EntitiesIndex && this.eq((genrap.odl.intf.types.erschema.EntitiesIndex)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}

		private static genrap.odl.intf.types.erschema.EntityIndex castElem(object obj)
		{
			return (genrap.odl.intf.types.erschema.EntityIndex)obj;
		}

		public virtual genrap.odl.intf.types.erschema.EntityIndex tryGet(string key)
		{
			return (genrap.odl.intf.types.erschema.EntityIndex)this.map.get(key);
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesIndex.Entry tryGetEntry(string key)
		{
			// The null return is kept for absent keys only, since the lookup happens after hasKey
			// confirms the key.
			if (this.hasKey(key))
			{
				return new genrap.odl.intf.types.erschema.EntitiesIndex.Entry(key, genrap.odl.intf.types.erschema.EntitiesIndex.castElem(this.map.get(key)));
			}
			return null;
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesIndex.Entry[] getAll()
		{
            int i8 = this.map.size();
            if (i8 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntitiesIndex.Entry[] arr = new genrap.odl.intf.types.erschema.EntitiesIndex.Entry[i8];
            int i = 0;
			java.util.Iterator i2 = this.map.iterator();
			while (i2.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i2.next();
				genrap.odl.intf.types.erschema.EntitiesIndex.Entry[] _1 = arr;
				int _0;
				// Writes at index i and then increments it, so entries occupy positions 0 to
				// size-1 in iteration order.
				i = (_0 = i) + 1;
				_1[_0] = new genrap.odl.intf.types.erschema.EntitiesIndex.Entry(e.key, genrap.odl.intf.types.erschema.EntitiesIndex.castElem(e.value));
			}
			return arr;
		}

		public virtual genrap.odl.intf.types.erschema.EntityIndex[] getAllValues()
		{
            int i10 = this.map.size();
            if (i10 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntityIndex[] arr = new genrap.odl.intf.types.erschema.EntityIndex[i10];
            int i = 0;
			java.util.Iterator i2 = this.map.iterator();
			while (i2.hasNext())
			{
				object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i2.next()).value;
				// Same order as getAll, but without the keys.
				arr[i++] = genrap.odl.intf.types.erschema.EntitiesIndex.castElem(o);
			}
			return arr;
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesIndex put(string key, genrap.odl.intf.types.erschema.EntityIndex elem)
		{
            // Neither key nor value may be null; both are checked before the record is touched.
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
			return new genrap.odl.intf.types.erschema.EntitiesIndex(this.map.put(key, elem));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesIndex remove(string key)
		{
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.odl.intf.types.erschema.EntitiesIndex(this.map.removeKey(key));
		}

		public virtual int size()
		{
			return this.map.size();
		}

		public override string ToString()
		{
			genrap.odl.intf.types.erschema.EntitiesIndex.Entry[] all = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				// Pairs print as key = value, separated by ", " and wrapped in brackets.
				sb.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append((all[i].value)).ToString());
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
				// The seed of 1 means an empty map hashes to 1, and TYPE_HASH is used only when
				// the XOR comes out to 0.
				int h = 1;
				java.util.Iterator i = this.map.iterator();
				while (i.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next();
					int a = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					object o = e.value;
					int h2 = ((o) is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
					// a ^ -1 is the bitwise complement of the key hash, and ^ is applied before |,
					// so the term is h2 | ~a. For a = 0 the term is -1, which flips every bit of
					// h. XOR makes the order of entries irrelevant.
					h ^= (h2 | a ^ -1);
				}
				// Storing TYPE_HASH for a zero result keeps 0 free as the "not computed" marker.
				this.hash = (h == 0 ? genrap.odl.intf.types.erschema.EntitiesIndex.TYPE_HASH : h);
			}
			return this.hash;
		}

		private EntitiesIndex(schema.runtime.@internal.datatypes.ObjectRecord map)
			: base()
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Public, so more empty instances than EMPTY can exist, each built on ObjectRecord.ZERO.
		/// </summary>
		public EntitiesIndex()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		private const int TYPE_HASH = -1290874511;

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// Lazily filled hash; 0 until the first GetHashCode call.
		/// </summary>
		private int hash;

		public static readonly genrap.odl.intf.types.erschema.EntitiesIndex EMPTY = new genrap.odl.intf.types.erschema.EntitiesIndex();

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Key/value pair returned by tryGetEntry and getAll; its readonly fields are set once in
		/// the constructor.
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

			public Entry(string key, genrap.odl.intf.types.erschema.EntityIndex value)
				: base()
			{
				this.key = key;
				this.value = value;
			}

			public readonly string key;

			public readonly genrap.odl.intf.types.erschema.EntityIndex value;
		}
	}
}
