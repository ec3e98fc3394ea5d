/*
 * Entry stored in an ODDLSynchDict that holds one string key, which the dict uses to index it.
 * create and setKey check the key against null. Equality, hashing and ToString depend only on that
 * key.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class ODDLSynchItem : ImmObject
	{
		private const int TYPE_HASH = 1300490563;
		private int hash = 0;

		private readonly System.String key;

		private ODDLSynchItem(System.String key)
		{
			hash = 0;
			this.key = key;
		}

		public static ODDLSynchItem create(System.String key)
		{
			if (key == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchItem(key);
		}

		public virtual System.String getKey()
		{
			return this.key;
		}

		/// <summary>
		/// Ignores this item and returns a new item with the given key, after the same null check
		/// as create.
		/// </summary>
		public virtual ODDLSynchItem setKey(System.String key)
		{
			if (key == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchItem(key);
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is ODDLSynchItem) || !eq((ODDLSynchItem) obj))
			{
				return false;
			}
			return true;
		}

		public virtual bool eq(ODDLSynchItem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (!eqKey(this, obj))
			{
				return false;
			}
			return true;
		}

		private static bool eqKey(ODDLSynchItem o1, ODDLSynchItem o2)
		{
			System.String t1 = o1.getKey();
			System.String t2 = o2.getKey();
			// Keys are compared by content with StringImpl.equals after the null cases are
			// handled.
			return (t1 == null)?(t2 == null):(t2 != null && StringImpl.equals(t1, t2));
		}

		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("key=");
			buffer.append(this.getKey());
			buffer.append("}");
			return buffer.ToString();
		}

		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int aggrHash = TYPE_HASH;
				// The key's hash is offset by a fixed constant and XORed into TYPE_HASH. The
				// result is cached, and TYPE_HASH is stored instead if it comes out 0.
				aggrHash ^= (StringImpl.hashCode(this.key) + 1227380495);
				hash = (aggrHash != 0)?aggrHash:TYPE_HASH;
			}
			return (int) hash;
		}
	}
}
