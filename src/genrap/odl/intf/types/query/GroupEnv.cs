/*
 * Combines an EntityRefOption with a PrevElem into an immutable value. create and both setters
 * refuse null for either field, and each setter builds a new instance that keeps the other field.
 * eq requires both fields to match through their own eq. GetHashCode mixes both field hashes with
 * fixed offsets and caches the result, treating 0 as not yet computed.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class GroupEnv : ImmObject
	{
		private const int TYPE_HASH = 570980878;
	
		private int hash;
	
		private readonly EntityRefOption entity;
	
		private readonly PrevElem prevElem;
	
		private GroupEnv(EntityRefOption entity, PrevElem prevElem)
		{
			this.hash = 0;
			this.entity = entity;
			this.prevElem = prevElem;
		}
	
		public static GroupEnv create(EntityRefOption entity, PrevElem prevElem)
		{
			// GetHashCode relies on these non-null fields, since it dereferences both without
			// checks.
			SchemaException.ensure(entity != null);
			SchemaException.ensure(prevElem != null);
			return new GroupEnv(entity, prevElem);
		}
	
		public virtual  EntityRefOption getEntity()
		{
			return entity;
		}
	
		public virtual  PrevElem getPrevElem()
		{
			return prevElem;
		}
	
		public virtual  GroupEnv setEntity(EntityRefOption entity)
		{
			SchemaException.ensure(entity != null);
			return new GroupEnv(entity, prevElem);
		}
	
		public virtual  GroupEnv setPrevElem(PrevElem prevElem)
		{
			SchemaException.ensure(prevElem != null);
			return new GroupEnv(entity, prevElem);
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is GroupEnv && eq((GroupEnv) obj);
		}
	
		public virtual  bool eq(GroupEnv obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The entity is compared first, and a mismatch skips the PrevElem comparison.
			return eqEntity(this, obj) && eqPrevElem(this, obj);
		}
	
		private static bool eqEntity(GroupEnv o1, GroupEnv o2)
		{
			EntityRefOption e1 = o1.getEntity();
			EntityRefOption e2 = o2.getEntity();
			if (e1 == null)
			{
				return e2 == null;
			}
			return e2 != null && e1.eq(e2);
		}
	
		private static bool eqPrevElem(GroupEnv o1, GroupEnv o2)
		{
			PrevElem e1 = o1.getPrevElem();
			PrevElem e2 = o2.getPrevElem();
			if (e1 == null)
			{
				return e2 == null;
			}
			return e2 != null && e1.eq(e2);
		}
	
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("entity=");
			sb.Append(SupportClass.StringSupport.valueOf(getEntity()));
			sb.Append(", ");
			sb.Append("prevElem=");
			sb.Append(SupportClass.StringSupport.valueOf(getPrevElem()));
			sb.Append("}");
			return sb.ToString();
		}
	
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// This parses as h ^ (entity hash + 1672228147) because + binds tighter than ^;
				// the same holds for prevElem on the next line.
				h = h ^ entity.GetHashCode() + 1672228147;
				h = h ^ prevElem.GetHashCode() + 1520731570;
				// Replacing 0 with TYPE_HASH keeps a computed value from being mistaken for the
				// uncomputed state.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
