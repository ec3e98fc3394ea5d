/*
 * Pairs an EntityRef with a NodeInfoType as an immutable value. create and both setters reject
 * null parts, and each setter returns a new NodeInfo with one field replaced. Equality compares
 * the two parts with their own eq methods. The hash code mixes both parts' hash codes once and
 * caches the result.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.lang;
using java.util;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
	
	public class NodeInfo : schema.runtime.datatypes.ImmObject
	{
		
		
		private NodeInfo(genrap.odl.intf.types.expr.EntityRef entity, genrap.manip.impl.types.NodeInfoType type)
		{
			this.entity = entity;
			this.type = type;
		}
		
		
		
		/// <summary>
		/// The only way to build a NodeInfo from outside, and it ensures both fields are non-null.
		/// </summary>
		public static genrap.manip.impl.types.NodeInfo create(genrap.odl.intf.types.expr.EntityRef entity, genrap.manip.impl.types.NodeInfoType type)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(type != null);
			return new NodeInfo(entity, type);
		}
		
		public virtual genrap.odl.intf.types.expr.EntityRef getEntity()
		{
			return entity;
		}
		
		public virtual genrap.manip.impl.types.NodeInfoType getType()
		{
			return type;
		}
		
		
		
		/// <summary>
		/// Leaves this instance untouched and copies the current type into the new one.
		/// </summary>
		public virtual genrap.manip.impl.types.NodeInfo setEntity(genrap.odl.intf.types.expr.EntityRef entity)
		{
			SchemaException.ensure(entity != null);
			return new NodeInfo(entity, this.type);
		}
		
		
		
		public virtual genrap.manip.impl.types.NodeInfo setType(genrap.manip.impl.types.NodeInfoType type)
		{
			SchemaException.ensure(type != null);
			return new NodeInfo(this.entity, type);
		}
		
		
		
		public override bool Equals(Object obj)
		{
			return (obj is genrap.manip.impl.types.NodeInfo) && eq((NodeInfo)obj);
		}
		
		public virtual bool eq(genrap.manip.impl.types.NodeInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqEntity(this, obj) && eqType(this, obj);
		}
		
		/// <summary>
		/// Two null entities count as equal and a null on one side only as unequal; otherwise
		/// EntityRef.eq decides.
		/// </summary>
		private static bool eqEntity(genrap.manip.impl.types.NodeInfo o1, genrap.manip.impl.types.NodeInfo o2)
		{
			genrap.odl.intf.types.expr.EntityRef obj = o1.getEntity();
			genrap.odl.intf.types.expr.EntityRef obj2 = o2.getEntity();
			if (obj == null)
			{
				if (obj2 != null)
				{
					return false;
				}
			}
			else if (obj2 == null || !obj.eq(obj2))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Same null handling as eqEntity, applied to the type field through NodeInfoType.eq.
		/// </summary>
		private static bool eqType(genrap.manip.impl.types.NodeInfo o1, genrap.manip.impl.types.NodeInfo o2)
		{
			genrap.manip.impl.types.NodeInfoType obj = o1.getType();
			genrap.manip.impl.types.NodeInfoType obj2 = o2.getType();
			if (obj == null)
			{
				if (obj2 != null)
				{
					return false;
				}
			}
			else if (obj2 == null || !obj.eq(obj2))
			{
				return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Renders as {entity=..., type=...}, using each part's own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("entity=");
			sb.append(this.getEntity());
			sb.append(", ");
			sb.append("type=");
			sb.append(this.getType());
			sb.append("}");
			return sb.ToString();
		}
		
		
		/// <summary>
		/// Each part's hash is offset by its own constant before being XORed into TYPE_HASH. A zero
		/// result is replaced with TYPE_HASH so that the cached field's zero keeps meaning the hash
		/// has not been computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= this.entity.GetHashCode() + 1672228147;
				hash ^= this.type.GetHashCode() + -605623158;
				this.hash = ((hash != 0)?hash:TYPE_HASH);
			}
			return this.hash;
		}
		
		
		
		private const int TYPE_HASH = 1187387888;
		
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash = 0;
		
		
		private readonly genrap.odl.intf.types.expr.EntityRef entity;
		
		
		private readonly genrap.manip.impl.types.NodeInfoType type;
	}
}
