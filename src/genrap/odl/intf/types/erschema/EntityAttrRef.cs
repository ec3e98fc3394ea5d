/*
 * Represents an immutable reference made of an EntityRef and an AttrRef, both required. create and
 * the setters reject null components and return new instances, leaving the receiver untouched. eq
 * compares the two parts with their own eq methods. GetHashCode combines them once and caches the
 * result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace  genrap.odl.intf.types.erschema
{
	
	/// <summary> File generated from the ER::EntityAttrRef struct type definition.</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrRef : ImmObject
	{
		/// <summary>
		/// Starting value for the hash, and its replacement when the mixed result is zero.
		/// </summary>
		private const int TYPE_HASH = - 992631969;
		
		private readonly EntityRef entity;
		
		private readonly AttrRef attr;
		
		// transient for performance reasons
		
		[NonSerialized]
		private int hash;
		
		/// <summary>
		/// Private, so the non-null checks in create and the setters cover every instance;
		/// GetHashCode calls entity and attr GetHashCode without guarding for null.
		/// </summary>
		private EntityAttrRef(EntityRef entity, AttrRef attr)
		{
			hash = 0;
			this.entity = entity;
			this.attr = attr;
		}
		
		/// <summary> Creates an instance from its components.
		/// 
		/// </summary>
		public static EntityAttrRef create(EntityRef entity, AttrRef attr)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(attr != null);
			return new EntityAttrRef(entity, attr);
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual EntityRef getEntity()
		{
			return entity;
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual AttrRef getAttr()
		{
			return attr;
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual EntityAttrRef setEntity(EntityRef entity)
		{
			SchemaException.ensure(entity != null);
			return new EntityAttrRef(entity, attr);
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual EntityAttrRef setAttr(AttrRef attr)
		{
			SchemaException.ensure(attr != null);
			return new EntityAttrRef(entity, attr);
		}

        public override bool Equals(object obj)
		{
			return obj is EntityAttrRef && eq((EntityAttrRef) obj);
		}
		
		public virtual bool eq(EntityAttrRef obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Short-circuits: attr is compared only when the entities are equal.
			return eqEntity(this, obj) && eqAttr(this, obj);
		}
		
		private static bool eqEntity(EntityAttrRef o1, EntityAttrRef o2)
		{
			EntityRef v1 = o1.getEntity();
			EntityRef v2 = o2.getEntity();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqAttr(EntityAttrRef o1, EntityAttrRef o2)
		{
			AttrRef v1 = o1.getAttr();
			AttrRef v2 = o2.getAttr();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}

        public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("entity");
			sb.append('=');
			sb.append(getEntity());
			sb.append(", ");
			sb.append("attr");
			sb.append('=');
			sb.append(getAttr());
			sb.append("}");
			return sb.ToString();
		}

        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each part is offset by its own constant before the XOR, so the two components
				// are not mixed symmetrically.
				result ^= entity.GetHashCode() + 1672228147;
				result ^= attr.GetHashCode() + -606193855;
				// Zero stays reserved for the uncomputed state: a zero result becomes TYPE_HASH,
				// and later calls return the cached value.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// The copy returned is the shallow base.MemberwiseClone, which shares entity, attr and
			// the cached hash with this instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
}
	
	
	
}
