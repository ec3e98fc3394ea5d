/*
 * An immutable map from string keys to ArrDataLimits values, stored in an ObjectRecord. put and
 * remove wrap the record returned by the underlying call in a new instance, and this instance
 * keeps its readonly map_ reference. Lookups go through hasKey, tryGet and tryGetEntry. getAll and
 * getAllValues copy the contents into arrays in the record's iteration order. Equality matches
 * entries by key, and GetHashCode combines entries with XOR, so neither depends on that order; the
 * hash is cached in hash_ after the first call.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TreeDataLimits : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared instance over ObjectRecord.ZERO, the usual starting point for building a map with
		/// put.
		/// </summary>
		public static readonly TreeDataLimits EMPTY = new TreeDataLimits();
		public TreeDataLimits() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		private TreeDataLimits(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash_ = 0;
			this.map_ = map;
		}

		private readonly schema.runtime.@internal.datatypes.ObjectRecord map_;
		
		/// <summary>
		/// Equal when the sizes match and each key here is found in obj with a value that eqElem
		/// accepts. Lookup is by key, so the two records' iteration orders need not agree.
		/// </summary>
		public virtual bool eq(TreeDataLimits obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (map_.size() != obj.map_.size())
				return false;
			java.util.Iterator it = map_.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				TreeDataLimits.Entry objEntry = obj.tryGetEntry(entry.key);
				if (objEntry == null)
					return false;
				if (!TreeDataLimits.eqElem(TreeDataLimits.castElem(entry.value), objEntry.value))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Two nulls are equal and one null against a value is not; otherwise ArrDataLimits.eq
		/// decides.
		/// </summary>
		private static bool eqElem(ArrDataLimits o1, ArrDataLimits o2)
		{
			if (o1 == null)
			{
				if (o2 != null)
					return false;
			}
			else
			{
				if (o2 == null || !o1.eq(o2))
					return false;
			}
			return true;
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is TreeDataLimits && eq((TreeDataLimits) obj)))
				return false;
			return true;
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map_.hasField(key);
		}
		
		private static ArrDataLimits castElem(System.Object obj)
		{
			return (ArrDataLimits) obj;
		}
		
		public virtual ArrDataLimits tryGet(System.String key)
		{
			return (ArrDataLimits) map_.get(key);
		}
		
		/// <summary>
		/// An absent key gives null, which eq uses to detect a missing key. A present key gives a
		/// fresh Entry pairing the key with its value.
		/// </summary>
		public virtual TreeDataLimits.Entry tryGetEntry(System.String key)
		{
			if (hasKey(key))
				return new TreeDataLimits.Entry(key, TreeDataLimits.castElem(map_.get(key)));
			return null;
		}
		
		/// <summary>
		/// The array is sized from map_.size() and filled in iterator order.
		/// </summary>
		public virtual TreeDataLimits.Entry[] getAll()
		{
			int length = map_.size();
			if (length < 0)
			    throw new java.lang.NegativeArraySizeException();
			TreeDataLimits.Entry[] resultFields = new TreeDataLimits.Entry[length];
			int i = 0;
			java.util.Iterator it = map_.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				resultFields[i++] = new TreeDataLimits.Entry(entry.key, TreeDataLimits.castElem(entry.value));
			}
			return resultFields;
		}
		
		public virtual ArrDataLimits[] getAllValues()
		{
			int length = map_.size();
			if (length < 0)
			    throw new java.lang.NegativeArraySizeException();
			ArrDataLimits[] resultFields = new ArrDataLimits[length];
			int i = 0;
			java.util.Iterator it = map_.iterator();
			while (it.hasNext())
			{
				System.Object tmp = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				resultFields[i++] = TreeDataLimits.castElem(tmp);
			}
			return resultFields;
		}
		
		/// <summary>
		/// Rejects a null key or value through SchemaException.ensure, then wraps the record that
		/// map_.put returns. Callers must keep the returned instance.
		/// </summary>
		public virtual TreeDataLimits put(System.String key, ArrDataLimits elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null && !(key == null));
			return new TreeDataLimits(map_.put(key, elem));
		}
		
		public virtual TreeDataLimits remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new TreeDataLimits(map_.removeKey(key));
		}
		
		public virtual int size()
		{
			return map_.size();
		}
		
		/// <summary>
		/// Builds "[k1 = v1, k2 = v2]" in getAll's order. No separator follows the last entry,
		/// because size() equals the array length.
		/// </summary>
		public override System.String ToString()
		{
			TreeDataLimits.Entry[] elements = getAll();
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < elements.Length; i++)
			{
				res.Append((elements[i].key + " = " + elements[i].value));
				if (i < (this.size() - 1))
					res.Append(", ");
			}
			res.Append("]");
			return res.ToString();
		}
		
		/// <summary>
		/// A hash_ of 0 means the hash is not yet computed. Starting from 1, each entry contributes
		/// rhHash | ~lhHash, since ^ binds tighter than | and ^ -1 flips every bit of the key hash.
		/// This is XORed in, so entry order does not matter, and an empty map hashes to 1. A
		/// computed 0 becomes TYPE_HASH so the cache never looks unset.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash_ == 0)
			{
				int henr = 1;
				java.util.Iterator it = map_.iterator();
				while (it.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
					int lhHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					object o = entry.value;
					int rhHash = (o is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o):((System.Object) o).GetHashCode();
					henr = henr ^ (rhHash | lhHash ^ (- 1));
				}
				
				this.hash_ = henr == 0?TreeDataLimits.TYPE_HASH:henr;
			}
			return this.hash_;
		}

		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone, which shares map_ and carries over the
		/// cached hash_.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private int hash_;
		/// <summary>
		/// Key and value pair returned by getAll and tryGetEntry.
		/// </summary>
		public sealed class Entry
		{
			public Entry(System.String key, ArrDataLimits value)
			{
				this.key = key;
				this.value = value;
			}
			
			public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			public readonly System.String key;
			public readonly ArrDataLimits value;
		}
		
		private const int TYPE_HASH = - 791687488;
	}
}
