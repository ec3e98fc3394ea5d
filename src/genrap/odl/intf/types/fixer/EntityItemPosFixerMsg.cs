/*
 * Immutable pair of an entity name and an ItemPosFixerMsg position, both required to be non-null
 * by create and by the set methods. The set methods return new instances and leave the receiver
 * untouched. Equality compares the entity by string value and the position through
 * ItemPosFixerMsg.eq. The hash combines both fields and is cached after the first call.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;

	using java.lang;

	public class EntityItemPosFixerMsg : ImmObject {
		private const int TYPE_HASH = 1001822077;
		private int hash;
		private readonly String entity;
		private readonly ItemPosFixerMsg pos;

		/// <summary>
		/// Private so every instance passes the null checks in create or in the set methods;
		/// GetHashCode relies on both fields being set.
		/// </summary>
		private EntityItemPosFixerMsg(String entity, ItemPosFixerMsg pos)
		{
			hash = 0;
			
			this.entity = entity;
			this.pos = pos;
		}

		public static EntityItemPosFixerMsg create(String entity, ItemPosFixerMsg pos)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(pos != null);
			return new EntityItemPosFixerMsg(entity, pos);
		}
		
		public virtual String getEntity()
		{
			return entity;
		}
		
		public virtual ItemPosFixerMsg getPos()
		{
			return pos;
		}
		
		public virtual EntityItemPosFixerMsg setEntity(String entity)
		{
			SchemaException.ensure(entity != null);
			return new EntityItemPosFixerMsg(entity, pos);
		}
		
		public virtual EntityItemPosFixerMsg setPos(ItemPosFixerMsg pos)
		{
			SchemaException.ensure(pos != null);
			return new EntityItemPosFixerMsg(entity, pos);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is EntityItemPosFixerMsg) && eq((EntityItemPosFixerMsg) obj);
		}
		
		public virtual bool eq(EntityItemPosFixerMsg obj)
		{
			if (obj == null) return false; 
			if (this == obj) return true;
			return eqEntity(this, obj) && eqPos(this, obj);
		}
		
		private static bool eqEntity(EntityItemPosFixerMsg o1, EntityItemPosFixerMsg o2)
		{
			String x1 = o1.getEntity();
			String x2 = o2.getEntity();
			return x1 == null ? x2 == null : (x2 != null && (x1.Equals((Object) x2)));
		}
		
		private static bool eqPos(EntityItemPosFixerMsg o1, EntityItemPosFixerMsg o2)
		{
			ItemPosFixerMsg x1 = o1.getPos();
			ItemPosFixerMsg x2 = o2.getPos();
			// Compares positions with the typed eq of ItemPosFixerMsg rather than Equals.
			return x1 == null ? x2 == null : (x2 != null && (x1.eq(x2)));
		}
		
		public override String ToString()
		{
			StringBuffer ret = new StringBuffer();
			ret.append("{");
			
			ret.append("entity=");
			ret.append(getEntity());
			ret.append(", ");
			
			ret.append("pos=");
			// The cast selects the Object overload of append, so the position appears through its
			// own ToString, giving text like {entity=..., pos=...}.
			ret.append((Object) getPos());
			
			ret.append("}");
			return ret.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				
				res = res ^ (com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147);
				// pos is dereferenced without a null check; create and setPos guarantee that it is
				// set.
				res = res ^ (pos.GetHashCode() + 1227385604);
				// Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
				hash = (res == 0 ? TYPE_HASH : res);
			}
			return hash;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
