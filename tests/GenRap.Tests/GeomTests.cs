using genrap.convertschema;
using genrap.convertschema.rtf;
using genrap.geom.clipboard;
using genrap.geom.common;
using genrap.geom.fontms;
using genrap.geom.converter.rtfimport;
using genrap.reportschema.document;
using genrap.rtfimporter;
using genrap.rtfimporter.intf;
using Xunit;

namespace GenRap.Tests
{
	// geom: converting to and from the report model.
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

		// A shaded RTF cell (\\clshdng in hundredths of a percent) takes that share of its pattern colour over its
		// background: 25% black over white is a light grey.
		[Fact]
		public void anRtfCellsShadingBlendsItsColoursByItsPercentage()
		{
			string rtf = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}{\\colortbl;\\red255\\green255\\blue255;\\red0\\green0\\blue0;}"
				+ "\\trowd\\clcfpat2\\clcbpat1\\clshdng2500\\cellx2000 A\\cell\\row\\pard after\\par}";
			RSContentElems elems = RtfImport.importRtfToRS(RtfDocumentCreator.tryConvertFromString(rtf, null, new NoCharDecoder())).getContent().getElems();
			RSTable table = null;
			for (int i = 0; i < elems.size() && table == null; i++)
				if (elems.get(i).isTable()) table = elems.get(i).asTable();
			Assert.Equal("#bfbfbf", table.getRows().get(0).getCells().get(0).asTableCell().getCell().getBackgroundStyle().asSolidFill().asColor());
		}

		private class FixedFontMS : FontMS, FontMS.FontM
		{
			public FontMS.FontM getFontMetrics(string font, bool bold, bool italic) { return this; }
			public int getScale() { return 1000; }
			public int getAscent() { return 800; }
			public int getDescent() { return 200; }
			public int getWidth(char ch) { return 500; }
			public bool canDisplay(char ch) { return true; }
			public string getFontName() { return "Arial"; }
		}

		private static Node tag(string name, params Node[] children)
		{
			NodeArray a = NodeArray.EMPTY;
			foreach (Node c in children) a = a.add(c);
			return Node.mkTag(name, Attrs.EMPTY, StyleDeclaration.EMPTY, a);
		}

		// A pasted HTML table becomes a report table: a row with fewer cells is padded to the widest
		// row, and the text before it stays a paragraph of its own.
		[Fact]
		public void aPastedHtmlTableBecomesAReportTable()
		{
			NodeArray nodes = NodeArray.EMPTY.add(tag("BODY",
				tag("P", Node.createText("Sales")),
				tag("TABLE", tag("TBODY",
					tag("TR", tag("TD", Node.createText("A")), tag("TD", Node.createText("B")), tag("TD", Node.createText("C"))),
					tag("TR", tag("TD", Node.createText("D")))))));
			ReportSchema rs = ClipboardConverter.tryImportHtml(HtmlData.create(nodes, Resources.EMPTY), new TextMetrics(new FixedFontMS()));
			Assert.NotNull(rs);
			RSContentElems elems = rs.getContent().getElems();
			Assert.True(elems.get(0).isPar());
			Assert.Equal("Sales", elems.get(0).asPar().getElems().get(0).getKind().asText());
			RSTable table = null;
			for (int i = 0; i < elems.size() && table == null; i++)
				if (elems.get(i).isTable()) table = elems.get(i).asTable();
			Assert.NotNull(table);
			Assert.Equal(3, table.getCols().size());
			Assert.Equal(2, table.getRows().size());
			Assert.Equal(3, table.getRows().get(1).getCells().size());
		}

		// The odd (L) or even (G) parity of each left-half digit of an EAN-13 barcode, read from its bars:
		// an L pattern has an odd count of dark modules, a G pattern an even one.
		private static string ean13Parity(string text)
		{
			RSBarcode barcode = RSBarcode.create(Expr.create("e", ExprKind.createError("")), RSBarcodeType.createEan13(),
				genrap.reportschema.@base.LengthHelper.createMm(40), genrap.reportschema.@base.LengthHelper.createMm(30), genrap.reportschema.@base.Color.createColor("#000000"));
			genrap.geom.geom_doc.BarcodeCodes codes = genrap.geom.barcode.BarcodeProcessor.createBarcodeRgn(0, 0, 1600, 1200, 0, barcode,
				genrap.geom.data.types.DataString.create(text, genrap.geom.data.types.DataStringKind.createNormal()), false,
				new TextMetrics(new FixedFontMS()), genrap.reportschema.@base.Color.createColor("#FFFFFF")).getBarcodeCodeBlock().getBarcodeCodes();
			string parity = "";
			// Code 0 is the start guard; codes 1 to 6 are the left half's digits.
			for (int i = 1; i <= 6; i++)
			{
				int dark = 0;
				for (int j = 0; j < codes.get(i).getBarcodeLines().size(); j++)
					if (codes.get(i).getBarcodeLines().get(j).getIsColor()) dark++;
				parity += dark % 2 == 1 ? "L" : "G";
			}
			return parity;
		}

		// The first digit of an EAN-13 number is drawn by the parities of the left half, by the standard
		// table, so a scanner reads 5901234123457 (and each other first digit) back.
		[Fact]
		public void anEan13BarcodesLeftHalfEncodesItsFirstDigit()
		{
			Assert.Equal("LGGLLG", ean13Parity("5901234123457"));
			string[] table = { "LLLLLL", "LLGLGG", "LLGGLG", "LLGGGL", "LGLLGG", "LGGLLG", "LGGGLG", "LGLGLG", "LGLGGL", "LGGLGL" };
			for (int d = 0; d < 10; d++)
				Assert.Equal(table[d], ean13Parity(d + "901234123457"));
		}

		// A date field with a date format shows its date in the format's calendar: 20 March 2024 is the
		// first day of the Persian year 1403.
		[Fact]
		public void aDateFormatShowsTheDateInItsCalendar()
		{
			genrap.geom.exprformatter.types.DataString ds = genrap.geom.exprformatter.types.DataString.create(
				"2024-03-20 10:30:00", genrap.geom.exprformatter.types.DataStringKind.createNormal());
			ExprFormatKind persian = ExprFormatKind.mkDatetime("dd.mm.rrrr HH:MM", CalendarKind.createPersian(), NumberFormat.createEuropean());
			Assert.Equal("01.01.1403 10:30", genrap.geom.exprformatter.ExprFormatter.create(false).format(ds, persian));
		}

		// A formula's remainder of decimals is exact: 0.3 mod 0.1 is 0, and a value with more digits than
		// a double holds keeps them.
		[Fact]
		public void aDecimalRemainderIsExact()
		{
			Assert.Equal("0", genrap.odl_common.ArithmeticComputer.computeMod("0.3", "0.1", genrap.odl.intf.types.datatypes.DataType.createDecimal()).asString());
			Assert.Equal("7.89", genrap.odl_common.ArithmeticComputer.computeMod("12345678901234567.89", "10", genrap.odl.intf.types.datatypes.DataType.createDecimal()).asString());
		}
	}
}
