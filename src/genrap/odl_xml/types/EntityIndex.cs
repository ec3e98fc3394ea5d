/*
 * Holds an immutable pair of strings, key and value, and requires both to be non-null at creation
 * and in each setter. Each setter returns a new instance that carries the other field unchanged.
 * eq compares both strings, and GetHashCode mixes both and caches the result, so equal instances
 * keep equal hashes.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityIndex:ImmObject
	{
		private const int TYPE_HASH = -1365904753;

		/// <summary>
		/// 0 marks a hash that has not been computed; the field is not serialized, so it resets to
		/// 0 in a deserialized copy.
		/// </summary>
		[NonSerialized]
		private int hash;
		private readonly string key;
		private readonly string value;

		private EntityIndex(string key, string value)
		{
			hash = 0;
			this.key = key;
			this.value = value;
		}

		public static EntityIndex create(string key, string value)
		{
			// A null key or null value is rejected before the private constructor runs, and the
			// setters enforce the same rule.
			SchemaException.ensure(key != null);
			SchemaException.ensure(value != null);
			return new EntityIndex(key, value);
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual string getValue()
		{
			return value;
		}

		public virtual EntityIndex setKey(string key)
		{
			SchemaException.ensure(key != null);
			return new EntityIndex(key, value);
		}

		public virtual EntityIndex setValue(string value)
		{
			SchemaException.ensure(value != null);
			return new EntityIndex(key, value);
		}

		public override bool Equals(object obj)
		{
			if ((obj is EntityIndex) && eq((EntityIndex) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EntityIndex obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference short-circuits to true.
			if (this == obj)
			{
				return true;
			}
			if (!(eqKey(this, obj) && eqValue(this, obj)))
			{
				return false;
			}
			return true;
		}

		private static bool eqKey(EntityIndex o1, EntityIndex o2)
		{
			System.String key1 = o1.getKey();
			System.String key2 = o2.getKey();
			if (key1 == null)
			{
				return key2 == null;
			}
			if (key2 == null || !key1.Equals(key2))
			{
				return false;
			}
			return true;
		}

		private static bool eqValue(EntityIndex o1, EntityIndex o2)
		{
			System.String value1 = o1.getValue();
			System.String value2 = o2.getValue();
			if (value1 == null)
			{
				return value2 == null;
			}
			if (value2 == null || !value1.Equals(value2))
			{
				return false;
			}
			return true;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("key=");
			buffer.append(getKey());
			buffer.append(", ");
			buffer.append("value=");
			buffer.append(getValue());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// The key and value hashes are offset by different constants before the XOR, so
				// swapping the two strings usually changes the result.
				code ^= StringImpl.hashCode(key) + 1227380495;
				code ^= StringImpl.hashCode(value) + -1593319903;
				// Exactly 0 is replaced by TYPE_HASH to keep 0 as the not-computed marker.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
