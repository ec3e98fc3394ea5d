/*
 * Models a closed set of three error locations (sort order, filter, expression) as an int tag
 * carried by shared instances. The static create methods hand out the one cached instance per tag,
 * so callers never construct new ones. Equality compares only the tag, which keeps it correct for
 * copies made through MemberwiseClone as well. ToString and match branch on the same chain of
 * is-predicates and fail for any tag outside 0 to 2.
 */
using System;
using ma = schema.runtime.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class FixerErrorLocation :  ma.ImmObject
	{
		
		private const int TYPE_HASH = 100930971;
		
		private static readonly FixerErrorLocation CONST_SORTORDER = new FixerErrorLocation(0);
		private static readonly FixerErrorLocation CONST_FILTER = new FixerErrorLocation(1);
		private static readonly FixerErrorLocation CONST_EXPRESSION = new FixerErrorLocation(2);
		
		/// <summary>
		/// Tag 0, 1 or 2. Only the private constructor sets it, and only the three static fields
		/// call that constructor.
		/// </summary>
		private readonly int variant;
		
		private FixerErrorLocation(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		public static FixerErrorLocation createSortOrder()
		{
			return CONST_SORTORDER;
		}
		
		public static FixerErrorLocation createFilter()
		{
			return CONST_FILTER;
		}
		
		public static FixerErrorLocation createExpression()
		{
			return CONST_EXPRESSION;
		}
		
		public virtual void match()
		{
			if (isSortOrder())
			{
				
			}
			else
			{
				if (isFilter())
				{
					
				}
				else
				{
					if (isExpression())
					{
						
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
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
		
		public override string ToString()
		{
			if (isSortOrder())
			{
				return "sortOrder";
			}
			else
			{
				if (isFilter())
				{
					return "filter";
				}
				else
				{
					if (isExpression())
					{
						return "expression";
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
		}
		
		public virtual bool eq(FixerErrorLocation obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FixerErrorLocation && eq((FixerErrorLocation) obj);
		}
		
		public override int GetHashCode()
		{
			// Addition binds before XOR, so this evaluates as (variant * (variant - 79) + 1601) ^
			// TYPE_HASH. Tag 0 gives 1601 ^ TYPE_HASH, tag 1 gives 1523 ^ TYPE_HASH, and tag 2
			// gives 1447 ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
