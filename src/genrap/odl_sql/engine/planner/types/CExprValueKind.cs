using System;
namespace genrap.odl_sql.engine.planner.types
{
	using Err = ocean.common.Err;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Cererea intrerogarii pentru semantic - expresie si tipul ei</summary>
	public class CExprValueKind : ImmObject
	{
		/// <summary>
		/// Mixed into every hash so that this type's hashes differ from those of other variant
		/// types with the same tag.
		/// </summary>
		private const int TYPE_HASH = 942595757;
		/// <summary>
		/// There are only two shared instances, and the constructor is private, so variant is
		/// always 0 or 1.
		/// </summary>
		private static readonly CExprValueKind CONST_GROUP = new CExprValueKind(0);
		private static readonly CExprValueKind CONST_AGGR = new CExprValueKind(1);
		private readonly int variant;
		
		
		/// <summary> constructor</summary>
		private CExprValueKind(int variant)
		{
			this.variant = variant;
		}
		
    
		/// <summary> create a new instance of variant {@link #GROUP}</summary>
		public static CExprValueKind createGroup()
		{
			// Always returns the shared instance, so no new object is allocated.
			return CONST_GROUP;
		}
		
    
		/// <summary> create a new instance of variant {@link #AGGR}</summary>
		public static CExprValueKind createAggr()
		{
			return CONST_AGGR;
		}
		

		/// <summary> check exaustive matching:
		/// {@link #isGroup()} or 
		/// {@link #isAggr()}
		/// </summary>
		public virtual void  match()
		{
			if (isGroup())
			{
				// pass
			}
			else if (isAggr())
			{
				// pass
			}
			else
			{
				// Only reachable if a variant number other than 0 or 1 existed, which the private
				// constructor prevents.
				throw Err.errM(this);
			}
		}
		

		/// <summary> check if variant is {@link #GROUP}</summary>	
		public virtual bool isGroup()
		{
			return variant == 0?true:false;
		}
		

		/// <summary> check if variant is {@link #AGGR}</summary>	
		public virtual bool isAggr()
		{
			return variant == 1?true:false;
		}
		

		/// <summary> string for printing</summary>
		public override System.String ToString()
		{
			if (isGroup())
				return "group";
			else if (isAggr())
				return "aggr";
			else
				throw SchemaException.err();
		}

		/// <summary> content equality predicate</summary>
		public virtual bool eq(CExprValueKind obj)
		{
			if (obj == null)
				return false;
			// Equality depends on the variant alone, because the kinds carry no payload.
			return variant == obj.variant?true:false;
		}


		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is CExprValueKind && eq((CExprValueKind) obj))?true:false;
		}

		
		public override int GetHashCode()
		{
			// Nothing is cached because this is cheap. Because of operator precedence, the XOR
			// applies after the addition: group gives 1601 ^ TYPE_HASH and aggr gives 1523 ^
			// TYPE_HASH.
			return variant*(variant-79) + 1601 ^ TYPE_HASH;
		}
		
		
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
