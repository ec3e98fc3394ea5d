using System;
using System.Globalization;
using System.Text;
using ZennoRio;
using Xunit;

namespace GenRap.Tests
{
	// ZennoRio's report dialog offers the built-in templates its data resource carries (one set per list and card,
	// plus the initial one a new report starts from); the engine reads each as a .grs report.
	public class ZennoRioTests
	{
		[Fact]
		public void theBuiltInInvoiceTemplatesReadAsReports()
		{
			CultureInfo en = new CultureInfo("en");
			byte[][] list = ContextHelper.getInvoiceListBuiltInGrs(en);
			Assert.Equal(ContextHelper.getInvoiceListBuiltInGrsNames(en).Length, list.Length);
			foreach (byte[] grs in new byte[][] { list[0], ContextHelper.getInvoiceEditBuiltInGrs(en)[0], ContextHelper.getInvoiceListInitGrs(en) })
			{
				genrap.fileformat.GenrapGrs.Constr c = genrap.fileformat.GenrapGrs.constructor();
				schema.schemaxml.SchemaXML.readXMLString(Encoding.UTF8.GetString(grs), genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs", c.asUntyped(), genrap.reportschema.@base.LengthConverter.CONVERTER_COL);
				Assert.True(genrap.fileformat.mapper.MapperFromFF.map(c.dispose()).isGrs());
			}
		}
	}
}
