/*
 * Represents one of four text transforms as an immutable value. The static constructor builds one
 * shared instance for each variant number from 0 to 3, and the create methods return those
 * instances. The is-methods, ToString and match all dispatch on the variant number and must be
 * kept in step when a variant is added. Equality and hashing use only that number.
 */
using java.lang;
using schema.runtime.err;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// Data type class for handling TransformText basic types.
	/// </summary>
	public class TransformText : ImmObject
	{
		private const int TYPE_HASH = 1273437868;
		private static readonly TransformText CONST_LOWERCASE;
		private static readonly TransformText CONST_UPPERCASE;
		private static readonly TransformText CONST_CAPITALIZE;
		private static readonly TransformText CONST_NONE;
		private readonly int variant;

		private TransformText(int variant)
		{
			this.variant = variant;
		}

		public static TransformText createLowercase()
		{
			return CONST_LOWERCASE;
		}

		public static TransformText createUppercase()
		{
			return CONST_UPPERCASE;
		}

		public static TransformText createCapitalize()
		{
			return CONST_CAPITALIZE;
		}

		public static TransformText createNone()
		{
			return CONST_NONE;
		}

		/// <summary>
		/// Accepts each of the four known variants and throws the error built by Err.errM for any
		/// other variant number.
		/// </summary>
		public virtual void match()
		{
			if (isLowercase())
			{
			}
			else if (isUppercase())
			{
			}
			else if (isCapitalize())
			{
			}
			else if (isNone())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isLowercase()
		{
			return variant == 0;
		}

		public virtual bool isUppercase()
		{
			return (variant == 1);
		}

		public virtual bool isCapitalize()
		{
			return (variant == 2);
		}

		public virtual bool isNone()
		{
			return (variant == 3);
		}

		/// <summary>
		/// Returns the variant's keyword, for example "none" for variant 3. Any other number throws
		/// SchemaException.err().
		/// </summary>
		public override string ToString()
		{
			if (isLowercase())
			{
				return "lowercase";
			}
			else if (isUppercase())
			{
				return "uppercase";
			}
			else if (isCapitalize())
			{
				return "capitalize";
			}
			else if (isNone())
			{
				return "none";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(TransformText obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TransformText) && eq((TransformText) obj));
		}

		public override int GetHashCode()
		{
			int hash = TYPE_HASH;
			// Variant 3 gives 3*(3-79)+1601 = 1373, while variants 0, 1 and 2 give 1601, 1523 and
			// 1447. Each variant therefore XORs a different value into TYPE_HASH.
			hash ^= variant * (variant - 79) + 1601;
			return hash;
		}

		/// <summary>
		/// A clone has the same variant, so it still equals the shared instance even though it is a
		/// different object.
		/// </summary>
		public new virtual object MemberwiseClone() //throws CloneNotSupportedException
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static TransformText()
		{
			CONST_LOWERCASE = new TransformText(0);
			CONST_UPPERCASE = new TransformText(1);
			CONST_CAPITALIZE = new TransformText(2);
			CONST_NONE = new TransformText(3);
		}
	}
}
