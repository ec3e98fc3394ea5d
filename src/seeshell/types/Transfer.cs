/*
 * Represents a two-valued choice, forward or backward, as one of two shared instances made by a
 * private constructor; callers get values only through the create methods, and equality compares
 * the variant number.
 */
namespace seeshell.types
{
    using System;
	using schema.runtime.datatypes;

    public class Transfer
		: ImmObject
	{
		public static Transfer createForward()
		{
			return CONST_FORWARD;
		}

		public static Transfer createBackward()
		{
			return CONST_BACKWARD;
		}

		/// <summary>
		/// Throws if the variant is neither of the two known values; otherwise it returns without
		/// effect.
		/// </summary>
		public virtual void match()
		{
			if (this.isForward())
			{
			}
			else
			{
				if (!this.isBackward())
				{
					throw ocean.common.Err.errM((object) this);
				}
			}
		}

		public virtual bool isForward()
		{
			return this.variant == 0;
		}

		public virtual bool isBackward()
		{
			return this.variant == 1;
		}

		public override String ToString()
		{
			if (this.isForward())
			{
				return "forward";
			}
			if (this.isBackward())
			{
				return "backward";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(Transfer obj)
		{
			if (obj == null)
			{
                return false;
			}
			return this.variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return (obj is Transfer) && this.eq((Transfer) obj);
		}

		private Transfer(int variant) 
		{
			this.variant = variant;
		}
    
		public override int GetHashCode()
		{
			// Mixes the variant into a small number before XOR with the type constant: forward
			// gives 0*(0-79)+1601 = 1601, and backward gives 1*(1-79)+1601 = 1523.
			return this.variant * (this.variant - 79) + 1601 ^ 1345526795;
		}
    
		private readonly int variant;
		private const int TYPE_HASH = 1345526795;
		private static readonly Transfer CONST_FORWARD = new Transfer(0);
		private static readonly Transfer CONST_BACKWARD = new Transfer(1);
	}
}
