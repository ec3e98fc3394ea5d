/*
 * Pairs an optional page header with an optional page footer, both RSGridPageHeader, in an
 * immutable value. create and the setters take null for either slot, so callers read them through
 * tryGetHeader and tryGetFooter. Equality counts two nulls as equal and one null as a mismatch.
 * The hash gives a missing part a fixed term instead of skipping it.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridPageHeaderFooter : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 283579902;
		private int hash;
		private readonly RSGridPageHeader header;
		private readonly RSGridPageHeader footer;
		private RSGridPageHeaderFooter(RSGridPageHeader header, RSGridPageHeader footer)
		{
			hash = 0;
			this.header = header;
			this.footer = footer;
		}
		/// <summary>
		/// No checks run here, so either argument may be null.
		/// </summary>
		public static RSGridPageHeaderFooter create(RSGridPageHeader headerOrNull, RSGridPageHeader footerOrNull)
		{
			return new RSGridPageHeaderFooter(headerOrNull, footerOrNull);
		}
		public virtual RSGridPageHeader tryGetHeader()
		{
			return header;
		}
		public virtual RSGridPageHeader tryGetFooter()
		{
			return footer;
		}
		/// <summary>
		/// Keeps the current footer and replaces only the header, including with null.
		/// </summary>
		public virtual RSGridPageHeaderFooter setHeader(RSGridPageHeader headerOrNull)
		{
			return new RSGridPageHeaderFooter(headerOrNull, footer);
		}
		public virtual RSGridPageHeaderFooter setFooter(RSGridPageHeader footerOrNull)
		{
			return new RSGridPageHeaderFooter(header, footerOrNull);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridPageHeaderFooter) && eq((RSGridPageHeaderFooter)obj);
		}
		public virtual bool eq(RSGridPageHeaderFooter obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The footer is compared only once the headers match.
			return eqHeader(this, obj) && eqFooter(this, obj);
		}
		private static bool eqHeader(RSGridPageHeaderFooter o1, RSGridPageHeaderFooter o2)
		{
			RSGridPageHeader value1 = o1.tryGetHeader();
			RSGridPageHeader value2 = o2.tryGetHeader();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		private static bool eqFooter(RSGridPageHeaderFooter o1, RSGridPageHeaderFooter o2)
		{
			RSGridPageHeader value1 = o1.tryGetFooter();
			RSGridPageHeader value2 = o2.tryGetFooter();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		public override System.String ToString()
		{
			var buf = new System.Text.StringBuilder();
			buf.Append("{");
			// The object cast with ?? prints the word null for a missing part, where Append alone
			// would print nothing.
			buf.Append("header="); buf.Append((object)tryGetHeader() ?? "null"); buf.Append(", ");
			buf.Append("footer="); buf.Append((object)tryGetFooter() ?? "null");
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int hval = TYPE_HASH;
				// RSGridPageHeader.GetHashCode never returns 0, so a present header's term always
				// differs from the bare constant used for null.
				hval ^= (header != null ? header.GetHashCode() + 1749232605 : 1749232605);
				hval ^= (footer != null ? footer.GetHashCode() + 1701641963 : 1701641963);
				// Zero is swapped for TYPE_HASH to keep 0 as the not-computed marker.
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
