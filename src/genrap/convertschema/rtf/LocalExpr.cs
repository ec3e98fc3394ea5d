/*
 * Models the two page fields, page number and page count, as one immutable tagged value. The
 * factories return one shared instance per variant, and isPageNr, isPagesCount, match, ToString,
 * eq and GetHashCode all read the same int tag.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using @base = genrap.reportschema.@base;

namespace genrap.convertschema.rtf
{
	/// <summary>
	/// Two-value enumeration of page fields. Each variant is one shared instance, so eq only needs
	/// to compare the tag.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LocalExpr : ImmObject
	{
		/// <summary>
		/// Private, so the only instances are the two static constants below; tag 0 is page number
		/// and 1 is page count.
		/// </summary>
		private LocalExpr(int variant)
		{
			this.variant = variant;
		}
		
		public static LocalExpr createPageNr()
		{
			return CONST_PAGENR;
		}
		
		public static LocalExpr createPagesCount()
		{
			return CONST_PAGESCOUNT;
		}
		
		public virtual void  match()
		{
			if (isPageNr())
			{
			}
			else if (isPagesCount())
			{
			}
			else
			{
				// Factories only ever build tags 0 and 1, so this branch is not reached through
				// them.
				throw Err.errM(this);
			}
		}
		
		public virtual bool isPageNr()
		{
			return (variant == 0);
		}
		
		public virtual bool isPagesCount()
		{
			return (variant == 1);
		}
		
		public override System.String ToString()
		{
			if (isPageNr())
			{
				return "pageNr";
			}
			else if (isPagesCount())
			{
				return "pagesCount";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(LocalExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is LocalExpr) && eq((LocalExpr) obj);
		}
		
		/// <summary>
		/// Variant 1 gives 1*(1-79)+1601 = 1523 before the XOR, since addition binds tighter than
		/// ^.
		/// </summary>
		public  override int GetHashCode()
		{
			// No cache is needed here because the hash is cheap. Variant 0 gives 1601 ^ 798326752.
			return (this.variant * (this.variant - 79) + 1601 ^ 798326752);
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private readonly System.Int32 variant;
		/// <summary>
		/// Both constants are built once when the type initializes.
		/// </summary>
		private static readonly LocalExpr CONST_PAGENR = new LocalExpr(0);
		private static readonly LocalExpr CONST_PAGESCOUNT = new LocalExpr(1);
		private const int TYPE_HASH = 798326752;
	}
}
