/*
 * An immutable value with two cases, none or an Image, chosen by the variant field. createNone
 * hands out one shared instance, and createImage and mkImage wrap a non-null Image in a new
 * instance. Every query, match, ToString, equality test and hash branches on the variant. The hash
 * is computed on first use and cached, with 0 marking that it is not yet computed.
 */
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImageOption : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used in two ways: it is XORed into the hash of none, and it replaces any computed hash
		/// of 0 so that the cache never holds its marker value.
		/// </summary>
		private const int TYPE_HASH = -569895536;
	
		/// <summary>
		/// Cached hash, where 0 means not computed yet; variant and value are readonly, so
		/// recomputing always gives the same result.
		/// </summary>
		private int hash;
	
		// Pre-computed constant variant instance for 'none':
		private static readonly genrap.ui.framework.types.ImageOption CONST_NONE = new ImageOption(0);
	
		/// <summary>
		/// 0 is none and 1 is image; the factories shown create only these two.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		private ImageOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ImageOption(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.framework.types.ImageOption createNone()
		{
			return CONST_NONE;
		}
		/// <summary>
		/// The private constructor rejects a null value, so createImage(null) fails instead of
		/// producing an empty image case.
		/// </summary>
		public static genrap.ui.framework.types.ImageOption createImage(genrap.ui.framework.types.Image value)
		{
			return new genrap.ui.framework.types.ImageOption(1, ((System.Object) value));
		}
	
        /// <summary>
        /// The key goes through Image.create, and the result is then wrapped; a null Image from
        /// that call would trip the non-null check in the constructor.
        /// </summary>
        public static genrap.ui.framework.types.ImageOption mkImage(System.String key)
        {
            return createImage(
                genrap.ui.framework.types.Image.create(key));
        }

		public virtual bool isNone()
		{
			return (variant == 0)?true:false;
		}
		public virtual bool isImage()
		{
			return (variant == 1)?true:false;
		}
	
		/// <summary>
		/// Fails unless this holds an image; check isImage first.
		/// </summary>
		public virtual genrap.ui.framework.types.Image asImage()
		{
			schema.runtime.err.SchemaException.ensure(isImage());
			return ((genrap.ui.framework.types.Image) ((genrap.ui.framework.types.Image) value));
		}
	
		/// <summary>
		/// Throws only if variant is neither 0 nor 1, which no public factory produces.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
				return ;
			if (isImage())
				return ;
			throw ocean.common.Err.errM(this);  // 'missing case'
		}
	
		/// <summary>
		/// For the image case this calls asImage and discards the result, so only the variant check
		/// runs.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
				return ;
			else if (isImage())
				asImage();
			else
				throw ocean.common.Err.errM(this); // 'missing case'
		}
		public override System.String ToString()
		{
			if (isNone())
				return "none";
			else if (isImage())
				return new java.lang.StringBuffer().append("image(").append(((System.Object) asImage())).append(")").ToString();
			else
				throw schema.runtime.err.SchemaException.err();
		}
	
		public virtual bool eq(genrap.ui.framework.types.ImageOption obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			// A none holds a null value, so two nones with the same variant compare equal here,
			// while an image is compared by its Image's Equals.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:((obj.value != null) && this.value.Equals(obj.value))))
				return true;
			return false;
		}
	
		public override bool Equals(System.Object obj)
		{
			// A null argument or any other type fails the is test and returns false before eq is
			// reached.
			return ((obj is genrap.ui.framework.types.ImageOption) && eq((genrap.ui.framework.types.ImageOption) (genrap.ui.framework.types.ImageOption) obj))?true:false;
		}
		/// <summary>
		/// Variant part: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523; none XORs in TYPE_HASH,
		/// image XORs in the Image hash.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int val = (variant * (variant - 79) + 1601);
				if (value != null)
				{
					int h = val;
					System.Object obj = value;
					val = h ^
						((obj is System.String)?(StringImpl.hashCode((System.String) obj)):
						ObjectImpl.hashCode(obj));
				}
				else
					val ^= TYPE_HASH;
				// If the XOR happens to come out as 0, TYPE_HASH is stored instead; otherwise the
				// 0 marker would force a recompute on every call.
				hash = val != 0?val:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
