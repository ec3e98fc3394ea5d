/*
 * Wraps one string key as a value object; AttrsRefDict files each element under this key.
 * Instances are made only by create and setKey, both of which pass the key's null check to
 * SchemaException.ensure. setKey returns a new object rather than altering this one. Equality and
 * hashing look at the key alone.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.melvoro.impl.types
{
	/// <summary>Rekord.</summary>
	
	public class AttrsRefDictElem:ImmObject
	{
		private const int TYPE_HASH = 541837366;
		/// <summary>
		/// Cached hash, where 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly System.String key;

		private AttrsRefDictElem(System.String key):base()
		{
			this.hash = 0;
			this.key = key;
		}
		public static AttrsRefDictElem create(System.String key)
		{
            SchemaException.ensure(key != null);
			return new AttrsRefDictElem(key);
		}
		
		public virtual System.String getKey()
		{
			return this.key;
		}
		
		public virtual AttrsRefDictElem setKey(System.String key)
		{
            SchemaException.ensure(key != null);
			// The new element ignores this instance entirely, so the receiver keeps its old key.
			return new AttrsRefDictElem(key);
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is AttrsRefDictElem) && this.eq((AttrsRefDictElem) obj);
		}
		
		public virtual System.Boolean eq(AttrsRefDictElem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return AttrsRefDictElem.eqKey(this, obj);
		}
		
		private static System.Boolean eqKey(AttrsRefDictElem o1, AttrsRefDictElem o2)
		{
			System.String v1 = o1.getKey();
			System.String v2 = o2.getKey();
			// Two null keys count as equal and a single null as unequal. Only then does
			// StringImpl.equals compare the two strings.
			return v1 == null?v2 == null:(v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		
		public  override System.String ToString()
		{

			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("key");
			buf.append("=");
			buf.append(this.getKey());
			buf.append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = AttrsRefDictElem.TYPE_HASH;
				// Mixes the key's hash, shifted by a fixed constant, into TYPE_HASH. If the XOR
				// gives 0, TYPE_HASH is stored instead so that the cache test above treats the
				// value as computed.
				v ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
				this.hash = v != 0?v:AttrsRefDictElem.TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone is called before the shallow copy, so an exception from it prevents
			// the copy. The copy carries over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
