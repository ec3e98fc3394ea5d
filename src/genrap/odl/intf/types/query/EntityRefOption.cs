/*
 * Immutable two-case value that holds either a non-null EntityRef (variant 0) or no value at all
 * (variant 1, one shared instance). Callers test the case with isEntity or isUnknown before
 * calling asEntity, which fails its ensure check on the unknown case. Equality compares the
 * variant and the payload, and the hash is computed once and then cached.
 */
using System;
using genrap.odl.intf.types.expr;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;
using com.ms.vjsharp.lang;


namespace genrap.odl.intf.types.query
{
	public class EntityRefOption : ImmObject
	{
		/// <summary>
		/// Xored in when there is no payload, and stored in place of a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(-1984899547));
		
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Every createUnknown call returns this one instance, so unknown values also compare equal
		/// by reference.
		/// </summary>
		private static readonly genrap.odl.intf.types.query.EntityRefOption CONST_UNKNOWN = new EntityRefOption(1);
		
		private int variant;
		
		private System.Object value_Renamed;
		
		private EntityRefOption(int variant) : base()
		{
			this.variant = variant;
			this.value_Renamed = null;
		}
		
		/// <summary>
		/// Used only for the payload-carrying case; a null value fails the ensure check.
		/// </summary>
		private EntityRefOption(int variant, System.Object value) : base()
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value_Renamed = value;
		}
		
		public static genrap.odl.intf.types.query.EntityRefOption createEntity(genrap.odl.intf.types.expr.EntityRef value)
		{
			return new genrap.odl.intf.types.query.EntityRefOption(0, value);
		}
		
		public static genrap.odl.intf.types.query.EntityRefOption createUnknown()
		{
			return CONST_UNKNOWN;
		}
		
		public virtual bool isEntity()
		{
			return variant == 0;
		}
		
		/// <summary>
		/// Call only after isEntity returns true; on the unknown case the ensure check fails.
		/// </summary>
		public virtual genrap.odl.intf.types.expr.EntityRef asEntity()
		{
			schema.runtime.err.SchemaException.ensure(isEntity());
			return (genrap.odl.intf.types.expr.EntityRef) value_Renamed;
		}
		
		public virtual bool isUnknown()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Does nothing for either known case and only throws when variant is neither 0 nor 1. The
		/// factories set no other value.
		/// </summary>
		public virtual void  match()
		{
			if (isEntity())
			{
			}
			else if (isUnknown())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isEntity())
			{
				asEntity();
			}
			else if (isUnknown())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isEntity())
			{
				return new System.Text.StringBuilder().Append("entity(").Append(asEntity()).Append(")").ToString();
			}
			if (isUnknown())
			{
				return "unknown";
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.odl.intf.types.query.EntityRefOption obj)
		{
			// Reference equality short-circuits; otherwise the variant and the payload must both
			// match, and two null payloads count as equal.
			return obj != null && (this == obj || this.variant == obj.variant && (this.value_Renamed == null ? obj.value_Renamed == null : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed)));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EntityRefOption && this.eq((genrap.odl.intf.types.query.EntityRefOption) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h;
				// Seeds by case: variant 0 gives 1601, and variant 1 gives 1*(1-79)+1601 = 1523.
				h = variant * (variant - 79)+1601;
				
				if (value_Renamed != null)
				{
					h ^= (value_Renamed is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value_Renamed):com.ms.vjsharp.lang.ObjectImpl.hashCode(value_Renamed));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result would look uncomputed and be recomputed on every call, so
				// TYPE_HASH is stored instead.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
		
        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }
	}
}
