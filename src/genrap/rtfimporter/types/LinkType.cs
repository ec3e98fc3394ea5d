/*
 * Enumerates three link kinds (none, web link, anchor link) as shared singleton instances selected
 * by an integer tag. Comparison and hashing use only that tag.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using io = System.IO;

namespace genrap.rtfimporter.types
{

	public class LinkType : ImmObject
	{
	
		private const int TYPE_HASH = 1258850932;
		/// <summary>
		/// The factories hand out these instances, so equal kinds are also the same reference.
		/// </summary>
		private static readonly LinkType CONST_NONE = new LinkType(0);
		private static readonly LinkType CONST_WEBLINK = new LinkType(1);
		private static readonly LinkType CONST_ANCHORLINK = new LinkType(2);
	
		private readonly int variant;
	
		private LinkType(int variant)
		{
			this.variant = variant;
		}
	
	
		public static LinkType createNone()
		{
			return CONST_NONE;
		}

		public static LinkType createWebLink()
		{
			return CONST_WEBLINK;
		}

		public static LinkType createAnchorLink()
		{
			return CONST_ANCHORLINK;
		}
	
	
	
		public virtual void match()
		{
			if (isNone()) { } else
			if (isWebLink()) { } else
			if (isAnchorLink()) { } else
				throw ocean.common.Err.errM(this);
		}
	
		public virtual bool isNone()
		{
			return (variant == 0);
		}
	
		public virtual bool isWebLink()
		{
			return (variant == 1);
		}
	
		public virtual bool isAnchorLink()
		{
			return (variant == 2);
		}
	

		public override string ToString()
		{
			if (isNone())
				return "none";
			if (isWebLink())
				return "webLink";
			if (isAnchorLink())
				return "anchorLink";
			throw SchemaException.err();
		}

		public virtual bool eq(LinkType obj)
		{
			if (obj == null)
				return false;
			return (variant == obj.variant);
		}
	
		public override bool Equals(object obj)
		{
			return (obj is LinkType && eq((LinkType)obj));
		}
	
		public override int GetHashCode()
		{
			// Because ^ binds looser than +, this is (variant * (variant - 79) + 1601) ^
			// TYPE_HASH; for webLink that is 1523 ^ TYPE_HASH. No cache is needed because the
			// value depends only on the tag.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}

}
