/*
 * Holds exactly one of five complex kinds (standard, picture, color table, font table, anchor), or
 * an empty unknown case, as an immutable value tagged by an integer variant. Callers build it with
 * a create or mk factory, test the kind with an is method, then read the payload with the matching
 * as method. Equality checks the tag and then the payload, and the hash is cached after its first
 * computation.
 */
using genrap.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;
using io = System.IO;

namespace genrap.rtfimporter.types
{

	public class GenericComplex : ImmObject
	{
	
		/// <summary>
		/// Mixed into the hash of the unknown case, which has no payload, and used as the result
		/// whenever the mixed hash would be zero.
		/// </summary>
		private const int TYPE_HASH = 729698041;
		/// <summary>
		/// Cached hash, where zero means not yet computed.
		/// </summary>
		private int hash = 0;
		/// <summary>
		/// One shared instance, so every createUnknown call returns the same reference.
		/// </summary>
		private static readonly GenericComplex CONST_UNKNOWN = new GenericComplex(5);
	
		/// <summary>
		/// Kind tag: 0 standard, 1 picture, 2 color table, 3 font table, 4 anchor, 5 unknown.
		/// </summary>
		private readonly int variant;
		private readonly object value;
	
		private GenericComplex(int variant)
		{
			this.variant = variant;
			value = null;
		}
	
		/// <summary>
		/// Every variant that carries a payload is built here and rejects a null payload, so only
		/// unknown holds null.
		/// </summary>
		private GenericComplex(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
	
		public static GenericComplex createStandard(StandardComplex value)
		{
			return new GenericComplex(0,  value);
		}

		public static GenericComplex createPicture(PictureComplex value)
		{
			return new GenericComplex(1,  value);
		}

		public static GenericComplex createColorTable(ColorComplex value)
		{
			return new GenericComplex(2,  value);
		}

		public static GenericComplex createFontTable(FontComplex value)
		{
			return new GenericComplex(3,  value);
		}

		public static GenericComplex createAnchor(AnchorComplex value)
		{
			return new GenericComplex(4,  value);
		}

		public static GenericComplex createUnknown()
		{
			return CONST_UNKNOWN;
		}
	
		/// <summary>
		/// Builds the inner complex from state and content, then wraps it as variant 0; the other
		/// mk methods follow the same two steps for their kinds.
		/// </summary>
		public static GenericComplex mkStandard(StandardState state, StandardContent content)
		{
			return createStandard(StandardComplex.create(state,content));
		}

		public static GenericComplex mkPicture(PictureState state, PictureContent content)
		{
			return createPicture(PictureComplex.create(state,content));
		}

		public static GenericComplex mkColorTable(ColorState state, ColorContent content)
		{
			return createColorTable(ColorComplex.create(state,content));
		}

		public static GenericComplex mkFontTable(FontState state, FontContent content)
		{
			return createFontTable(FontComplex.create(state,content));
		}

		public static GenericComplex mkAnchor(AnchorState state, AnchorContent content)
		{
			return createAnchor(AnchorComplex.create(state,content));
		}



		public virtual bool isStandard()
		{
			return (variant == 0);
		}

		/// <summary>
		/// The schema check runs before the cast, so asking for the wrong kind fails as a schema
		/// error rather than a cast error.
		/// </summary>
		public virtual StandardComplex asStandard()
		{
			SchemaException.ensure(isStandard());
			return (StandardComplex)value;
		}
	
		public virtual bool isPicture()
		{
			return (variant == 1);
		}

		public virtual PictureComplex asPicture()
		{
			SchemaException.ensure(isPicture());
			return (PictureComplex)value;
		}
	
		public virtual bool isColorTable()
		{
			return (variant == 2);
		}

		public virtual ColorComplex asColorTable()
		{
			SchemaException.ensure(isColorTable());
			return (ColorComplex)value;
		}
	
		public virtual bool isFontTable()
		{
			return (variant == 3);
		}

		public virtual FontComplex asFontTable()
		{
			SchemaException.ensure(isFontTable());
			return (FontComplex)value;
		}
	
		public virtual bool isAnchor()
		{
			return (variant == 4);
		}

		public virtual AnchorComplex asAnchor()
		{
			SchemaException.ensure(isAnchor());
			return (AnchorComplex)value;
		}
	
		public virtual bool isUnknown()
		{
			return (variant == 5);
		}
	





		/// <summary>
		/// Only confirms the tag is one of the six kinds; matchUnpack also calls the as accessor
		/// for the kind it finds.
		/// </summary>
		public virtual void match()
		{
			if (isStandard()) { } else
			if (isPicture()) { } else
			if (isColorTable()) { } else
			if (isFontTable()) { } else
			if (isAnchor()) { } else
			if (isUnknown()) { } else
				throw ocean.common.Err.errM(this);
		}
	
		public virtual void matchUnpack()
		{
			if (isStandard()) asStandard(); else
			if (isPicture()) asPicture(); else
			if (isColorTable()) asColorTable(); else
			if (isFontTable()) asFontTable(); else
			if (isAnchor()) asAnchor(); else
			if (isUnknown()) { } else
				throw ocean.common.Err.errM(this);
		}
	

		public override string ToString()
		{
			if (isStandard())
				return "standard(" + asStandard() + ")";
			if (isPicture())
				return "picture(" + asPicture() + ")";
			if (isColorTable())
				return "colorTable(" + asColorTable() + ")";
			if (isFontTable())
				return "fontTable(" + asFontTable() + ")";
			if (isAnchor())
				return "anchor(" + asAnchor() + ")";
			if (isUnknown())
				return "unknown";
			throw SchemaException.err();
		}

		public virtual bool eq(GenericComplex obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Payloads are compared through their own Equals; two unknown values match through the
			// null branch.
			if (variant == obj.variant
				&& (
					(value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
					))
				return true;
			return false;
		}
	
		public override bool Equals(object obj)
		{
			return (obj is GenericComplex && eq((GenericComplex)obj));
		}
	
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The tag seeds the hash, e.g. variant 0 gives 1601 and variant 5 gives 5 * (5 -
				// 79) + 1601 = 1231, which unknown then XORs with TYPE_HASH.
				hash = variant * (variant - 79) + 1601;
				if (value != null)
					hash ^= (value is string) ? ((string)value).GetHashCode() : value.GetHashCode();
				else
					hash ^= TYPE_HASH;
				// Keeps the cache from storing zero, which would make the next call recompute.
				hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
	}

}
