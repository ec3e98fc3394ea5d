/*
 * Holds two FileLocator values, named xml and xsd, as an immutable record. Both must be non-null,
 * which create and each setter check, and each setter returns a new record rather than changing
 * the current one. Equality delegates to FileLocator.eq for each field in turn, and the hash mixes
 * both locator hashes once and caches the result.
 */
using System;

namespace genrap.ufn.intf.types { 
  public class XMLFile : schema.runtime.datatypes.ImmObject {

		private XMLFile(genrap.ufn.intf.types.FileLocator xml, genrap.ufn.intf.types.FileLocator xsd)
		{
			@hash = 0;
			this.@xml = xml;
			this.@xsd = xsd;
		}

		public static XMLFile create(genrap.ufn.intf.types.FileLocator xml, genrap.ufn.intf.types.FileLocator xsd)
		{
			schema.runtime.err.SchemaException.ensure(xml != null);
			schema.runtime.err.SchemaException.ensure(xsd != null);
			return new XMLFile(xml, xsd);
		}

		public virtual genrap.ufn.intf.types.FileLocator getXml()
		{
			return xml;
		}

		public virtual genrap.ufn.intf.types.FileLocator getXsd()
		{
			return xsd;
		}

		public virtual  XMLFile setXml(genrap.ufn.intf.types.FileLocator xml)
		{
			schema.runtime.err.SchemaException.ensure(xml != null);
			return new XMLFile(xml, xsd);
		}

		public virtual  XMLFile setXsd(genrap.ufn.intf.types.FileLocator xsd)
		{
			schema.runtime.err.SchemaException.ensure(xsd != null);
			return new XMLFile(xml, xsd);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is XMLFile) && eq((XMLFile)obj);
		}

		public virtual bool eq(XMLFile obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object)obj)
				return true;
			// Both locators must match; the xsd comparison runs only if the xml ones are equal.
			return eqXml(this, obj) && eqXsd(this, obj);
		}

		private static bool eqXml(XMLFile o1, XMLFile o2)
		{
			genrap.ufn.intf.types.FileLocator v1 = o1.getXml();
			genrap.ufn.intf.types.FileLocator v2 = o2.getXml();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !v1.eq(v2)) return false;	}

			return true;
		}

		private static bool eqXsd(XMLFile o1, XMLFile o2)
		{
			genrap.ufn.intf.types.FileLocator v1 = o1.getXsd();
			genrap.ufn.intf.types.FileLocator v2 = o2.getXsd();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !v1.eq(v2)) return false;	}

			return true;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			// The locators are appended through their own ToString, so the shape of the text
			// depends on FileLocator.
			result.Append("xml=");  result.Append(getXml());  result.Append(", ");
			result.Append("xsd=");  result.Append(getXsd());
			result.Append("}");

			return result.ToString() ;
		}

		private const int TYPE_HASH = - 1227232749;

		private int hash;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				// The two hashes get distinct offsets, so records whose xml and xsd are swapped
				// generally hash differently.
				h ^= xml.GetHashCode() + 1227393223;     
				h ^= xsd.GetHashCode() + 1227393401;     

				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		private readonly genrap.ufn.intf.types.FileLocator @xml;
		private readonly genrap.ufn.intf.types.FileLocator @xsd;
	}
}
