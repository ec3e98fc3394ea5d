/*
 * Pairs an optional grid header with an optional grid footer, both RSGridHeader, in an immutable
 * value. Unlike most of its neighbours, create and the setters accept null for either slot.
 * Readers therefore use tryGetHeader and tryGetFooter and must handle null. Equality and hashing
 * treat null as a real value: two nulls match, and a missing part still adds a fixed term to the
 * hash.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridHeaderFooter : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -352421553;
		private int hash;
		private readonly RSGridHeader header;
		private readonly RSGridHeader footer;
		private RSGridHeaderFooter(RSGridHeader header, RSGridHeader footer)
		{
			hash = 0;
			this.header = header;
			this.footer = footer;
		}
		/// <summary>
		/// No checks run here, so either or both arguments may be null, giving an empty pair.
		/// </summary>
		public static RSGridHeaderFooter create(RSGridHeader headerOrNull, RSGridHeader footerOrNull)
		{
			return new RSGridHeaderFooter(headerOrNull, footerOrNull);
		}
		public virtual RSGridHeader tryGetHeader()
		{
			return header;
		}
		public virtual RSGridHeader tryGetFooter()
		{
			return footer;
		}
		public virtual RSGridHeaderFooter setHeader(RSGridHeader headerOrNull)
		{
			return new RSGridHeaderFooter(headerOrNull, footer);
		}
		public virtual RSGridHeaderFooter setFooter(RSGridHeader footerOrNull)
		{
			return new RSGridHeaderFooter(header, footerOrNull);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridHeaderFooter) && eq((RSGridHeaderFooter)obj);
		}
		public virtual bool eq(RSGridHeaderFooter obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqHeader(this, obj) && eqFooter(this, obj);
		}
		private static bool eqHeader(RSGridHeaderFooter o1, RSGridHeaderFooter o2)
		{
			RSGridHeader value1 = o1.tryGetHeader();
			RSGridHeader value2 = o2.tryGetHeader();
			// Null on both sides counts as equal; null on only one side is a mismatch.
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		private static bool eqFooter(RSGridHeaderFooter o1, RSGridHeaderFooter o2)
		{
			RSGridHeader value1 = o1.tryGetFooter();
			RSGridHeader value2 = o2.tryGetFooter();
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
			// The cast to object lets ?? substitute the text "null", because
			// StringBuilder.Append(object) writes nothing for a null argument.
			buf.Append("header="); buf.Append((object)tryGetHeader() ?? "null"); buf.Append(", ");
			buf.Append("footer="); buf.Append((object)tryGetFooter() ?? "null");
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int hval = TYPE_HASH;
				// RSGridHeader.GetHashCode never returns 0, so a present header always gives a
				// term different from the bare constant that stands for a null header.
				hval ^= (header != null ? header.GetHashCode() + 1749232605 : 1749232605);
				hval ^= (footer != null ? footer.GetHashCode() + 1701641963 : 1701641963);
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
