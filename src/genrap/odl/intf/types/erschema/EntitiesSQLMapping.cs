/*
 * Keeps an immutable map from string keys to EntitySQLMapping values, stored in an ObjectRecord
 * and keyed by whatever the caller passes to put. put and remove never change the current
 * instance; they return a new EntitiesSQLMapping around the record that ObjectRecord.put or
 * removeKey produces. Reading is done through hasKey, tryGet, tryGetEntry and the array snapshots
 * getAll and getAllValues, which follow the record's iteration order. eq checks sizes and then
 * matches each key in the other map, and GetHashCode combines key and value hashes once and caches
 * them.
 */
namespace genrap.odl.intf.types.erschema
{
	public class EntitiesSQLMapping : schema.runtime.datatypes.ImmObject
	{
		public virtual bool eq(genrap.odl.intf.types.erschema.EntitiesSQLMapping obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Unequal sizes rule equality out; equal sizes leave a one-way walk in which each key
			// here must map to an equal value in obj.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator i = this.map.iterator();
			while (i.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e1 = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next();
				// tryGetEntry gives null exactly when obj lacks the key, which ends the comparison
				// as unequal.
				genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry e2 = obj.tryGetEntry(e1.key);
				if (e2 == null)
				{
					return false;
				}
				if (!genrap.odl.intf.types.erschema.EntitiesSQLMapping.eqElem(genrap.odl.intf.types.erschema.EntitiesSQLMapping.castElem(e1.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(genrap.odl.intf.types.erschema.EntitySQLMapping o1, genrap.odl.intf.types.erschema.EntitySQLMapping o2)
		{
			// Equal when both are null; unequal when only one is; otherwise EntitySQLMapping.eq
			// decides.
			if (o1 == null ? o2 != null : (o2 == null || !o1.eq(o2)))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj is genrap.odl.intf.types.erschema.EntitiesSQLMapping && this.eq((genrap.odl.intf.types.erschema.EntitiesSQLMapping)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}

		private static genrap.odl.intf.types.erschema.EntitySQLMapping castElem(object obj)
		{
			return (genrap.odl.intf.types.erschema.EntitySQLMapping)obj;
		}

		public virtual genrap.odl.intf.types.erschema.EntitySQLMapping tryGet(string key)
		{
			return (genrap.odl.intf.types.erschema.EntitySQLMapping)this.map.get(key);
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry tryGetEntry(string key)
		{
			// Returning null only after hasKey fails makes a null result mean the key is missing.
			if (this.hasKey(key))
			{
				return new genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry(key, genrap.odl.intf.types.erschema.EntitiesSQLMapping.castElem(this.map.get(key)));
			}
			return null;
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry[] getAll()
		{
            int i8 = this.map.size();
            if (i8 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry[] arr = new genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry[i8];
            int i = 0;
			java.util.Iterator i2 = this.map.iterator();
			while (i2.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i2.next();
				genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry[] _1 = arr;
				int _0;
				// Post-increment spelled out: the entry is stored at the old index and i moves on
				// by one.
				i = (_0 = i) + 1;
				_1[_0] = new genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry(e.key, genrap.odl.intf.types.erschema.EntitiesSQLMapping.castElem(e.value));
			}
			return arr;
		}

		public virtual genrap.odl.intf.types.erschema.EntitySQLMapping[] getAllValues()
		{
            int i10 = this.map.size();
            if (i10 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntitySQLMapping[] arr = new genrap.odl.intf.types.erschema.EntitySQLMapping[i10];
            int i = 0;
			java.util.Iterator i2 = this.map.iterator();
			while (i2.hasNext())
			{
				object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i2.next()).value;
				// Values come out in the same order getAll would list their entries.
				arr[i++] = genrap.odl.intf.types.erschema.EntitiesSQLMapping.castElem(o);
			}
			return arr;
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesSQLMapping put(string key, genrap.odl.intf.types.erschema.EntitySQLMapping elem)
		{
            // Rejects a null key or null value before building the new record.
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
            return new genrap.odl.intf.types.erschema.EntitiesSQLMapping(this.map.put(key, elem));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesSQLMapping remove(string key)
		{
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.odl.intf.types.erschema.EntitiesSQLMapping(this.map.removeKey(key));
		}

		public virtual int size()
		{
			return this.map.size();
		}

		public override string ToString()
		{
			genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry[] all = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				// Each entry prints as key = value, so two entries read [k1 = v1, k2 = v2].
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
				// With a seed of 1, an empty map hashes to 1 and never reaches TYPE_HASH.
				int h = 1;
				java.util.Iterator i = this.map.iterator();
				while (i.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next();
					int a = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					object o = e.value;
					int h2 = ((o) is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
					// Since ^ binds tighter than |, this XORs in h2 | ~a, where a ^ -1 flips all
					// bits of the key hash. With a = -2 and h2 = 4, the term is 1 | 4 = 5, and h =
					// 1 becomes 4. XOR keeps the outcome independent of entry order.
					h ^= (h2 | a ^ -1);
				}
				// A zero result becomes TYPE_HASH so that 0 keeps meaning "not yet computed".
				this.hash = (h == 0 ? genrap.odl.intf.types.erschema.EntitiesSQLMapping.TYPE_HASH : h);
			}
			return this.hash;
		}

		private EntitiesSQLMapping(schema.runtime.@internal.datatypes.ObjectRecord map)
			: base()
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Public, so empty instances besides EMPTY can be made, all backed by ObjectRecord.ZERO.
		/// </summary>
		public EntitiesSQLMapping()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		private const int TYPE_HASH = 1458230753;

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>
		/// Cached hash, 0 until GetHashCode first fills it.
		/// </summary>
		private int hash;

		public static readonly genrap.odl.intf.types.erschema.EntitiesSQLMapping EMPTY = new genrap.odl.intf.types.erschema.EntitiesSQLMapping();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Immutable key/value pair produced by tryGetEntry and getAll; both fields are readonly
		/// and assigned in the constructor.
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

			public Entry(string key, genrap.odl.intf.types.erschema.EntitySQLMapping value)
				: base()
			{
				this.key = key;
				this.value = value;
			}

			public readonly string key;

			public readonly genrap.odl.intf.types.erschema.EntitySQLMapping value;
		}
	}
}
