/*
 * Represents which pages to print as a tagged value with two cases. Variant 0 means all pages and
 * has no payload; variant 1 means a page selection and carries a GeomPagesSelection in the untyped
 * value field. Values come only from the static factories, and the all case is one shared
 * instance. Callers check the case with isAll or isSelectedPages before calling asSelectedPages,
 * which checks the case through SchemaException.ensure. Equality compares the variant and the
 * payload, and the hash is computed once and cached.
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
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPrintingScope : ImmObject
    {
        private const int TYPE_HASH = -1200406717;
		private int hash = 0;
		/// <summary>
		/// Every createAll call returns this instance, so all callers share it and its cached hash.
		/// </summary>
		private static readonly GeomPrintingScope CONST_ALL = new GeomPrintingScope(0);

		private readonly int variant;
		private readonly Object value;

		private GeomPrintingScope(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private GeomPrintingScope(int variant, Object value)
		{
			{var _condCheckVar5 = value != null;
			SchemaException.ensure(_condCheckVar5);}
			this.variant = variant;
			this.value = value;
		}

		public static GeomPrintingScope createAll()
		{
			return CONST_ALL;
		}

		public static GeomPrintingScope createSelectedPages(GeomPagesSelection value)
		{
			return new GeomPrintingScope(1, (Object)value);
		}

		/// <summary>
		/// Wraps a Pages value in a GeomPagesSelection before building the selected-pages case.
		/// </summary>
		public static GeomPrintingScope mkSelectedPages(Pages pages)
		{
			return createSelectedPages(GeomPagesSelection.create(pages));
		}

		public virtual bool isAll()
		{
			{var _tempVar6 = variant == 0 ? 1 : 0;
			return _tempVar6 != 0;}
		}

		public virtual bool isSelectedPages()
		{
			{var _tempVar7 = variant == 1 ? 1 : 0;
			return _tempVar7 != 0;}
		}

		public virtual GeomPagesSelection asSelectedPages()
		{
			{var _condCheckVar8 = isSelectedPages();
			SchemaException.ensure(_condCheckVar8);}
			return (GeomPagesSelection)value;
		}

		public virtual void match()
		{
			if (isAll())
			{
				return;
			}
			else if (isSelectedPages())
			{
				return;
			}
			else
			{
				// Reached only for a variant other than 0 or 1, which the shown factories never
				// create.
				throw Err.errM((Object)this);
			}
		}

		public virtual void matchUnpack()
		{
            if (isAll())
            {
                return;
            }
            else if (isSelectedPages())
            {
                asSelectedPages();
            }
            else
            {
                throw Err.errM((Object)this);
            }
		}

		public override string ToString()
		{
			if (isAll())
			{
				return "all";
			}
			else if (isSelectedPages())
			{
				return new StringBuffer().append("selectedPages(").append((object)asSelectedPages()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(GeomPrintingScope obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				var _condCheckVar9 = value == null;
				// In the all case both payloads are null and the variants match, so any two all
				// scopes are equal even when they are distinct instances.
				if (_condCheckVar9 && obj.value == null || (!_condCheckVar9 && obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals( Object obj)
		{
			{var _tempVar10 = obj is GeomPrintingScope && eq((GeomPrintingScope)obj) ? 1 : 0;
			return _tempVar10 != 0;}
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hc = variant * (variant - 79) + 1601;
				{var _caseValue11 = value;
				if (_caseValue11 != null)
				{
					{var _tempVar12 = hc;
					var boxed = (Object)_caseValue11;
					hc = _tempVar12 ^ (boxed is String ? StringImpl.hashCode((string)boxed) : ObjectImpl.hashCode(boxed));
					}
				}
				else
				{
					hc ^= GeomPrintingScope.TYPE_HASH;
				}}
				// A computed 0 would look like a hash that was never computed, so TYPE_HASH is
				// cached instead. For the all case, hc here is 1601 XOR TYPE_HASH.
				this.hash = hc != 0 ? hc : GeomPrintingScope.TYPE_HASH;
			}
			return this.hash;
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone, which keeps the same payload
			// reference and cached hash. The result of ObjectImpl.clone is discarded.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
