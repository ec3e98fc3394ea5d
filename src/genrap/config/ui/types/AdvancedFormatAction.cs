/*
 * Defines a closed two-case value, leftToRightPar or rightToLeftPar, as two shared instances told
 * apart by variant 0 or 1. The create methods return these instances, and the is tests, match,
 * ToString, eq and GetHashCode all branch on that number.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AdvancedFormatAction : ImmObject
	{
		private const int TYPE_HASH = -1555752337;
		private static readonly AdvancedFormatAction CONST_LEFTTORIGHTPAR = new AdvancedFormatAction(0);
		private static readonly AdvancedFormatAction CONST_RIGHTTOLEFTPAR = new AdvancedFormatAction(1);
		private readonly int variant;
		private AdvancedFormatAction(int variant)
		{
			this.variant = variant;
		}
		public static AdvancedFormatAction createLeftToRightPar()
		{
			return CONST_LEFTTORIGHTPAR;
		}
		public static AdvancedFormatAction createRightToLeftPar()
		{
			return CONST_RIGHTTOLEFTPAR;
		}
		/// <summary>
		/// Both branches are empty, so a known variant passes. Any other variant is passed to
		/// Err.errM, and its result is thrown.
		/// </summary>
		public virtual void match()
		{
			if (isLeftToRightPar())
			{
			}
			else
			{
				if (isRightToLeftPar())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		public virtual bool isLeftToRightPar()
		{
			int result;
			if (variant != 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public virtual bool isRightToLeftPar()
		{
			return (variant == 1 ? 1 : 0) != 0;
		}
		public override string ToString()
		{
			if (isLeftToRightPar())
			{
				return "leftToRightPar";
			}
			else
			{
				if (isRightToLeftPar())
				{
					return "rightToLeftPar";
				}
				else
				{
					// Only a variant other than 0 or 1 gets here.
					throw SchemaException.err();
				}
			}
		}
		public virtual bool eq(genrap.config.ui.types.AdvancedFormatAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Compares variants only; a null argument gives false rather than throwing.
				return (variant == obj.variant ? 1 : 0) != 0;
			}
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is AdvancedFormatAction) || !eq((genrap.config.ui.types.AdvancedFormatAction)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public override int GetHashCode()
		{
			// Evaluates as (variant*(variant-79)+1601) XOR TYPE_HASH. Variant 0 mixes in 1601 and
			// variant 1 mixes in 1523, so the two cases differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
