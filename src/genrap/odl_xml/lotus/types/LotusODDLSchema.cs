/*
 * Immutable pair of an EntityDefs and an EntitiesSQLMapping, both required non-null by create and
 * by each setter. The setters build new instances rather than changing this one, so only the
 * cached hash changes after construction. Equality hands each part to its own eq method. The hash
 * mixes the two parts' GetHashCode values with fixed offsets and caches the result in hash.
 */
using genrap.odl.intf.types.erschema;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.types
{
	public class LotusODDLSchema
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1159670803;

		private int hash;

		private readonly EntityDefs entities;

		private readonly EntitiesSQLMapping mapping;

		private LotusODDLSchema(EntityDefs entities, EntitiesSQLMapping mapping)
		{
			hash = 0;
			this.entities = entities;
			this.mapping = mapping;
		}

		public static LotusODDLSchema create(EntityDefs entities, EntitiesSQLMapping mapping)
		{
			SchemaException.ensure(entities != null);
			SchemaException.ensure(mapping != null);
			return new LotusODDLSchema(entities, mapping);
		}

		public virtual EntityDefs getEntities()
		{
			return entities;
		}

		public virtual EntitiesSQLMapping getMapping()
		{
			return mapping;
		}

		public virtual LotusODDLSchema setEntities(EntityDefs entities)
		{
			SchemaException.ensure(entities != null);
			return new LotusODDLSchema(entities, mapping);
		}

		public virtual LotusODDLSchema setMapping(EntitiesSQLMapping mapping)
		{
			SchemaException.ensure(mapping != null);
			return new LotusODDLSchema(entities, mapping);
		}

		public override bool Equals(object obj)
		{
			return obj is LotusODDLSchema && eq((LotusODDLSchema)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the entities are compared
		/// first, and the mapping is compared only when the entities match.
		/// </summary>
		public virtual bool eq(LotusODDLSchema obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return (eqEntities(this, obj) && eqMapping(this, obj));
		}

		private static bool eqEntities(LotusODDLSchema o1, LotusODDLSchema o2)
		{
			EntityDefs k1 = o1.getEntities();
			EntityDefs k2 = o2.getEntities();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.eq(k2);
			}
		}

		private static bool eqMapping(LotusODDLSchema o1, LotusODDLSchema o2)
		{
			EntitiesSQLMapping k1 = o1.getMapping();
			EntitiesSQLMapping k2 = o2.getMapping();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.eq(k2);
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("entities=");
			sb.append((object)getEntities());
			sb.append(", ");
			sb.append("mapping=");
			sb.append((object)getMapping());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Adding a different offset to each part before the XOR means two parts with the
				// same hash do not cancel each other out. For example, hashes a and a give
				// (a+693468433)^(a-1566115458) rather than 0.
				h = h ^ (this.entities.GetHashCode() + 693468433);
				h = h ^ (this.mapping.GetHashCode() + -1566115458);
				// A mix of exactly zero is replaced by TYPE_HASH so that zero in hash keeps
				// meaning "not computed".
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Shallow copy through base.MemberwiseClone; the copy shares the same EntityDefs and
		/// EntitiesSQLMapping objects.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
