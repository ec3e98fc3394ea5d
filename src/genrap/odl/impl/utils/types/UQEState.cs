/*
 * Two-valued state held as a variant number. The constructor is private and only the two static
 * constants call it, so every instance is one of those two and instances are compared by variant.
 */
using System;
using ocean.common;

namespace genrap.odl.impl.utils.types
{
	public class UQEState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1256006424;
		private static readonly UQEState CONST_CPFROMOLD = new UQEState(0);
		private static readonly UQEState CONST_RMFROMCURR = new UQEState(1);
		private readonly int variant;

		private UQEState(int variant)
		{
			this.variant = variant;
		}

		public static UQEState createCpFromOld()
		{
			return CONST_CPFROMOLD;
		}

		public static UQEState createRmFromCurr()
		{
			return CONST_RMFROMCURR;
		}

		/// <summary>
		/// Raises Err.errM(this) for any variant other than 0 or 1; the two known states fall
		/// through and do nothing.
		/// </summary>
		public virtual void match()
		{
            if (this.isCpFromOld())
			{
			}
            else
            {
                if (this.isRmFromCurr())
                {
                }
                else
                {
                    throw 
                        Err.errM(this);
                }
            }
		}

		public virtual bool isCpFromOld()
		{
            if (variant != 0)
			{
				 return false;
			}
			else
			{
				 return true;
			}
		}

		public virtual bool isRmFromCurr()
		{
			return (variant == 1 ? 1 : 0) != 0;
		}

		public override System.String ToString()
		{
			if (this.isCpFromOld())
			{
				 return "cpFromOld";
			}
			if (this.isRmFromCurr())
			{
				 return "rmFromCurr";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(UQEState obj)
		{
            if (obj == null)
			{
				 return false;
			}
			return (variant == obj.variant ? 1 : 0) != 0;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is UQEState) || !this.eq((UQEState) obj))
			{
				 return false;
			}
			else
			{
				 return true;
			}
		}

		public override int GetHashCode()
		{
			// Variant 0 gives 0x641 = 1601 before the XOR with TYPE_HASH, and variant 1 gives 1 *
			// (1 - 79) + 1601 = 1523, so the two states hash differently.
			return (this.variant * (this.variant - (int) 0x4f) + (int) 0x641) ^ UQEState.TYPE_HASH;
		}
	}
}
