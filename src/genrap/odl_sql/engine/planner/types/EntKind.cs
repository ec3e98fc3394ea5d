using System;
using ocean.common;

namespace genrap.odl_sql.engine.planner.types
{
	/// <summary> Immutable, multi-variant object EntKind.
	/// 
	/// </summary>
	public class EntKind:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 71918335;
		
		// type hashcode
		private int hash;
		
		/// <summary>
		/// The no-payload variant is a single shared instance, so createEntOrUnionEnt always
		/// returns the same object and eq short-circuits on reference equality.
		/// </summary>
		private static readonly EntKind CONST_ENTORUNIONENT = new EntKind(0);
		private readonly int variant;
		private readonly System.Object value;
		
		/// <summary>
		/// Payload-free constructor; only the EntOrUnionEnt singleton uses it.
		/// </summary>
		private EntKind(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Variants that carry a payload reject null, so value is null only for variant 0.
		/// </summary>
		private EntKind(int variant, System.Object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> Factory method for creating a new EntOrUnionEnt object.
		/// 
		/// </summary>
		public static EntKind createEntOrUnionEnt()
		{
			return CONST_ENTORUNIONENT;
		}
		
		/// <summary> Factory method for creating a new FilterEnt object.
		/// 
		/// </summary>
		public static EntKind createFilterEnt(Core value)
		{
			
			// Variant 1 is FilterEnt; the number must stay in step with isFilterEnt.
			return new EntKind(1, value);
		}
		
		/// <summary> Metoda Mapped value jako fabryka <see cref="Core.create" /> </summary>
		public static EntKind mkFilterEnt(CTables tables, CValues values, CExprs filters, bool isGroupped, Subcore subcoreOrNull, CoreAggrExts aggrExts, CSimpleAggrExprs simpleDetailAggrs)
		{
			// Builds the Core first, so any check Core.create makes fails before an EntKind
			// exists.
			return createFilterEnt(Core.create(tables, values, filters, isGroupped, subcoreOrNull, aggrExts, simpleDetailAggrs));
		}
		
		/// <summary> Check if this object is EntOrUnionEnt.
		/// 
		/// </summary>
		public virtual bool isEntOrUnionEnt()
		{
			return variant == 0;
		}
		
		/// <summary> Check if this object is FilterEnt.
		/// 
		/// </summary>
		public virtual bool isFilterEnt()
		{
			return variant == 1;
		}
		
		/// <summary> Cast this object to FilterEnt.
		/// 
		/// This method can throw classCastException when this object cannot be casted.
		/// </summary>
		public virtual Core asFilterEnt()
		{
			schema.runtime.err.SchemaException.ensure(isFilterEnt());
			return (Core) value;
		}
		
		/// <summary> Ensure that only object with valid type can pass through.
		/// Throws an exception if this object does not match any valid type.
		/// 
		/// </summary>
		public virtual void  match()
		{
			if (isEntOrUnionEnt())
				return ;
			if (isFilterEnt())
				return ;
			throw Err.errM(this);
		}
		
		/// <summary> Ensure that only namesake object with valid type can pass through.
		/// Throws an exception if this object does not match any valid type.
		/// </summary>
		public virtual void  matchUnpack()
		{
			// For FilterEnt the cast is run only for its check; the result is discarded.
			if (isEntOrUnionEnt())
				return ;
			else if (isFilterEnt())
				asFilterEnt();
			else
				throw Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (isEntOrUnionEnt())
				return "entOrUnionEnt";
			if (isFilterEnt())
				return new System.Text.StringBuilder().Append("filterEnt(").Append(asFilterEnt()).Append(")").ToString();
			throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary> Returns information about EntKind object.
		/// 
		/// </summary>
		/// <param name="obj">compared object
		/// 
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public virtual bool eq(EntKind obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant == obj.variant)
			{
				// Payloads compare with Equals, so two FilterEnt values are equal when their Core
				// values are equal, even if they are different instances.
				if (this.value == null?obj.value == null:this.value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary> Returns true if and only if the argument is an EntKind 
		/// object, that object is not null, and eq((EntKind)obj) returns true.
		/// 
		/// </summary>
		/// <param name="obj">compared object
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			return (obj is EntKind) && eq((EntKind) obj);
		}
		
		/// <summary> Returns hash code for this object. 
		/// 
		/// </summary>
		/// <returns> hash code
		/// </returns>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the variant number: variant 0 gives 1601 and variant 1 gives
				// 1*(1-78)... that is 1*(-78)+1601 = 1523, so the variants start from different
				// seeds.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object o = value;
					h ^= (o is System.String)?o.ToString().GetHashCode():o.GetHashCode();
				}
				else
				{
					// Only the payload-free variant reaches this branch, so its hash is 1601 ^
					// TYPE_HASH.
					h ^= TYPE_HASH;
				}
				// Zero marks "not yet computed", so a computed zero is replaced by TYPE_HASH;
				// otherwise the hash would be computed again on every call.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
