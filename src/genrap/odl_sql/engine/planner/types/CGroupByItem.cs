using System;
namespace genrap.odl_sql.engine.planner.types
{
	using Err = ocean.common.Err;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Element de group-by</summary>
	public class CGroupByItem : ImmObject
	{
		/// <summary>
		/// Used in place of a computed hash that comes out as zero, because zero in the hash field
		/// means "not yet computed".
		/// </summary>
		private const int TYPE_HASH = 2002497318;
		private int hash = 0; // 0 = not computed
		/// <summary>
		/// Variant tags: 0 expr, 1 link. The isX tests and the hash seed both depend on these
		/// numbers.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		
		/// <summary> constructor</summary>
		private CGroupByItem(int variant, System.Object value)
		{
			// Both variants carry a payload, so null is rejected and the asX casts never return
			// null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
	
		/// <summary> create a new instance of variant {@link #CEXPR}</summary>
		public static CGroupByItem createExpr(CExpr value)
		{
			return new CGroupByItem(0, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #CORE_TBL}</summary>
		public static CGroupByItem createLink(CoreTblRef value)
		{
			return new CGroupByItem(1, value);
		}
		

		/// <summary> check if variant is {@link #CEXPR}</summary>	
		public virtual bool isExpr()
		{
			return variant == 0?true:false;
		}
		

		/// <summary> get as {@link #CEXPR} variant</summary>	
		public virtual CExpr asExpr()
		{
			SchemaException.ensure(isExpr());
			return (CExpr) value;
		}
		

		/// <summary> check if variant is {@link #CORE_TBL}</summary>	
		public virtual bool isLink()
		{
			return variant == 1?true:false;
		}
		
		
		/// <summary> get as {@link #CORE_TBL} variant</summary>	
		public virtual CoreTblRef asLink()
		{
			SchemaException.ensure(isLink());
			return (CoreTblRef) value;
		}
		

		/// <summary> identificator</summary>
		public static CGroupByItem mkLink(int core, System.String tbl)
		{
			// This shortcut builds the link payload from the core and tbl arguments as given.
			return createLink(CoreTblRef.create(core, tbl));
		}
		

		/// <summary> check exaustive matching:
		/// {@link #isExpr()} or 
		/// {@link #isLink()}
		/// </summary>
		public virtual void  match()
		{
			if (isExpr())
			{
				// pass
			}
			else if (isLink())
			{
				// pass
			}
			else
			{
				throw Err.errM(this);
			}
		}
		

		/// <summary> check exaustive matching with unpack:
		/// {@link #isExpr()} or 
		/// {@link #isLink()}
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Each asX call re-checks the tag and casts the payload, so a payload of the wrong
			// type fails here.
			if (isExpr())
			{
				asExpr();
			}
			else if (isLink())
			{
				asLink();
			}
			else
			{
				// Only reachable if a variant number other than 0 or 1 were constructed.
				throw Err.errM(this);
			}
		}
		

		/// <summary> string for printing</summary>
		public override System.String ToString()
		{
			if (isExpr())
				return "expr(" + asExpr() + ")";
			else if (isLink())
				return "link(" + asLink() + ")";
			else
				throw SchemaException.err();
		}
		

		/// <summary> content equality predicate</summary>
		public virtual bool eq(CGroupByItem obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object) obj)
				return true;
			// Values are equal when they have the same variant and payloads that are equal by
			// Equals.
			if (variant == obj.variant)
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
					return true;
			return false;
		}


		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is CGroupByItem && eq((CGroupByItem) obj))?true:false;
		}

		
		/// <summary> cached hash code computation</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{   

				// The seed for expr is 1601 and for link is 1523. The payload hash is then XORed
				// into it.
				int h = variant*(variant-79) + 1601;
				if (value != null)
					h ^= (value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value):value.GetHashCode());
				else
					h ^= TYPE_HASH;
				// A zero result is replaced by the type constant, so the zero-means-uncomputed
				// cache keeps working.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
