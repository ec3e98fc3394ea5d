/*
 * Pairs a required RSGridHeader with an always flag. RSGridPageHeaderFooter uses it for both its
 * header and footer slots, and the flag's effect lies with whatever reads getAlways. Like its
 * neighbours it is immutable: create and the set* methods produce new instances. Equality checks
 * the flag before the header, and the hash and text forms include both fields.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridPageHeader : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1054122627;
		private int hash;
		private readonly bool always;
		private readonly RSGridHeader header;
		private RSGridPageHeader(bool always, RSGridHeader header)
		{
			hash = 0;
			this.always = always;
			this.header = header;
		}
		/// <summary>
		/// header must be non-null, while always may take either value.
		/// </summary>
		public static RSGridPageHeader create(bool always, RSGridHeader header)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(header != null);
			return new RSGridPageHeader(always, header);
		}
		public virtual bool getAlways()
		{
			return always;
		}
		public virtual RSGridHeader getHeader()
		{
			return header;
		}
		public virtual RSGridPageHeader setAlways(bool always)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSGridPageHeader(always, header);
		}
		public virtual RSGridPageHeader setHeader(RSGridHeader header)
		{
			schema.runtime.err.SchemaException.ensure(header != null);
			return new RSGridPageHeader(always, header);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridPageHeader) && eq((RSGridPageHeader)obj);
		}
		public virtual bool eq(RSGridPageHeader obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The bool comparison runs first, so the header's eq is skipped when the flags differ.
			return eqAlways(this, obj) && eqHeader(this, obj);
		}
		private static bool eqAlways(RSGridPageHeader o1, RSGridPageHeader o2)
		{
			bool value1 = o1.getAlways();
			bool value2 = o2.getAlways();
			return value1 == value2;
		}
		private static bool eqHeader(RSGridPageHeader o1, RSGridPageHeader o2)
		{
			RSGridHeader value1 = o1.getHeader();
			RSGridHeader value2 = o2.getHeader();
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
			// Writes lowercase true or false, where Append(bool) would give True or False.
			buf.Append("always="); buf.Append(getAlways() ? "true" : "false"); buf.Append(", ");
			buf.Append("header="); buf.Append(getHeader());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int hval = TYPE_HASH;
				// The two constants are bitwise complements of each other, so flipping the flag
				// flips every bit of this term.
				hval ^= (always ? 1555946335 : -1555946336);
				hval ^= (header.GetHashCode() + 1749232605);
				// Zero becomes TYPE_HASH so the cache's 0 marker stays reserved.
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
