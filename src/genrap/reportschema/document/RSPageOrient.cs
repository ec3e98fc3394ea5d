/*
 * Represents a page orientation as one of two shared instances, portrait (variant 0) and landscape
 * (variant 1). The constructor is private, so the create methods hand them out. The queries,
 * ToString, eq and the hash all work from the variant number.
 */
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	public class RSPageOrient : ImmObject
	{

		private const int TYPE_HASH = 2040748245;
		private static readonly RSPageOrient CONST_PORTRAIT = new RSPageOrient(0);
		private static readonly RSPageOrient CONST_LANDSCAPE = new RSPageOrient(1);
		private readonly int variant;

		private RSPageOrient(int variant)
		{
			this.variant = variant;
		}

		public static RSPageOrient createPortrait()
		{
			return CONST_PORTRAIT;
		}

		public static RSPageOrient createLandscape()
		{
			return CONST_LANDSCAPE;
		}

		public virtual void match()
		{
			if (isPortrait())
				return ;
			if (isLandscape())
				return ;
			throw Err.errM(this);
		}

		public virtual bool isPortrait()
		{
			return variant == 0;
		}

		public virtual bool isLandscape()
		{
			return variant == 1;
		}

		public override string ToString()
		{
			if (isPortrait())
				return "portrait";
			if (isLandscape())
				return "landscape";
			throw SchemaException.err();
		}

		public virtual bool eq(RSPageOrient obj)
		{
			if (obj == null)
				return false;
			// Compares variant numbers, not references.
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return (obj is RSPageOrient && eq((RSPageOrient)obj));
		}

		public override int GetHashCode()
		{
			// Multiplication binds first, then addition, then XOR. Portrait gives 0*(0-79)+1601 =
			// 1601 and landscape gives 1*(1-79)+1601 = 1523; each is then XORed with TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
