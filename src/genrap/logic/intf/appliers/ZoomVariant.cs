/*
 * Models an immutable three-case choice (normal, page width, all page) with one shared instance
 * per case. Callers get instances only through the create methods, test them with the is methods
 * or match, and compare them by the stored integer.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using Object = System.Object;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ZoomVariant:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 975227154;
		
		/// <summary>
		/// The constructor is private, so the create methods return these shared instances and
		/// never allocate.
		/// </summary>
		private static readonly ZoomVariant CONST_NORMAL = new ZoomVariant(0);
		private static readonly ZoomVariant CONST_PAGEWIDTH = new ZoomVariant(1);
		private static readonly ZoomVariant CONST_ALLPAGE = new ZoomVariant(2);
		
		private readonly int variant;
		
		private ZoomVariant(int variant)
		{
			this.variant = variant;
		}
		
		public static ZoomVariant createNormal()
		{
			return CONST_NORMAL;
		}
		
		public static ZoomVariant createPageWidth()
		{
			return CONST_PAGEWIDTH;
		}
		
		public static ZoomVariant createAllPage()
		{
			return CONST_ALLPAGE;
		}
		
		/// <summary>
		/// Accepts only the three known variants; any other integer throws.
		/// </summary>
		public virtual void match()
		{
			if (isNormal())
			{
			}
			else if (isPageWidth())
			{
			}
			else if (isAllPage())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual bool isNormal()
		{
			return (variant == 0)?true:false;
		}
		
		public virtual bool isPageWidth()
		{
			return (variant == 1)?true:false;
		}
		
		public virtual bool isAllPage()
		{
			return (variant == 2)?true:false;
		}
		
		/// <summary>
		/// An unknown variant throws instead of returning a default name.
		/// </summary>
		public override System.String ToString()
		{
			if (isNormal())
				return "normal";
			else if (isPageWidth())
				return "pageWidth";
			else if (isAllPage())
				return "allPage";
			else
				throw SchemaException.err();
		}
		
		public virtual bool eq(ZoomVariant obj)
		{
			if (obj == null)
				return false;
			return (variant == obj.variant)?true:false;
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is ZoomVariant && eq((ZoomVariant) obj))?true:false;
		}
		
		public override int GetHashCode()
		{
			// Multiplication and addition bind before XOR, so normal hashes 1601 ^ TYPE_HASH,
			// pageWidth 1523 ^ TYPE_HASH and allPage 1447 ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
