/*
 * Closed set of eight page-format kinds. Each kind is a shared instance created once in the static
 * fields and handed out by its create method. The integer variant from 0 to 7 is the whole
 * identity: the isX tests, ToString, eq and GetHashCode all read only it, so two distinct
 * instances with the same variant are equal. match checks that the variant is one of the eight and
 * throws otherwise; ToString makes the same check but throws a SchemaException instead.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;


	public class FixedPageFormatKind : ImmObject
	{

		private const int TYPE_HASH = 437374094;


		/// <summary>
		/// Fixed to 0..7 by the only callers of the private constructor, the static fields below;
		/// this numbering decides what each isX test and ToString maps a number to.
		/// </summary>
		private readonly int variant;


		private static readonly FixedPageFormatKind CONST_A3 = new FixedPageFormatKind(0);
		private static readonly FixedPageFormatKind CONST_A4 = new FixedPageFormatKind(1);
		private static readonly FixedPageFormatKind CONST_A5 = new FixedPageFormatKind(2);
		private static readonly FixedPageFormatKind CONST_B4_JIS = new FixedPageFormatKind(3);
		private static readonly FixedPageFormatKind CONST_B5_JIS = new FixedPageFormatKind(4);
		private static readonly FixedPageFormatKind CONST_B5_ISO = new FixedPageFormatKind(5);
		private static readonly FixedPageFormatKind CONST_LETTER = new FixedPageFormatKind(6);
		private static readonly FixedPageFormatKind CONST_LEGAL = new FixedPageFormatKind(7);

		private FixedPageFormatKind(int variant)
		{
			this.variant = variant;
		}

		public static FixedPageFormatKind createA3()
		{
			return CONST_A3;
		}

		public static FixedPageFormatKind createA4()
		{
			return CONST_A4;
		}

		public static FixedPageFormatKind createA5()
		{
			return CONST_A5;
		}

		public static FixedPageFormatKind createB4_JIS()
		{
			return CONST_B4_JIS;
		}

		public static FixedPageFormatKind createB5_JIS()
		{
			return CONST_B5_JIS;
		}

		public static FixedPageFormatKind createB5_ISO()
		{
			return CONST_B5_ISO;
		}

		public static FixedPageFormatKind createLetter()
		{
			return CONST_LETTER;
		}

		public static FixedPageFormatKind createLegal()
		{
			return CONST_LEGAL;
		}

		/// <summary>
		/// Walks the variants in order with empty branches, so a call has an effect only when the
		/// variant matches none of them; in that case ocean.common.Err.errM is thrown with this
		/// instance.
		/// </summary>
		public virtual void match()
		{
			if (this.isA3())
			{
			}
			else if (this.isA4())
			{
			}
			else if (this.isA5())
			{
			}
			else if (this.isB4_JIS())
			{
			}
			else if (this.isB5_JIS())
			{
			}
			else if (this.isB5_ISO())
			{
			}
			else if (this.isLetter())
			{
			}
			else if (this.isLegal())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isA3()
		{
			return this.variant == 0;
		}

		public virtual bool isA4()
		{
			return this.variant == 1;
		}

		public virtual bool isA5()
		{
			return this.variant == 2;
		}

		public virtual bool isB4_JIS()
		{
			return this.variant == 3;
		}

		public virtual bool isB5_JIS()
		{
			return this.variant == 4;
		}

		public virtual bool isB5_ISO()
		{
			return this.variant == 5;
		}

		public virtual bool isLetter()
		{
			return this.variant == 6;
		}

		public virtual bool isLegal()
		{
			return this.variant == 7;
		}


		public override string ToString()
		{
			if (this.isA3())
			{
				return "A3";
			}
			else if (this.isA4())
			{
				return "A4";
			}
			else if (this.isA5())
			{
				return "A5";
			}
			else if (this.isB4_JIS())
			{
				return "B4_JIS";
			}
			else if (this.isB5_JIS())
			{
				return "B5_JIS";
			}
			else if (this.isB5_ISO())
			{
				return "B5_ISO";
			}
			else if (this.isLetter())
			{
				return "Letter";
			}
			else if (this.isLegal())
			{
				return "Legal";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(FixedPageFormatKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				return this.variant == obj.variant;
			}
		}

		public override bool Equals(object obj)
		{
			return obj is FixedPageFormatKind && this.eq((FixedPageFormatKind)obj);
		}

		/// <summary>
		/// Not cached, since it is cheap. Variant 0 gives 0 * -79 + 1601 = 1601 ^ TYPE_HASH, and
		/// variant 1 gives 1 * -78 + 1601 = 1523 ^ TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
		}

	}

}
