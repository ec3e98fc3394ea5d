/*
 * Represents a vertical alignment as one of three shared instances, top, bottom or middle,
 * identified by a private integer variant (0, 1, 2). The create methods hand out these static
 * instances, so callers get the same object for a given alignment. eq and Equals compare variants,
 * not references. ToString and match test the variants in order and reach their error branch only
 * for a variant outside 0 to 2.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.document
{
	public class RSVAlign : ImmObject
	{
		private const int TYPE_HASH = 55378384;
		
		private static readonly RSVAlign CONST_TOP = new RSVAlign(0);
		
		private static readonly RSVAlign CONST_BOTTOM = new RSVAlign(1);
		
		private static readonly RSVAlign CONST_MIDDLE = new RSVAlign(2);
		
		/// <summary>
		/// The shown code only ever sets 0, 1 or 2. The constructor is private, so other classes
		/// cannot add values.
		/// </summary>
		private readonly int variant;
		
		private RSVAlign(int variant)
		{
			this.variant = variant;
		}
		
		public static RSVAlign createTop()
		{
			return CONST_TOP;
		}
		
		public static RSVAlign createBottom()
		{
			return CONST_BOTTOM;
		}
		
		public static RSVAlign createMiddle()
		{
			return CONST_MIDDLE;
		}
		
		public virtual void match()
		{
			if (isTop())
			{
			}
			else if (isBottom())
			{
			}
			else if (isMiddle())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual bool isTop()
		{
			bool result;
			if (variant == 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		public virtual bool isBottom()
		{
			return variant == 1;
		}
		
		public virtual bool isMiddle()
		{
			return variant == 2;
		}
		
		public override System.String ToString()
		{
			if (isTop())
			{
				return "top";
			}
			else if (isBottom())
			{
				return "bottom";
			}
			else if (isMiddle())
			{
				return "middle";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(RSVAlign obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}
		
        public override bool Equals(System.Object obj)
        {
            bool result;
            if (!(obj is RSVAlign) || !this.eq((RSVAlign)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

		
		/// <summary>
		/// C# binds + tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH. For
		/// example, top gives 1601, bottom 1*(1-79)+1601 = 1523 and middle 1447 before the XOR.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
