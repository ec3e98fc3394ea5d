using System;
namespace genrap.odl_sql.engine.planner.types
{
	using Err = ocean.common.Err;
	using DataErrorInfo = genrap.odl.intf.types.datatypes.DataErrorInfo;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Cererea intrerogarii pentru semantic - valoare rezultat</summary>
	public class CExprVal : ImmObject
	{
		/// <summary>
		/// Used in place of a computed hash that comes out as zero, because zero in the hash field
		/// means "not yet computed".
		/// </summary>
		private const int TYPE_HASH = 1159834409;
		private int hash = 0; // 0 = not computed
		/// <summary>
		/// Variant tags: 0 valueExpr, 1 identExpr, 2 error. The isX tests and the hash seed both
		/// depend on these numbers.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		
		/// <summary> constructor</summary>
		private CExprVal(int variant, System.Object value)
		{
			// All three variants carry a payload, so null is rejected and the asX casts never
			// return null.
			SchemaException.ensure(value != null);   
			this.variant = variant;
			this.value = value;
		}
		
	
		/// <summary> create a new instance of variant {@link #VALUE_EXPR}</summary>
		public static CExprVal createValueExpr(CExpr value)
		{
			return new CExprVal(0, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #IDENT_EXPR}</summary>
		public static CExprVal createIdentExpr(IdentCExpr value)
		{
			return new CExprVal(1, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #ERROR}</summary>
		public static CExprVal createError(DataErrorInfo value)
		{
			return new CExprVal(2, value);
		}
		

		/// <summary> check if variant is {@link #VALUE_EXPR}</summary>	
		public virtual bool isValueExpr()
		{
			return variant == 0?true:false;
		}
		

		/// <summary> get as {@link #VALUE_EXPR} variant</summary>	
		public virtual CExpr asValueExpr()
		{
			SchemaException.ensure(isValueExpr());
			return (CExpr) value;
		}
		

		/// <summary> check if variant is {@link #IDENT_EXPR}</summary>	
		public virtual bool isIdentExpr()
		{
			return variant == 1?true:false;
		}
		
		
		/// <summary> get as {@link #IDENT_EXPR} variant</summary>	
		public virtual IdentCExpr asIdentExpr()
		{
			SchemaException.ensure(isIdentExpr());
			return (IdentCExpr) value;
		}
		

		/// <summary> check if variant is {@link #ERROR}</summary>	
		public virtual bool isError()
		{
			return variant == 2?true:false;
		}
		

		/// <summary> get as {@link #ERROR} variant</summary>	
		public virtual DataErrorInfo asError()
		{
			SchemaException.ensure(isError());
			return (DataErrorInfo) value;
		}
		

		/// <summary> identificator</summary>
		public static CExprVal mkIdentExpr(int core, System.String tbl)
		{
			// This shortcut builds the identifier payload from the core and tbl arguments as given
			// and wraps it as identExpr.
			return createIdentExpr(IdentCExpr.create(core, tbl));
		}
		

		/// <summary> check exaustive matching:
		/// {@link #isValueExpr()} or 
		/// {@link #isIdentExpr()} or 
		/// {@link #isError()}
		/// </summary>
		public virtual void  match()
		{
			if (isValueExpr())
			{
				// pass
			}
			else if (isIdentExpr())
			{
				// pass
			}
			else if (isError())
			{
				// pass
			}
			else
			{
				throw Err.errM(this);
			}
		}
		

		/// <summary> check exaustive matching with unpack:
		/// {@link #isValueExpr()} or 
		/// {@link #isIdentExpr()} or 
		/// {@link #isError()}
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Each asX call re-checks the tag and performs the cast, so a payload of the wrong
			// type fails here.
			if (isValueExpr())
			{
				asValueExpr();
			}
			else if (isIdentExpr())
			{
				asIdentExpr();
			}
			else if (isError())
			{
				asError();
			}
			else
			{
				// Only reachable if a variant number outside 0..2 were constructed.
				throw Err.errM(this);
			}
		}
		

		/// <summary> string for printing</summary>
		public override System.String ToString()
		{
			if (isValueExpr())
				return "valueExpr(" + asValueExpr() + ")";
			else if (isIdentExpr())
				return "identExpr(" + asIdentExpr() + ")";
			else if (isError())
				return "error(" + asError() + ")";
			else
				throw SchemaException.err();
		}
		

		/// <summary> content equality predicate</summary>
		public virtual bool eq(CExprVal obj)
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
			return (obj is CExprVal && eq((CExprVal) obj))?true:false;
		}

		
		/// <summary> cached hash code computation</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{   

				// The seed for valueExpr is 1601, for identExpr 1523 and for error 1447, before
				// the payload hash is XORed in.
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
