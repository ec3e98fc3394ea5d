/*
 * Pairs two non-null strings, a base entity and a filter entity, into a value object. Construction
 * goes through create. The two set methods return a new message with one field replaced, and each
 * checks its argument for null before reaching the private constructor, which does no checks
 * itself. Equality compares both strings by value, and the hash mixes both into a cached value.
 */
using System;
using com.ms.vjsharp.lang;
using ma = schema.runtime.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class IncorrectBaseEntityMsg
		:  ma.ImmObject
	{
		
		private const int TYPE_HASH = 149850440;
		
		private int hash;
		
		private readonly System.String baseEntity;
		private readonly System.String filterEntity;
		
		/// <summary>
		/// Performs no null checks; create and the setters run them before calling here.
		/// </summary>
		private IncorrectBaseEntityMsg(System.String baseEntity, System.String filterEntity)
		{
			hash = 0;
			this.baseEntity = baseEntity;
			this.filterEntity = filterEntity;
		}
		
		public static IncorrectBaseEntityMsg create(System.String baseEntity, System.String filterEntity)
		{
			schema.runtime.err.SchemaException.ensure(baseEntity != null);
			schema.runtime.err.SchemaException.ensure(filterEntity != null);
			return new IncorrectBaseEntityMsg(baseEntity, filterEntity);
		}
		
		public virtual System.String getBaseEntity()
		{
			return baseEntity;
		}
		
		public virtual System.String getFilterEntity()
		{
			return filterEntity;
		}
		
		public virtual IncorrectBaseEntityMsg setBaseEntity(System.String baseEntity)
		{
			schema.runtime.err.SchemaException.ensure(baseEntity != null);
			return new IncorrectBaseEntityMsg(baseEntity, filterEntity);
		}
		
		public virtual IncorrectBaseEntityMsg setFilterEntity(System.String filterEntity)
		{
			schema.runtime.err.SchemaException.ensure(filterEntity != null);
			return new IncorrectBaseEntityMsg(baseEntity, filterEntity);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is IncorrectBaseEntityMsg && eq((IncorrectBaseEntityMsg) obj);
		}
		
		public virtual bool eq(IncorrectBaseEntityMsg obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// Compares the fields in declaration order and skips the second once the first
			// differs.
			return EqBaseEntity(this, obj) && EqFilterEntity(this, obj);
		}
		
		private static bool EqBaseEntity(IncorrectBaseEntityMsg o1, IncorrectBaseEntityMsg o2)
		{
			System.String f1 = o1.getBaseEntity();
			System.String f2 = o2.getBaseEntity();
			return (f1 == null?f2 == null:f2 != null && f1.Equals(f2));
		}
		
		private static bool EqFilterEntity(IncorrectBaseEntityMsg o1, IncorrectBaseEntityMsg o2)
		{
			System.String f1 = o1.getFilterEntity();
			System.String f2 = o2.getFilterEntity();
			return (f1 == null?f2 == null:f2 != null && f1.Equals(f2));
		}
		
		public override string ToString()
		{
			// Yields text such as {baseEntity=A, filterEntity=B}.
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("baseEntity=");
			res.Append(getBaseEntity());
			res.Append(", ");
			res.Append("filterEntity=");
			res.Append(getFilterEntity());
			res.Append("}");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// Each field's string hash gets its own offset before the XOR, so swapping the two
				// values usually changes the hash. A zero result is stored as TYPE_HASH so the
				// cache check above still treats the hash as computed.
				res ^= StringImpl.hashCode((System.String) baseEntity) + 976476004;
				res ^= StringImpl.hashCode((System.String) filterEntity) + - 1000788277;
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
