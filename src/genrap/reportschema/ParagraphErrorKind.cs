/*
 * Enumerates two paragraph error kinds, font and size, as shared singleton instances returned by
 * the factories. Queries, matching, the text form and equality all read the single variant tag.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema
{
	using  java.lang;
	using  schema.runtime.datatypes;
	using  schema.runtime.err;

	public class ParagraphErrorKind : ImmObject
	{
		private const int TYPE_HASH = 1793526798;
		/// <summary>
		/// Shared instances: createFont and createSize always return these, so no new objects are
		/// made.
		/// </summary>
		private static readonly ParagraphErrorKind CONST_FONT = new ParagraphErrorKind(0);
		private static readonly ParagraphErrorKind CONST_SIZE = new ParagraphErrorKind(1);

		private readonly int variant;

		private ParagraphErrorKind(int variant)
		{
			this.variant = variant;
		}

		public static ParagraphErrorKind createFont()
		{
			return CONST_FONT;
		}

		public static ParagraphErrorKind createSize()
		{
			return CONST_SIZE;
		}

		public virtual void match()
		{
			if (isFont())
			{
			}
			else if (isSize())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isFont()
		{
			return variant == 0;
		}

		public virtual bool isSize()
		{
			return variant == 1;
		}

		public override string ToString()
		{
			if (isFont())
				return "font";
			if (isSize())
				return "size";
			throw SchemaException.err();
		}

		public virtual bool eq(ParagraphErrorKind obj)
		{
			if (obj == null)
				return false;
			// Compares tags only; there is no payload to compare.
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is ParagraphErrorKind && eq((ParagraphErrorKind) obj);
		}

		public override int GetHashCode()
		{
			// Computed on every call: font gives 1601 ^ TYPE_HASH and size gives (1*(1-79)+1601) =
			// 1523 ^ TYPE_HASH.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}
	}
}
