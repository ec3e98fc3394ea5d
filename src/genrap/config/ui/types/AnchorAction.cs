/*
 * Defines a two-case value, createAnchor or editAnchor, as shared instances with variant 0 and 1.
 * Callers get them from the create methods and branch on them with the is tests, match or
 * ToString.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AnchorAction : ImmObject
	{
		private const int TYPE_HASH = -1336875669;
		private static readonly AnchorAction CONST_CREATEANCHOR = new AnchorAction(0);
		private static readonly AnchorAction CONST_EDITANCHOR = new AnchorAction(1);
		private readonly int variant;
		private AnchorAction(int variant)
		{
			this.variant = variant;
		}
		public static AnchorAction createCreateAnchor()
		{
			return CONST_CREATEANCHOR;
		}
		public static AnchorAction createEditAnchor()
		{
			return CONST_EDITANCHOR;
		}
		/// <summary>
		/// Has no effect for either case; only a variant other than 0 or 1 reaches the throw.
		/// </summary>
		public virtual void match()
		{
			if (isCreateAnchor())
			{
			}
			else
			{
				if (isEditAnchor())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		public virtual bool isCreateAnchor()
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
		public virtual bool isEditAnchor()
		{
			return (variant == 1 ? 1 : 0) != 0;
		}
		public override string ToString()
		{
			if (isCreateAnchor())
			{
				return "createAnchor";
			}
			else
			{
				if (isEditAnchor())
				{
					return "editAnchor";
				}
				else
				{
					throw SchemaException.err();
				}
			}
		}
		public virtual bool eq(genrap.config.ui.types.AnchorAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// A null argument yields false; otherwise the variant numbers alone decide.
				return (variant == obj.variant ? 1 : 0) != 0;
			}
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is AnchorAction) || !eq((genrap.config.ui.types.AnchorAction)obj))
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
			// Computed as (variant*(variant-79)+1601) XOR TYPE_HASH, so createAnchor mixes in 1601
			// and editAnchor mixes in 1523.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Runs the runtime's clone hook on this object, then returns a shallow copy that keeps
			// the same variant.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
