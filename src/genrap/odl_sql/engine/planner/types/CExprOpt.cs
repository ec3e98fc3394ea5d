using System;
namespace genrap.odl_sql.engine.planner.types
{
	using Err = ocean.common.Err;
	using DataErrorInfo = genrap.odl.intf.types.datatypes.DataErrorInfo;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Cererea intrerogarii pentru semantic - expresie optionala
	/// 
	/// </summary>
	public class CExprOpt : ImmObject
	{
		/// <summary>
		/// Used in place of a computed hash that comes out as zero, because zero in the hash field
		/// means "not yet computed".
		/// </summary>
		private const int TYPE_HASH = 1159828155;
		private int hash = 0; // 0 = not computed
		/// <summary>
		/// Variant tags: 0 error, 1 expr. The isX tests and the hash seed both depend on these
		/// numbers.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		
		/// <summary> constructor</summary>
		private CExprOpt(int variant, System.Object value)
		{
			// Both variants carry a payload, so null is always rejected and the asX casts never
			// yield null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
	
		/// <summary> create a new instance of variant {@link #ERROR}</summary>
		public static CExprOpt createError(CExprError value)
		{
			return new CExprOpt(0, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #EXPR}</summary>
		public static CExprOpt createExpr(CExpr value)
		{
			return new CExprOpt(1, value);
		}
		

		/// <summary> check if variant is {@link #ERROR}</summary>	
		public virtual bool isError()
		{
			return variant == 0?true:false;
		}
		

		/// <summary> get as {@link #ERROR} variant</summary>	
		public virtual CExprError asError()
		{
			SchemaException.ensure(isError());
			return (CExprError) value;
		}
		

		/// <summary> check if variant is {@link #EXPR}</summary>	
		public virtual bool isExpr()
		{
			return variant == 1?true:false;
		}
		

		/// <summary> get as {@link #EXPR} variant</summary>	
		public virtual CExpr asExpr()
		{
			SchemaException.ensure(isExpr());
			return (CExpr) value;
		}
		

		/// <summary> expresie eronata</summary>
		public static CExprOpt mkError(DataErrorInfo err, CExpr expr)
		{
			// This shortcut wraps the error info together with the expression it was raised on in
			// a single error variant.
			return createError(CExprError.create(err, expr));
		}
		

		/// <summary> check exaustive matching:
		/// {@link #isError()} or 
		/// {@link #isExpr()}
		/// </summary>
		public virtual void  match()
		{
			if (isError())
			{
				// pass
			}
			else if (isExpr())
			{
				// pass
			}
			else
			{
				throw Err.errM(this);
			}
		}
		

		/// <summary> check exaustive matching with unpack:
		/// {@link #isError()} or 
		/// {@link #isExpr()}
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Each asX call re-checks the tag and casts the payload, so a payload of the wrong
			// type fails here.
			if (isError())
			{
				asError();
			}
			else if (isExpr())
			{
				asExpr();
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
			if (isError())
				return "error(" + asError() + ")";
			else if (isExpr())
				return "expr(" + asExpr() + ")";
			else
				throw SchemaException.err();
		}
		

		/// <summary> content equality predicate</summary>
		public virtual bool eq(CExprOpt obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object) obj)
				return true;
			// Values are equal when they have the same variant and payloads that are equal by
			// Equals. The null branch cannot occur because the constructor forbids null.
			if (variant == obj.variant)
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
					return true;
			return false;
		}


		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is CExprOpt && eq((CExprOpt) obj))?true:false;
		}

		
		/// <summary> cached hash code computation</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{   

				// The seed for error (0) is 1601 and for expr (1) is 1523. The payload hash is
				// then XORed into it.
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
