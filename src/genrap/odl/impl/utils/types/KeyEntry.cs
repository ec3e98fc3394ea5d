/*
 * Wraps a single non-null string key as a value object whose equality compares the key text and
 * whose hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.odl.impl.utils.types
{
	public class KeyEntry : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 541589875;
		private int hash;
		private readonly System.String key;

		private KeyEntry(System.String key)
		{
			this.hash = 0;
			this.key = key;
		}

		/// <summary>
		/// The constructor is private, so create and setKey are the only ways to build one. Both
		/// refuse a null key, so key is non-null in every instance.
		/// </summary>
		public static KeyEntry create(System.String key)
		{
			schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
			return new KeyEntry(key);
		}

		public virtual System.String getKey()
		{
			return this.key;
		}

		public virtual KeyEntry setKey(System.String key)
		{
			schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
			return new KeyEntry(key);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is KeyEntry) || !this.eq((KeyEntry) obj))
			{
				 return false;
			}
			else
			{
				 return true;
			}
		}

		public virtual bool eq(KeyEntry obj)
		{
			if (obj == null)
			{
				 return false;
			}
			if ((object) this == (object) obj)
			{
				 return true;
			}
			return eqKey(this, obj);
		}

		private static bool eqKey(KeyEntry o1, KeyEntry o2)
		{
            System.String _v1 = o1.getKey();
            System.String _v2 = o2.getKey();
            return _v1 != null ? StringImpl.equals(_v1, _v2) : _v2 == null;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("{");
			_sb_.Append("key=");
			_sb_.Append(this.getKey());
			_sb_.Append("}");
			return _sb_.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks the hash as not yet computed. A computed result of zero is replaced by
			// TYPE_HASH below, so a filled cache is never mistaken for an empty one.
			if (this.hash != 0)
			{
				return this.hash;
			}
            int _h_ = KeyEntry.TYPE_HASH;
			_h_ = _h_ ^ (StringImpl.hashCode(this.key) + 1227380495);
            this.hash = _h_ != 0 ? _h_ : KeyEntry.TYPE_HASH;
            return this.hash;
		}
	}
}
