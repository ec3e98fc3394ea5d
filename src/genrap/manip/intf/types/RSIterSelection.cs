/*
 * Represents one of six fixed choices (header, pageHeader, detail, pageFooter, footer, other) as
 * an integer variant held by a shared instance. The constructor is private and the only instances
 * built here are the six constants, so each create method returns the same object every time. The
 * is methods, match and ToString all branch on the variant. Equality compares variants rather than
 * references, so a clone still equals its original.
 */
using ocean.common;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSIterSelection : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The variant codes are 0 header, 1 pageHeader, 2 detail, 3 pageFooter, 4 footer and 5
		/// other. The is methods and the constants below must use the same codes.
		/// </summary>
		private RSIterSelection(int variant)
		{
			this.variant = variant;
		}

		public static RSIterSelection createHeader()
		{
			return RSIterSelection.CONST_HEADER;
		}

		public static RSIterSelection createPageHeader()
		{
			return RSIterSelection.CONST_PAGEHEADER;
		}

		public static RSIterSelection createDetail()
		{
			return RSIterSelection.CONST_DETAIL;
		}

		public static RSIterSelection createPageFooter()
		{
			return RSIterSelection.CONST_PAGEFOOTER;
		}

		public static RSIterSelection createFooter()
		{
			return RSIterSelection.CONST_FOOTER;
		}

		public static RSIterSelection createOther()
		{
			return RSIterSelection.CONST_OTHER;
		}

		/// <summary>
		/// Returns with no effect when the variant is one of the six known codes. Any other code
		/// throws the error built by Err.errM for this instance.
		/// </summary>
		public virtual void match()
		{
			if (this.isHeader())
			{
				return;
			}
			if (this.isPageHeader())
			{
				return;
			}
			if (this.isDetail())
			{
				return;
			}
			if (this.isPageFooter())
			{
				return;
			}
			if (this.isFooter())
			{
				return;
			}
			if (this.isOther())
			{
				return;
			}
			throw Err.errM(this);
		}

		public virtual bool isHeader()
		{
			return this.variant == 0;
		}

		public virtual bool isPageHeader()
		{
			return this.variant == 1;
		}

		public virtual bool isDetail()
		{
			return this.variant == 2;
		}

		public virtual bool isPageFooter()
		{
			return this.variant == 3;
		}

		public virtual bool isFooter()
		{
			return this.variant == 4;
		}

		public virtual bool isOther()
		{
			return this.variant == 5;
		}

		/// <summary>
		/// Returns the name of the variant, and an unknown code throws SchemaException.err instead.
		/// </summary>
		public override string ToString()
		{
			if (this.isHeader())
			{
				return "header";
			}
			if (this.isPageHeader())
			{
				return "pageHeader";
			}
			if (this.isDetail())
			{
				return "detail";
			}
			if (this.isPageFooter())
			{
				return "pageFooter";
			}
			if (this.isFooter())
			{
				return "footer";
			}
			if (this.isOther())
			{
				return "other";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Null gives false, and otherwise only the variants are compared.
		/// </summary>
		public virtual bool eq(RSIterSelection obj)
		{
			return obj != null && this.variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is RSIterSelection && this.eq((RSIterSelection)obj);
		}

		/// <summary>
		/// Mixes the variant as v*(v-79)+1601 and then XORs TYPE_HASH. For example, detail (2)
		/// gives 2*(-77)+1601 = 1447 before the XOR. The result depends only on the variant, which
		/// keeps it in line with eq.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ 455452819;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 455452819;
		/// <summary>
		/// The shared instances, one per variant code, that the create methods hand out.
		/// </summary>
		private static readonly RSIterSelection CONST_HEADER = new RSIterSelection(0);
		private static readonly RSIterSelection CONST_PAGEHEADER = new RSIterSelection(1);
		private static readonly RSIterSelection CONST_DETAIL = new RSIterSelection(2);
		private static readonly RSIterSelection CONST_PAGEFOOTER = new RSIterSelection(3);
		private static readonly RSIterSelection CONST_FOOTER = new RSIterSelection(4);
		private static readonly RSIterSelection CONST_OTHER = new RSIterSelection(5);
		private readonly int variant;
	}
}
