/*
 * Holds an immutable pair of two strings, key and entity, compared by value. Both must be
 * non-null: create checks each one, and setKey and setEntity repeat the check for the field they
 * replace while copying the other into a new instance. eq compares the two strings with ordinal
 * string Equals. GetHashCode combines the hashes of the same two strings and caches the result, so
 * equal instances hash equally.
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
	public class EntityEnvElem:ImmObject
	{
		private const int TYPE_HASH = -1908828007;

		/// <summary>
		/// 0 means not yet computed; the field is not serialized, so a deserialized copy recomputes
		/// it on first use.
		/// </summary>
		[NonSerialized]
		private int hash;
		private readonly string key;
		private readonly string entity;

		private EntityEnvElem(string key, string entity)
		{
			hash = 0;
			this.key = key;
			this.entity = entity;
		}

		public static EntityEnvElem create(string key, string entity)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(entity != null);
			return new EntityEnvElem(key, entity);
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual string getEntity()
		{
			return entity;
		}

		public virtual EntityEnvElem setKey(string key)
		{
			SchemaException.ensure(key != null);
			return new EntityEnvElem(key, entity);
		}

		public virtual EntityEnvElem setEntity(string entity)
		{
			SchemaException.ensure(entity != null);
			return new EntityEnvElem(key, entity);
		}

		public override bool Equals(object obj)
		{
			if ((obj is EntityEnvElem) && eq((EntityEnvElem) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EntityEnvElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Identical references are equal without reading fields.
			if (this == obj)
			{
				return true;
			}
			if (!(eqKey(this, obj) && eqEntity(this, obj)))
			{
				return false;
			}
			return true;
		}

		private static bool eqKey(EntityEnvElem o1, EntityEnvElem o2)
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

		private static bool eqEntity(EntityEnvElem o1, EntityEnvElem o2)
		{
			System.String entity1 = o1.getEntity();
			System.String entity2 = o2.getEntity();
			if (entity1 == null)
			{
				return entity2 == null;
			}
			if (entity2 == null || !entity1.Equals(entity2))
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
			buffer.append("entity=");
			buffer.append(getEntity());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each string's hash is offset by its own constant before the XOR, so swapping the
				// key and entity values usually gives a different hash.
				int code = TYPE_HASH;
				code ^= StringImpl.hashCode(key) + 1227380495;
				code ^= StringImpl.hashCode(entity) + 1672228147;
				// A fold of exactly 0 is stored as TYPE_HASH, so the zero marker is never mistaken
				// for a computed value.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
