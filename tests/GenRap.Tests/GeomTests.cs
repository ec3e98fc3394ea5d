using genrap.convertschema.rtf;
using genrap.geom.converter.rtfimport;
using genrap.reportschema.document;
using genrap.rtfimporter;
using genrap.rtfimporter.intf;
using Xunit;

namespace GenRap.Tests
{
	// 006 geom: converting to and from the report model.
	public class GeomTests
	{
		private class NoCharDecoder : ExtendedCharDecoder
		{
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		// A pasted RTF table becomes a report table: cells whose right edges differ between rows are laid
		// on one column grid, and a cell reaching over two grid columns spans them.
		[Fact]
		public void anRtfTableBecomesAReportTableOnOneColumnGrid()
		{
			string rtf = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}"
				+ "\\trowd\\cellx2000\\cellx4000\\cellx6000 A\\cell B\\cell C\\cell\\row"
				+ "\\trowd\\cellx2000\\cellx6000 D\\cell E\\cell\\row"
				+ "\\pard after\\par}";
			RtfDocument doc = RtfDocumentCreator.tryConvertFromString(rtf, null, new NoCharDecoder());
			Assert.NotNull(doc);
			ReportSchema rs = RtfImport.importRtfToRS(doc);
			RSContentElems elems = rs.getContent().getElems();
			RSTable table = null;
			for (int i = 0; i < elems.size() && table == null; i++)
				if (elems.get(i).isTable()) table = elems.get(i).asTable();
			Assert.NotNull(table);
			Assert.Equal(3, table.getCols().size());
			Assert.Equal(2, table.getRows().size());
			RSTableCells second = table.getRows().get(1).getCells();
			Assert.Equal(1, second.get(0).asTableCell().getColspan());
			Assert.Equal(2, second.get(1).asTableCell().getColspan());
			Assert.True(second.get(2).isCovered());
		}
	}
}
