/*
 * Pairs an entity name with an IndexedColumns value in an immutable object compared by value.
 * create and both setters reject null for the field they set, and each setter returns a new
 * instance that copies the other field. eq compares the entity strings with string Equals and
 * leaves the IndexedColumns comparison to that type's eq. GetHashCode mixes the entity string's
 * hash with indexedColumns.GetHashCode and caches the result.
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
	public class EntityIndexedColumns:ImmObject
	{
		private const int TYPE_HASH = 2043281551;

		/// <summary>
		/// 0 means the hash is not yet computed; the field is not serialized, so it is rebuilt
		/// after deserialization.
		/// </summary>
		[NonSerialized]
		private int hash;
		private readonly string entity;
		private readonly IndexedColumns indexedColumns;

		private EntityIndexedColumns(string entity, IndexedColumns indexedColumns)
		{
			hash = 0;
			this.entity = entity;
			this.indexedColumns = indexedColumns;
		}

		public static EntityIndexedColumns create(string entity, IndexedColumns indexedColumns)
		{
			SchemaException.ensure(entity != null);
			// Every path into the private constructor passes either a checked value or the
			// receiver's already-checked field. This is why GetHashCode can call
			// indexedColumns.GetHashCode without a null check.
			SchemaException.ensure(indexedColumns != null);
			return new EntityIndexedColumns(entity, indexedColumns);
		}

		public virtual string getEntity()
		{
			return entity;
		}

		public virtual IndexedColumns getIndexedColumns()
		{
			return indexedColumns;
		}

		public virtual EntityIndexedColumns setEntity(string entity)
		{
			SchemaException.ensure(entity != null);
			return new EntityIndexedColumns(entity, indexedColumns);
		}

		public virtual EntityIndexedColumns setIndexedColumns(IndexedColumns indexedColumns)
		{
			SchemaException.ensure(indexedColumns != null);
			return new EntityIndexedColumns(entity, indexedColumns);
		}

		public override bool Equals(object obj)
		{
			if ((obj is EntityIndexedColumns) && eq((EntityIndexedColumns) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EntityIndexedColumns obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!(eqEntity(this, obj) && eqIndexedColumns(this, obj)))
			{
				return false;
			}
			return true;
		}

		private static bool eqEntity(EntityIndexedColumns o1, EntityIndexedColumns o2)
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

		private static bool eqIndexedColumns(EntityIndexedColumns o1, EntityIndexedColumns o2)
		{
			IndexedColumns columns1 = o1.getIndexedColumns();
			IndexedColumns columns2 = o2.getIndexedColumns();
			if (columns1 == null)
			{
				return columns2 == null;
			}
			// The column sets are compared with IndexedColumns.eq, not by reference.
			if (columns2 == null || !columns1.eq(columns2))
			{
				return false;
			}
			return true;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("entity=");
			buffer.append(getEntity());
			buffer.append(", ");
			buffer.append("indexedColumns=");
			buffer.append(getIndexedColumns());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// The entity term uses the same offset that EntityEnvElem uses for its entity
				// field; the columns term takes the nested object's own hash.
				code ^= StringImpl.hashCode(entity) + 1672228147;
				code ^= indexedColumns.GetHashCode() + -1389224196;
				// A fold of exactly 0 becomes TYPE_HASH, so 0 stays reserved for not computed.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
