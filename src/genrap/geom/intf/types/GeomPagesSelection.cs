/*
 * Wraps a single Pages value in an immutable object. Both create and setPages reject null, so
 * pages is never null. Equality defers to Pages.eq, and the hash XORs the Pages hash plus an
 * offset into TYPE_HASH and caches it.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.geom.intf.types
{
    /// <summary>
    /// Immutable wrapper around a non-null Pages value.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPagesSelection : ImmObject
    {
        private const int TYPE_HASH = 32942244;
		private int hash = 0;
		/// <summary>
		/// Never null for any instance, because both paths that build instances check it first.
		/// </summary>
		private readonly Pages pages;

		private GeomPagesSelection(Pages pages)
		{
			this.pages = pages;
		}

		/// <summary>
		/// Rejects null pages so GetHashCode can call pages.GetHashCode without a check.
		/// </summary>
		public static GeomPagesSelection create(Pages pages)
		{
			{var _condCheckVar3 = pages != null;
			SchemaException.ensure(_condCheckVar3);}
			return new GeomPagesSelection(pages);
		}

		public virtual Pages getPages()
		{
			return pages;
		}

		public virtual GeomPagesSelection setPages(Pages pages)
		{
			{var _condCheckVar4 = pages != null;
			SchemaException.ensure(_condCheckVar4);}
			// Returns a new wrapper; the receiver keeps its own pages and cached hash.
			return new GeomPagesSelection(pages);
		}

		public override bool Equals( object obj)
		{
			{var _tempVar5 = obj is GeomPagesSelection && eq((GeomPagesSelection)obj) ? 1 : 0;
			return _tempVar5 != 0;}
		}

		public virtual bool eq(GeomPagesSelection obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Since neither side can hold null pages, the null branches in eqPages are never taken
			// and the result is exactly Pages.eq.
			return eqPages(this, obj);
		}

		private static bool eqPages( GeomPagesSelection o1, GeomPagesSelection o2)
		{
			Pages v1 = o1.getPages();
			Pages v2 = o2.getPages();
			{var _tempVar6 = v1 == null ? v2 == null ? 1 : 0 : v2 != null && v1.eq(v2) ? 1 : 0;
			return _tempVar6 != 0;}
		}

		public override string ToString()
		{
			StringBuffer v1 = new StringBuffer();
			v1.append("{");
			v1.append("pages=");
			v1.append((object)getPages());
			v1.append("}");
			return v1.ToString();
		}

		public override int GetHashCode()
		{
			// Cached; zero is replaced by TYPE_HASH to keep the lazy check working.
			if (this.hash == 0)
			{
				int hc = GeomPagesSelection.TYPE_HASH;
				hc ^= pages.GetHashCode() + -1598866316;
				// Example: if pages.GetHashCode() + (-1598866316) happened to equal 32942244, the
				// XOR would give 0 and the stored hash would be 32942244 itself.
				this.hash = hc != 0 ? hc : GeomPagesSelection.TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
