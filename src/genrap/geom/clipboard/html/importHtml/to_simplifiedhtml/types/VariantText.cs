/*
 * Represents one of two text variants, smallcaps (0) or normal (1), as an immutable value. The
 * static constructor builds the shared instances once, and the create methods return them. match,
 * the is-methods, ToString, equality and hashing all depend only on the variant number.
 */
using java.lang;
using schema.runtime.err;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// Data type class for handling VariantText basic types.
	/// </summary>
	public class VariantText : ImmObject
	{
		private const int TYPE_HASH = 733815308;
		private static readonly VariantText CONST_SMALLCAPS;
		private static readonly VariantText CONST_NORMAL;
		private readonly int variant;

		private VariantText(int variant)
		{
			this.variant = variant;
		}

		public static VariantText createSmallcaps()
		{
			return CONST_SMALLCAPS;
		}

		public static VariantText createNormal()
		{
			return CONST_NORMAL;
		}

		/// <summary>
		/// Accepts both known variants and throws the error built by Err.errM for any other number.
		/// </summary>
		public virtual void match()
		{
			if (isSmallcaps())
			{
			}
			else if (isNormal())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isSmallcaps()
		{
			return variant == 0;
		}

		public virtual bool isNormal()
		{
			return (variant == 1);
		}

		public override string ToString()
		{
			if (isSmallcaps())
			{
				return "smallcaps";
			}
			else if (isNormal())
			{
				return "normal";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(VariantText obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			return ((obj is VariantText) && eq((VariantText) obj));
		}

		public override int GetHashCode()
		{
			int hash = TYPE_HASH;
			// Variant 0 adds 1601 and variant 1 adds 1*(1-79)+1601 = 1523 before the XOR.
			hash ^= variant * (variant - 79) + 1601;
			return hash;
		}

		/// <summary>
		/// Produces a second object with the same variant, which still equals the shared instance
		/// because eq compares only the number.
		/// </summary>
		public new virtual object MemberwiseClone() //throws CloneNotSupportedException
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static VariantText()
		{
			CONST_SMALLCAPS = new VariantText(0);
			CONST_NORMAL = new VariantText(1);
		}
	}
}
