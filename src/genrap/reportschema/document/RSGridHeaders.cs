/*
 * Groups a normal RSGridHeaderFooter with a page-level RSGridPageHeaderFooter, and both are
 * required. The object is immutable: setNormal and setPage return new instances. The inner objects
 * may hold null header and footer slots. The references stored here are never null, so equality
 * and hashing dereference them directly. The hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridHeaders : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -279331745;
		private int hash;
		private readonly RSGridHeaderFooter normal;
		private readonly RSGridPageHeaderFooter page;
		private RSGridHeaders(RSGridHeaderFooter normal, RSGridPageHeaderFooter page)
		{
			hash = 0;
			this.normal = normal;
			this.page = page;
		}
		/// <summary>
		/// Both arguments must be non-null. To leave a part empty, pass an inner object whose slots
		/// are null, since null itself is rejected here.
		/// </summary>
		public static RSGridHeaders create(RSGridHeaderFooter normal, RSGridPageHeaderFooter page)
		{
			schema.runtime.err.SchemaException.ensure(normal != null);
			schema.runtime.err.SchemaException.ensure(page != null);
			return new RSGridHeaders(normal, page);
		}
		public virtual RSGridHeaderFooter getNormal()
		{
			return normal;
		}
		public virtual RSGridPageHeaderFooter getPage()
		{
			return page;
		}
		public virtual RSGridHeaders setNormal(RSGridHeaderFooter normal)
		{
			schema.runtime.err.SchemaException.ensure(normal != null);
			return new RSGridHeaders(normal, page);
		}
		public virtual RSGridHeaders setPage(RSGridPageHeaderFooter page)
		{
			schema.runtime.err.SchemaException.ensure(page != null);
			return new RSGridHeaders(normal, page);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridHeaders) && eq((RSGridHeaders)obj);
		}
		public virtual bool eq(RSGridHeaders obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Compares normal first; page is only checked when normal matches.
			return eqNormal(this, obj) && eqPage(this, obj);
		}
		private static bool eqNormal(RSGridHeaders o1, RSGridHeaders o2)
		{
			RSGridHeaderFooter value1 = o1.getNormal();
			RSGridHeaderFooter value2 = o2.getNormal();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		private static bool eqPage(RSGridHeaders o1, RSGridHeaders o2)
		{
			RSGridPageHeaderFooter value1 = o1.getPage();
			RSGridPageHeaderFooter value2 = o2.getPage();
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
			// Nested values print through their own ToString, giving output such as
			// {normal={header=null, footer=null}, page={header=null, footer=null}}.
			buf.Append("normal="); buf.Append(getNormal()); buf.Append(", ");
			buf.Append("page="); buf.Append(getPage());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int hval = TYPE_HASH;
				// Dereferenced directly because create and both setters reject a null normal or
				// page.
				hval ^= (normal.GetHashCode() + 1930757687);
				hval ^= (page.GetHashCode() + -605765665);
				// Zero maps to TYPE_HASH, which keeps 0 free as the not-yet-computed marker.
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
