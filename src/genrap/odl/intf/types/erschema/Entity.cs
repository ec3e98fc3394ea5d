/*
 * Represents an immutable pairing of a RecAttrType with a flag saying whether the entity is a
 * return entity. create and the two setters check their input and build a fresh instance through
 * the private constructor, so attr is never null in any instance. eq compares both components.
 * GetHashCode mixes them once into a cached value.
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
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Entity : ImmObject
	{
		private const int TYPE_HASH = 2080559107;

		private readonly RecAttrType attr;

		/// <summary> Component attribute&lt;br&gt; </summary>
		private readonly bool isReturnEntity;
		
		// transient for performance reasons
		
		[NonSerialized]
		private int hash;
		
		/// <summary>
		/// Private: only create and the setters build instances, and each passes a non-null attr,
		/// which GetHashCode relies on when it calls attr.GetHashCode without a null check.
		/// </summary>
		private Entity(RecAttrType attr, bool isReturnEntity)
		{
			hash = 0;
			this.attr = attr;
			this.isReturnEntity = isReturnEntity;
		}
		
		/// <summary> Creates an instance.
		/// 
		/// </summary>
		public static Entity create(RecAttrType attr, bool isReturnEntity)
		{
			SchemaException.ensure(attr != null);
			SchemaException.ensure(true);
			return new Entity(attr, isReturnEntity);
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual RecAttrType getAttr()
		{
			return attr;
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual bool getIsReturnEntity()
		{
			return isReturnEntity;
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual Entity setAttr(RecAttrType attr)
		{
			SchemaException.ensure(attr != null);
			return new Entity(attr, isReturnEntity);
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual Entity setIsReturnEntity(bool isReturnEntity)
		{
			SchemaException.ensure(true);
			return new Entity(attr, isReturnEntity);
		}

        public override bool Equals(object obj)
		{
			return obj is Entity && eq((Entity) obj);
		}
		
		public virtual bool eq(Entity obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqAttr(this, obj) && eqIsReturnEntity(this, obj);
		}
		
		private static bool eqAttr(Entity o1, Entity o2)
		{
			RecAttrType v1 = o1.getAttr();
			RecAttrType v2 = o2.getAttr();
			// Null-safe comparison, although instances built by this class never hold a null attr.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqIsReturnEntity(Entity o1, Entity o2)
		{
			bool v1 = o1.getIsReturnEntity();
			bool v2 = o2.getIsReturnEntity();
			return v1 == v2;
		}

        public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("attr");
			sb.append('=');
			sb.append(getAttr());
			sb.append(", ");
			sb.append("isReturnEntity");
			sb.append('=');
			sb.append(getIsReturnEntity());
			sb.append("}");
			return sb.ToString();
		}

        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each component adds its own constant before the XOR, and the boolean selects one
				// of two fixed values, so flipping isReturnEntity alone changes the mixed value.
				result ^= attr.GetHashCode() + -606193855;
				result ^= !isReturnEntity?2016324402:-2016324403;
				// A zero result is replaced by TYPE_HASH so that zero in hash keeps meaning not
				// yet computed; the field is non-serialized, so a deserialized copy starts at zero
				// and recomputes.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
}
	
	
	
}
