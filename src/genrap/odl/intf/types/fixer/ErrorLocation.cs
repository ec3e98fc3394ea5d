/*
 * Enumerates three places an error can sit: sort order (0), filter (1) and expression (2). Each
 * value is a shared instance returned by its create method. There is no payload, so equality and
 * hashing depend only on the variant, and the hash is computed on each call instead of being
 * cached.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;

	using java.lang;

	public class ErrorLocation : ImmObject {
		private const int TYPE_HASH = 1807711677;
		private static readonly ErrorLocation CONST_SORTORDER = new ErrorLocation(0);
		private static readonly ErrorLocation CONST_FILTER = new ErrorLocation(1);
		private static readonly ErrorLocation CONST_EXPRESSION = new ErrorLocation(2);
		private readonly int variant;

		private ErrorLocation(int variant)
		{
			
			this.variant = variant;
		}

		public static ErrorLocation createSortOrder()
		{
			return CONST_SORTORDER;
		}
		
		public static ErrorLocation createFilter()
		{
			return CONST_FILTER;
		}
		
		public static ErrorLocation createExpression()
		{
			return CONST_EXPRESSION;
		}
		
		public virtual void match()
		{
			if (isSortOrder()) return;
			if (isFilter()) return;
			if (isExpression()) return;
			throw Err.errM(this);
		}
		
		public virtual bool isSortOrder()
		{
			return variant == 0;
		}
		
		public virtual bool isFilter()
		{
			return variant == 1;
		}
		
		public virtual bool isExpression()
		{
			return variant == 2;
		}
		
		public override String ToString()
		{
			// Each variant has a fixed lowercase name; any other variant throws.
			if (isSortOrder()) return "sortOrder";
			if (isFilter()) return "filter";
			if (isExpression()) return "expression";
			throw SchemaException.err();
		}
		
		public virtual bool eq(ErrorLocation obj)
		{
			if (obj == null) return false; 
			// Compares only the tag, so two distinct instances of the same variant are equal.
			return variant == obj.variant; 
			
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is ErrorLocation) && eq((ErrorLocation) obj);
		}
		
		public override int GetHashCode()
		{
			// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH;
			// for filter, 1*(-78)+1601 = 1523 before the XOR.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
