/*
 * Represents a closed set of four function kinds (iterGroup, createdate, createtime, strcat) as an
 * int tag on four shared instances, which the create methods return. Equality and hashing look
 * only at the tag. ToString and match walk the same chain of is-predicates and fail for any tag
 * outside 0 to 3. FunctionsFixerMsgType carries one of these values to name the function that had
 * the wrong number of arguments.
 */
using System;
using ma = schema.runtime.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class Functions :  ma.ImmObject
	{
		
		private const int TYPE_HASH = 1863395195;
		
		private static readonly Functions CONST_ITERGROUP = new Functions(0);
		private static readonly Functions CONST_CREATEDATE = new Functions(1);
		private static readonly Functions CONST_CREATETIME = new Functions(2);
		private static readonly Functions CONST_STRCAT = new Functions(3);
		
		/// <summary>
		/// Set once by the private constructor. The four static fields use 0 to 3 in declaration
		/// order.
		/// </summary>
		private readonly int variant;
		
		private Functions(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		public static Functions createIterGroup()
		{
			return CONST_ITERGROUP;
		}
		
		public static Functions createCreatedate()
		{
			return CONST_CREATEDATE;
		}
		
		public static Functions createCreatetime()
		{
			return CONST_CREATETIME;
		}
		
		public static Functions createStrcat()
		{
			return CONST_STRCAT;
		}
		
		public virtual void match()
		{
			if (isIterGroup())
			{
				
			}
			else
			{
				if (isCreatedate())
				{
					
				}
				else
				{
					if (isCreatetime())
					{
						
					}
					else
					{
						if (isStrcat())
						{
							
						}
						else
						{
							throw ocean.common.Err.errM(this);
						}
					}
				}
			}
		}
		
		public virtual bool isIterGroup()
		{
			return variant == 0;
		}
		
		public virtual bool isCreatedate()
		{
			return variant == 1;
		}
		
		public virtual bool isCreatetime()
		{
			return variant == 2;
		}
		
		public virtual bool isStrcat()
		{
			return variant == 3;
		}
		
		public override string ToString()
		{
			if (isIterGroup())
			{
				return "iterGroup";
			}
			else
			{
				if (isCreatedate())
				{
					return "createdate";
				}
				else
				{
					if (isCreatetime())
					{
						return "createtime";
					}
					else
					{
						if (isStrcat())
						{
							return "strcat";
						}
						else
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
			}
		}
		
		public virtual bool eq(Functions obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is Functions && eq((Functions) obj);
		}
		
		public override int GetHashCode()
		{
			// Evaluates as (variant * (variant - 79) + 1601) ^ TYPE_HASH, so tags 0, 1, 2 and 3
			// feed 1601, 1523, 1447 and 1373 into the XOR.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
