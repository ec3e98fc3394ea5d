using System;
namespace genrap.odl_sql.engine.planner.types
{
	using Err = ocean.common.Err;
	using UnaryExprKind = genrap.odl.intf.types.expr.UnaryExprKind;
	using BinaryExprKind = genrap.odl.intf.types.expr.BinaryExprKind;
	using MultiExprKind = genrap.odl.intf.types.expr.MultiExprKind;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Cererea intrerogarii pentru semantic - operator in arbore
	/// 
	/// </summary>
	public class CExprOp : ImmObject
	{
		/// <summary>
		/// Used in place of a computed hash that comes out as zero, because zero in the hash field
		/// means "not yet computed".
		/// </summary>
		private const int TYPE_HASH = 1422887129;
		/// <summary>
		/// The hash is cached lazily. This is only sound because variant and value are readonly and
		/// never change after construction.
		/// </summary>
		private int hash = 0; // 0 = not computed
		/// <summary>
		/// Variant tags: 0 empty, 1 unary, 2 binary, 3 multi, 4 multiAnd. Every isX test and the
		/// seed in GetHashCode depend on these numbers, so they must not be renumbered.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		
		/// <summary> constructor for variants without value</summary>
		private CExprOp(int variant)
		{
			this.variant = variant;
			// Only the multiAnd variant carries no value. Every other variant goes through the
			// checked constructor below.
			this.value = null;
		}
		

		/// <summary> constructor for variants with value</summary>
		private CExprOp(int variant, System.Object value)
		{
			// A null payload is rejected here, so the asX casts never return null for the
			// value-carrying variants.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
	
		/// <summary> create a new instance of variant {@link #EMPTY}</summary>
		public static CExprOp createEmpty(EmptyExpr value)
		{
			return new CExprOp(0, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #UNARY}</summary>
		public static CExprOp createUnary(UnaryExprKind value)
		{
			return new CExprOp(1, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #BINARY}</summary>
		public static CExprOp createBinary(BinaryExprKind value)
		{
			return new CExprOp(2, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #MULTI}</summary>
		public static CExprOp createMulti(MultiExprKind value)
		{
			return new CExprOp(3, value);
		}
		
    
		/// <summary> create a new instance of variant {@link #MULTI_AND}</summary>
		public static CExprOp createMultiAnd()
		{
			// Always returns the one shared instance, so multiAnd values can also be compared by
			// reference.
			return CONST_MULTIAND;
		}
		

		/// <summary> check if variant is {@link #EMPTY}</summary>	
		public virtual bool isEmpty()
		{
			return variant == 0?true:false;
		}
		

		/// <summary> get as {@link #EMPTY} variant</summary>	
		public virtual EmptyExpr asEmpty()
		{
			SchemaException.ensure(isEmpty());
			return (EmptyExpr) value;
		}
		

		/// <summary> check if variant is {@link #UNARY}</summary>	
		public virtual bool isUnary()
		{
			return variant == 1?true:false;
		}
		
		
		/// <summary> get as {@link #UNARY} variant</summary>	
		public virtual UnaryExprKind asUnary()
		{
			SchemaException.ensure(isUnary());
			return (UnaryExprKind) value;
		}
		

		/// <summary> check if variant is {@link #BINARY}</summary>	
		public virtual bool isBinary()
		{
			return variant == 2?true:false;
		}
		

		/// <summary> get as {@link #BINARY} variant</summary>	
		public virtual BinaryExprKind asBinary()
		{
			SchemaException.ensure(isBinary());
			return (BinaryExprKind) value;
		}
		

		/// <summary> check if variant is {@link #MULTI}</summary>	
		public virtual bool isMulti()
		{
			return variant == 3?true:false;
		}
		

		/// <summary> get as {@link #MULTI} variant</summary>	
		public virtual MultiExprKind asMulti()
		{
			SchemaException.ensure(isMulti());
			return (MultiExprKind) value;
		}
		

		/// <summary> check if variant is {@link #MULTI_AND}</summary>	
		public virtual bool isMultiAnd()
		{
			return variant == 4?true:false;
		}
		

		/// <summary> check exaustive matching:
		/// {@link #isEmpty()} or 
		/// {@link #isUnary()} or 
		/// {@link #isBinary()} or 
		/// {@link #isMulti()} or 
		/// {@link #isMultiAnd()}
		/// </summary>
		public virtual void  match()
		{
			if (isEmpty())
			{
				// pass
			}
			else if (isUnary())
			{
				// pass
			}
			else if (isBinary())
			{
				// pass
			}
			else if (isMulti())
			{
				// pass
			}
			else if (isMultiAnd())
			{
				// pass
			}
			else
			{
				// Only reachable if a variant number outside 0..4 were ever constructed.
				throw Err.errM(this);
			}
		}
		

		/// <summary> check exaustive matching with unpack:
		/// {@link #isEmpty()} or 
		/// {@link #isUnary()} or 
		/// {@link #isBinary()} or 
		/// {@link #isMulti()} or 
		/// {@link #isMultiAnd()}
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Each asX call re-checks the tag and performs the cast, so a payload of the wrong
			// type fails here rather than later at the point of use.
			if (isEmpty())
			{
				asEmpty();
			}
			else if (isUnary())
			{
				asUnary();
			}
			else if (isBinary())
			{
				asBinary();
			}
			else if (isMulti())
			{
				asMulti();
			}
			else if (isMultiAnd())
			{
				// pass
			}
			else
			{
				throw Err.errM(this);
			}
		}
		

		/// <summary> string for printing</summary>
		public override System.String ToString()
		{
			if (isEmpty())
				return "empty(" + asEmpty() + ")";
			else if (isUnary())
				return "unary(" + asUnary() + ")";
			else if (isBinary())
				return "binary(" + asBinary() + ")";
			else if (isMulti())
				return "multi(" + asMulti() + ")";
			else if (isMultiAnd())
				return "multiAnd";
			else
				throw SchemaException.err();
		}
		

		/// <summary> content equality predicate</summary>
		public virtual bool eq(CExprOp obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object) obj)
				return true;
			// Values are equal when they have the same variant and payloads that are equal by
			// Equals. The null branch only applies to multiAnd.
			if (variant == obj.variant)
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
					return true;
			return false;
		}


		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is CExprOp && eq((CExprOp) obj))?true:false;
		}

		
		/// <summary> cached hash code computation</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{   

				// The seed differs for each variant: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3
				// gives 1373 and 4 gives 1301.
				int h = variant*(variant-79) + 1601;
				if (value != null)
					h ^= (value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value):value.GetHashCode());
				else
					h ^= TYPE_HASH;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Declared after the other static members. It builds through the value-less constructor
		/// and needs no other static state.
		/// </summary>
		private static readonly CExprOp CONST_MULTIAND = new CExprOp(4);
	}
}
