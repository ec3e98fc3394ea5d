/*
 * Holds an immutable pair of an EntityRef and a CTables value for the planner. A value can only be
 * built through create, and each setter returns a new instance with one field replaced. Equality
 * compares both fields through their own eq methods. The hash is computed once from both fields
 * and then cached.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionEntity : ImmObject
	{
		private const int TYPE_HASH = 2032285554;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode never stores 0 here.
		/// </summary>
		private int hash;
		
		private readonly EntityRef ent;
		private readonly CTables cTables;
		
		/// <summary>
		/// Private, so every instance has passed the non-null checks in create or in a setter.
		/// </summary>
		private UnionEntity(EntityRef ent, CTables cTables)
		{
			this.ent = ent;
			this.cTables = cTables;
		}
		
		public static UnionEntity create(EntityRef ent, CTables cTables)
		{
			SchemaException.ensure(ent != null);
			SchemaException.ensure(cTables != null);
			return new UnionEntity(ent, cTables);
		}
		
		public virtual EntityRef getEnt()
		{
			return ent;
		}
		public virtual CTables getCTables()
		{
			return cTables;
		}
		
		public virtual UnionEntity setEnt(EntityRef ent)
		{
			SchemaException.ensure(ent != null);
			return new UnionEntity(ent, cTables);
		}
		public virtual UnionEntity setCTables(CTables cTables)
		{
			SchemaException.ensure(cTables != null);
			return new UnionEntity(ent, cTables);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is UnionEntity) && this.eq((UnionEntity) obj));
		}
		
		public virtual bool eq(UnionEntity obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqEnt(this, obj) && eqCTables(this, obj);
		}
		
		private static bool eqEnt(UnionEntity o1, UnionEntity o2)
		{
			EntityRef v1 = o1.getEnt();
			EntityRef v2 = o2.getEnt();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && v1.eq(v2));
		}
		private static bool eqCTables(UnionEntity o1, UnionEntity o2)
		{
			CTables v1 = o1.getCTables();
			CTables v2 = o2.getCTables();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("ent=");
			sb.Append(getEnt());
			sb.Append(", ");
			sb.Append("cTables=");
			sb.Append(getCTables());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int code = TYPE_HASH;
				code ^= ent.GetHashCode() + 1227375003;
				code ^= cTables.GetHashCode() + 2057303384;
				// A combined code of 0 is stored as TYPE_HASH instead, because 0 in the cache
				// field would make every later call recompute.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Returns the field-by-field copy from base.MemberwiseClone, which carries the cached
			// hash along with both fields, so the copy is eq to the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
