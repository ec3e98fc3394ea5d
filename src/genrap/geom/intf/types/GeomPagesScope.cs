/*
 * Holds a page scope as one of two tagged variants: variant 0 stores a GeomSinglePageScope and
 * variant 1 a GeomMultiplePagesScope in the shared value field. The create factories fix the tag,
 * and the mk helpers first build the payload from page numbers and then wrap it. asSinglePage and
 * asMultiplePages check the tag before casting value back. eq needs equal tags and equal payloads,
 * and GetHashCode combines a tag-based seed with the payload hash and caches the result.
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
    /// Tagged union of page scopes: variant 0 is a single page, variant 1 a begin/end range.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPagesScope : ImmObject
    {
        /// <summary>
        /// Used only as a fallback here: in the null-payload branch and when the mixed hash is
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1911079276;
		private int hash = 0;
		/// <summary>
		/// 0 means single page and 1 means multiple pages; the two factories are the only places
		/// that set it.
		/// </summary>
		private readonly int variant;
		private readonly Object value;

		/// <summary>
		/// Both variants carry a payload, so value is never null for any instance.
		/// </summary>
		private GeomPagesScope(int variant, Object value)
		{
			{var _condCheckVar4 = value != null;
			SchemaException.ensure(_condCheckVar4);}
			this.variant = variant;
			this.value = value;
		}

		public static GeomPagesScope createSinglePage(GeomSinglePageScope value)
		{
			// A null argument is not caught here but by the ensure in the constructor.
			return new GeomPagesScope(0, (Object)value);
		}

		public static GeomPagesScope createMultiplePages(GeomMultiplePagesScope value)
		{
			return new GeomPagesScope(1, (Object)value);
		}

		public static GeomPagesScope mkSinglePage(int pageNr)
		{
			return createSinglePage(GeomSinglePageScope.create(pageNr));
		}

		/// <summary>
		/// Any range check on begin and end belongs to GeomMultiplePagesScope.create.
		/// </summary>
		public static GeomPagesScope mkMultiplePages(int beginAtPageNr, int endAtPageNr)
		{
			return createMultiplePages(GeomMultiplePagesScope.create(beginAtPageNr, endAtPageNr));
		}

		public virtual bool isSinglePage()
		{
			{var _tempVar6 = variant == 0 ? 1 : 0;
			return _tempVar6 != 0;}
		}

		/// <summary>
		/// Fails through SchemaException.ensure unless this holds a single page.
		/// </summary>
		public virtual GeomSinglePageScope asSinglePage()
		{
			{var _condCheckVar7 = isSinglePage();
			SchemaException.ensure(_condCheckVar7);}
			// The tag check above guarantees variant 0, which createSinglePage always pairs with a
			// GeomSinglePageScope, so the cast matches what was stored.
			return (GeomSinglePageScope)value;
		}

		public virtual bool isMultiplePages()
		{
			{var _tempVar8 = variant == 1 ? 1 : 0;
			return _tempVar8 != 0;}
		}

		public virtual GeomMultiplePagesScope asMultiplePages()
		{
			{var _condCheckVar9 = isMultiplePages();
			SchemaException.ensure(_condCheckVar9);}
			return (GeomMultiplePagesScope)value;
		}

		public virtual void match()
		{
			if (isSinglePage())
			{
				return;
			}
			else if (isMultiplePages())
			{
				return;
			}
			else
			{
				throw Err.errM((Object)this);
			}
		}

		public virtual void matchUnpack()
		{
            if (isSinglePage())
            {
                // Called only for its variant check; the unpacked value is discarded.
                asSinglePage();
            }
            else if (isMultiplePages())
            {
                asMultiplePages();
            }
            else
            {
                throw Err.errM((Object)this);
            }
		}

		public override string ToString()
		{
			if (isSinglePage())
			{
				return new StringBuffer().append("singlePage(").append((object)asSinglePage()).append(")").ToString();
			}
			else if (isMultiplePages())
			{
				return new StringBuffer().append("multiplePages(").append((object)asMultiplePages()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(GeomPagesScope obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Different variants are never equal even if payloads would compare equal.
			if (variant == obj.variant)
			{
				var _condCheckVar10 = value == null;
				// Payloads are compared with Equals rather than eq, so the result depends on how
				// the payload type overrides Equals.
				if (_condCheckVar10 && obj.value == null || (!_condCheckVar10 && obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals( Object obj)
		{
			{var _tempVar11 = obj is GeomPagesScope && eq((GeomPagesScope)obj) ? 1 : 0;
			return _tempVar11 != 0;}
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds 1601 for single page and 1523 for multiple pages.
				int hc = variant * (variant - 79) + 1601;
				{var _caseValue12 = value;
				if (_caseValue12 != null)
				{
					{var _tempVar13 = hc;
					var boxed = (Object)_caseValue12;
					// Non-string payloads are hashed through ObjectImpl.hashCode. Example: a
					// multiple-pages scope starts at 1*(1-79)+1601 = 1523 and XORs in the payload
					// hash.
					hc = _tempVar13 ^ (boxed is String ? StringImpl.hashCode((string)boxed) : ObjectImpl.hashCode(boxed));
					}
				}
				else
				{
					hc ^= GeomPagesScope.TYPE_HASH;
				}}
				this.hash = hc != 0 ? hc : GeomPagesScope.TYPE_HASH;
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
