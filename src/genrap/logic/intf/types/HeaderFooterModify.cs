/*
 * Describes a change to six report header and footer switches. Each switch is held as a nullable
 * Boolean object, where null leaves that switch untouched. Unlike the grouping commands, create
 * and the set methods accept null for any argument and do no checks, so any mix of set and null
 * flags is allowed. Each setter returns a new instance with one flag replaced and leaves the
 * original unchanged. eq compares the six flags in a fixed order with null-aware helpers, and
 * GetHashCode caches a mix of them, which stays valid because the flags are readonly.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{

	/// <summary>
	/// Modyfikacja nagłówka i stopki.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HeaderFooterModify : ImmObject
	{
		const int TYPE_HASH = -645611134;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode stores TYPE_HASH in place
		/// of a computed 0 so the cache is filled only once.
		/// </summary>
		private int hash;
		/// <summary>
		/// Builds an instance straight from the six arguments with no validation. For example,
		/// passing a set value for generalHeaderOrNull and null for the other five records a change
		/// to the general header only.
		/// </summary>
		public static HeaderFooterModify create(Boolean generalHeaderOrNull, Boolean generalFooterOrNull, Boolean pageHeaderOrNull, Boolean pageFooterOrNull, Boolean firstPageHeaderOrNull, Boolean lastPageFooterOrNull)
		{
			return new HeaderFooterModify(generalHeaderOrNull, generalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, firstPageHeaderOrNull, lastPageFooterOrNull);
		}

		/// <summary>
		/// Stores the arguments as given, including nulls, and clears the hash cache.
		/// </summary>
		private HeaderFooterModify(Boolean generalHeader, Boolean generalFooter, Boolean pageHeader, Boolean pageFooter, Boolean firstPageHeader, Boolean lastPageFooter)
		{
			hash = 0;
			this.generalHeader = generalHeader;
			this.generalFooter = generalFooter;
			this.pageHeader = pageHeader;
			this.pageFooter = pageFooter;
			this.firstPageHeader = firstPageHeader;
			this.lastPageFooter = lastPageFooter;
		}
		/// <summary>
		/// Returns the stored object as is, and it may be null. Callers must test for null before
		/// reading its value, and the other five accessors work the same way.
		/// </summary>
		virtual public Boolean tryGetGeneralHeader()
		{
			return generalHeader;
		}
		/// <summary>
		/// czy po modyfikacji jest nagłówek główny
		/// </summary>
		/// <returns>null dla nie ma modyfikacji</returns>
		private readonly Boolean generalHeader;
		virtual public Boolean tryGetGeneralFooter()
		{
			return generalFooter;
		}
		/// <summary>
		/// czy po modyfikacji jest stopka główna
		/// </summary>
		/// <returns>null dla nie ma modyfikacji</returns>
		private readonly Boolean generalFooter;
		virtual public Boolean tryGetPageHeader()
		{
			return pageHeader;
		}
		/// <summary>
		/// czy po modyfikacji jest nagłówek strony
		/// </summary>
		/// <returns>null dla nie ma modyfikacji</returns>
		private readonly Boolean pageHeader;
		virtual public Boolean tryGetPageFooter()
		{
			return pageFooter;
		}
		/// <summary>
		/// czy po modyfikacji jest stopka strony
		/// </summary>
		/// <returns>null dla nie ma modyfikacji</returns>
		private readonly Boolean pageFooter;
		virtual public Boolean tryGetFirstPageHeader()
		{
			return firstPageHeader;
		}
		/// <summary>
		/// czy po modyfikacji jest nagłówek pierwszej strony
		/// </summary>
		/// <returns>null dla nie ma modyfikacji</returns>
		private readonly Boolean firstPageHeader;
		virtual public Boolean tryGetLastPageFooter()
		{
			return lastPageFooter;
		}
		/// <summary>
		/// czy po modyfikacji jest stopka ostatniej strony
		/// </summary>
		/// <returns>null dla nie ma modyfikacji</returns>
		private readonly Boolean lastPageFooter;

		/// <summary>
		/// Calls ObjectImpl.clone, then returns a shallow copy from base.MemberwiseClone. The copy
		/// refers to the same six Boolean objects and carries over any cached hash.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Replaces only the general header flag and copies the other five. Passing null removes
		/// any requested change for that switch.
		/// </summary>
		virtual public HeaderFooterModify setGeneralHeader(Boolean generalHeaderOrNull)
		{
			return new HeaderFooterModify(generalHeaderOrNull, generalFooter, pageHeader, pageFooter, firstPageHeader, lastPageFooter);
		}

		virtual public HeaderFooterModify setGeneralFooter(Boolean generalFooterOrNull)
		{
			return new HeaderFooterModify(generalHeader, generalFooterOrNull, pageHeader, pageFooter, firstPageHeader, lastPageFooter);
		}

		virtual public HeaderFooterModify setPageHeader(Boolean pageHeaderOrNull)
		{
			return new HeaderFooterModify(generalHeader, generalFooter, pageHeaderOrNull, pageFooter, firstPageHeader, lastPageFooter);
		}

		virtual public HeaderFooterModify setPageFooter(Boolean pageFooterOrNull)
		{
			return new HeaderFooterModify(generalHeader, generalFooter, pageHeader, pageFooterOrNull, firstPageHeader, lastPageFooter);
		}

		virtual public HeaderFooterModify setFirstPageHeader(Boolean firstPageHeaderOrNull)
		{
			return new HeaderFooterModify(generalHeader, generalFooter, pageHeader, pageFooter, firstPageHeaderOrNull, lastPageFooter);
		}

		/// <summary>
		/// Same pattern as the other setters, for the last-page footer. The new instance starts
		/// with hash 0, so its hash code is worked out again.
		/// </summary>
		virtual public HeaderFooterModify setLastPageFooter(Boolean lastPageFooterOrNull)
		{
			return new HeaderFooterModify(generalHeader, generalFooter, pageHeader, pageFooter, firstPageHeader, lastPageFooterOrNull);
		}

		public override bool Equals(object obj)
		{
			if ((obj is HeaderFooterModify) && eq((HeaderFooterModify) obj))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns early on null and on the same reference. Otherwise all six flags must match in
		/// the order general header, general footer, page header, page footer, first-page header,
		/// last-page footer.
		/// </summary>
		virtual public bool eq(HeaderFooterModify obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqGeneralHeader(this, obj) && eqGeneralFooter(this, obj) && eqPageHeader(this, obj) && eqPageFooter(this, obj) && eqFirstPageHeader(this, obj) && eqLastPageFooter(this, obj))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null on both sides counts as equal and null on one side as unequal; otherwise
		/// Boolean.Equals decides, so two separate Boolean objects with the same value match. The
		/// five helpers below repeat this check for their own flag.
		/// </summary>
		private static bool eqGeneralHeader(HeaderFooterModify o1, HeaderFooterModify o2)
		{
			Boolean v1 = o1.tryGetGeneralHeader();
			Boolean v2 = o2.tryGetGeneralHeader();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.Equals(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqGeneralFooter(HeaderFooterModify o1, HeaderFooterModify o2)
		{
			Boolean v1 = o1.tryGetGeneralFooter();
			Boolean v2 = o2.tryGetGeneralFooter();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.Equals(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqPageHeader(HeaderFooterModify o1, HeaderFooterModify o2)
		{
			Boolean v1 = o1.tryGetPageHeader();
			Boolean v2 = o2.tryGetPageHeader();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.Equals(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqPageFooter(HeaderFooterModify o1, HeaderFooterModify o2)
		{
			Boolean v1 = o1.tryGetPageFooter();
			Boolean v2 = o2.tryGetPageFooter();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.Equals(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqFirstPageHeader(HeaderFooterModify o1, HeaderFooterModify o2)
		{
			Boolean v1 = o1.tryGetFirstPageHeader();
			Boolean v2 = o2.tryGetFirstPageHeader();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.Equals(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqLastPageFooter(HeaderFooterModify o1, HeaderFooterModify o2)
		{
			Boolean v1 = o1.tryGetLastPageFooter();
			Boolean v2 = o2.tryGetLastPageFooter();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.Equals(v2)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Produces {generalHeader=..., generalFooter=..., pageHeader=..., pageFooter=...,
		/// firstPageHeader=..., lastPageFooter=...}. Null flags are passed to StringBuffer.append
		/// like any other value.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buff = new StringBuffer();
			buff.append("{");
			buff.append("generalHeader=");
			buff.append(tryGetGeneralHeader());
			buff.append(", ");
			buff.append("generalFooter=");
			buff.append(tryGetGeneralFooter());
			buff.append(", ");
			buff.append("pageHeader=");
			buff.append(tryGetPageHeader());
			buff.append(", ");
			buff.append("pageFooter=");
			buff.append(tryGetPageFooter());
			buff.append(", ");
			buff.append("firstPageHeader=");
			buff.append(tryGetFirstPageHeader());
			buff.append(", ");
			buff.append("lastPageFooter=");
			buff.append(tryGetLastPageFooter());
			buff.append("}");
			return buff.ToString();
		}

		public override int GetHashCode()
		{
			// A null flag contributes only its constant, and a set flag contributes its
			// GetHashCode plus that constant. A null flag and a set flag whose GetHashCode is 0
			// therefore add the same term, and eq is what tells them apart.
			if (0 == hash)
			{
				int h = TYPE_HASH;
				// With generalHeader null, this step XORs -554817979 into h. With a flag whose
				// hash is x, it XORs x - 554817979 instead.
				h ^= (null != generalHeader) ? generalHeader.GetHashCode() - 554817979 : -554817979;
				h ^= (null != generalFooter) ? generalFooter.GetHashCode() - 602408621 : -602408621;
				h ^= (null != pageHeader) ? pageHeader.GetHashCode() - 1136596148 : -1136596148;
				h ^= (null != pageFooter) ? pageFooter.GetHashCode() - 1184186790 : -1184186790;
				h ^= (null != firstPageHeader) ? firstPageHeader.GetHashCode() + 721161596 : 721161596;
				h ^= (null != lastPageFooter) ? lastPageFooter.GetHashCode() - 556777072 : -556777072;
				// A mix of exactly 0 would look like an empty cache, so TYPE_HASH is stored in its
				// place.
				this.hash = (0 != h) ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
