using System;
using genrap.fileformat;
using genrap.fileformat.types.@base;
using genrap.fileformat.types.datatypes;
using genrap.fileformat.types.document;
using genrap.fileformat.types.query;
using genrap.fileformat.types.ufn;
using Xunit;

namespace GenRap.Tests
{
	// 013: the .grs file format's generated types, as the schema XML runtime writes and reads them.
	public class FileFormatTests
	{
		// A small report written as GenrapGrs XML reads back equal to what was written.
		[Fact]
		public void aReportWrittenAsGrsXmlReadsBackEqual()
		{
			RSContent empty = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY);
			Length cm2 = Length.create(2, "cm");
			ReportSchema rpt = ReportSchema.create(
				PageDim.create(Length.create(21, "cm"), Length.create(29.7, "cm"), RSPageOrient.createPortrait()),
				RSMargin.create(cm2, cm2, cm2, cm2),
				empty,
				RSReportHeaders.create(Length.create(0.5, "cm"), Length.create(0.5, "cm"), null, null, HeaderFooter.create(empty, empty)),
				RSEntityParams.EMPTY,
				IdentGenSeed.create("id", 7),
				Length.create(1.25, "cm"),
				RSQueryValueParams.EMPTY,
				null);
			GenrapGrs grs = GenrapGrs.create(rpt, TreeData.EMPTY, null, null, null, RSQueryArgs.EMPTY, null, DatabaseServerOption.createNone(), null, null);

			string xml = schema.schemaxml.SchemaXML.writeXML(grs.traverser(), GenrapGrs.SCHEMA, GenrapGrs.TYPE_NAME);
			GenrapGrs.Constr c = GenrapGrs.constructor();
			schema.schemaxml.SchemaXML.readXMLString(xml, GenrapGrs.SCHEMA, GenrapGrs.TYPE_NAME, c.asUntyped());
			GenrapGrs back = c.dispose();

			Assert.Equal(grs, back);
			Assert.Equal("id", back.getRpt().getSeed().getPrefix());
		}
	}
}
