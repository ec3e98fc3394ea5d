/*
 * Tests saving a report in the 2006 file version and reading it back through the host's file
 * handler. Each test imports a short RTF string into a report schema and wraps it in a GenrapGrs
 * with empty query arguments and no database server. It saves the report to a uniquely named temp
 * .grs file, reads it with tryReadGrs and checks the content it gets back. The chart tests rewrite
 * the saved XML between the save and the read, splicing in a chart element, so the reader parses
 * markup that the writer did not produce. Each test deletes the temp file right after the read,
 * before checking the content.
 */
using Xunit;

namespace GenRap.Tests
{
	// The older file format (fileformatold), written and read through the host's file handler.
	public class FileFormatOldTests
	{
		/// <summary>
		/// Passed to the RTF converter to decode extended characters; the RTF strings here use no
		/// escaped characters.
		/// </summary>
		private class NoCharDecoder : genrap.rtfimporter.intf.ExtendedCharDecoder
		{
			/// <summary>
			/// Returns '?' for every character code and charset index.
			/// </summary>
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		// A report saved in the 2006 format (File > Export genrap grs version 2006) leaves out the fields that
		// hold their default values, and opening that file gives the report back with its text and bold font,
		// and its table, whose background the 2006 format has no field for.
		[Fact]
		public void aReportSavedIn2006FormatLeavesOutDefaultsAndOpensAgain()
		{
			// The RTF gives a bold "Bold words" paragraph, then a one-row table with cells ending
			// at 2000 and 4000 twips, then an empty paragraph. This puts the paragraph at element
			// 0 and the table at element 1.
			genrap.reportschema.document.ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0\\b Bold words\\par\\trowd\\cellx2000\\cellx4000 A\\cell B\\cell\\row\\pard\\par}", null, new NoCharDecoder()));
			// Only the schema, the empty query arguments and the no-server option are supplied;
			// the other arguments are null.
			genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(rs, null, null,
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
			// Errors are reported through a dictionary built from empty labels, so the handler
			// needs no localized text.
			genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl handler = new genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl(
				new genrap.ui.appLogic.intf.ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			// The GUID in the file name keeps tests running at the same time from writing to the
			// same file.
			genrap.ui.compLib.types.FSPath path = genrap.ui.compLib.types.FSPath.create(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-2006-" + System.Guid.NewGuid().ToString("N") + ".grs"));

			// saveGrs reports success as a bool; the version argument selects the 2006 writer.
			Assert.True(handler.saveGrs(path, grs, genrap.ui.compLib.types.Version.createVersion2006()));
			// The raw XML is read to see which fields the writer actually emitted.
			string xml = System.IO.File.ReadAllText(path.getPath());
			// Bold differs from the default, so it appears as an attribute.
			Assert.Contains("bold=\"true\"", xml);
			// Strike and alignment keep their default values, so no element is written for them.
			Assert.DoesNotContain("<strike>", xml);
			Assert.DoesNotContain("<align>", xml);

			// The file must still exist for this read, so the delete comes after it.
			genrap.reportschema.GenrapGrsOrError back = handler.tryReadGrs(path);
			System.IO.File.Delete(path.getPath());
			// Checked before asGrs so that a read error fails here rather than inside the cast.
			Assert.True(back.isGrs());
			genrap.reportschema.document.RSParElem elem = back.asGrs().getRpt().getContent().getElems().get(0).asPar().getElems().get(0);
			Assert.Equal("Bold words", elem.getKind().asText());
			Assert.True(elem.getFont().getBold());
			// The absent strike element reads back as none.
			Assert.True(elem.getFont().getStrike().isNone());
			genrap.reportschema.document.RSTable table = back.asGrs().getRpt().getContent().getElems().get(1).asTable();
			Assert.Equal(2, table.getCols().size());
			// The 2006 XML has no table background field, so the reader fills in a transparent
			// solid fill.
			Assert.True(table.getBackgroundStyle().asSolidFill().isTransparent());
		}

		// A table whose cell borders are dot-dash keeps them dot-dash when saved in the 2006 format and opened again.
		[Fact]
		public void aDotDashBorderSavedIn2006FormatStaysDotDash()
		{
			genrap.reportschema.document.ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0 Text\\par\\trowd\\clbrdrt\\brdrdashd\\brdrw10\\clbrdrb\\brdrdashd\\brdrw10\\cellx2000 A\\cell\\row\\pard\\par}", null, new NoCharDecoder()));
			genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(rs, null, null,
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
			genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl handler = new genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl(
				new genrap.ui.appLogic.intf.ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			genrap.ui.compLib.types.FSPath path = genrap.ui.compLib.types.FSPath.create(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-2006-" + System.Guid.NewGuid().ToString("N") + ".grs"));
			// Checked before saving, so the final assertion proves the border survived the round
			// trip and was not supplied by a default. The \clbrdrt and \brdrdashd words give the
			// first horizontal border line a dot-dash style in its first cell.
			Assert.True(rs.getContent().getElems().get(1).asTable().getHorizBorders().get(0).get(0).getLineStyle().isDotdash());

			Assert.True(handler.saveGrs(path, grs, genrap.ui.compLib.types.Version.createVersion2006()));
			genrap.reportschema.GenrapGrsOrError back = handler.tryReadGrs(path);
			System.IO.File.Delete(path.getPath());
			genrap.reportschema.document.RSTable table = back.asGrs().getRpt().getContent().getElems().get(1).asTable();
			// The same border line and cell as checked before the save.
			Assert.True(table.getHorizBorders().get(0).get(0).getLineStyle().isDotdash());
		}

		// A 2006 report can hold a chart of the older kind (<chart>, as the 2006 writer's RSChart has it: no y label
		// format); opening it gives the chart back with its title and series.
		[Fact]
		public void an2006ReportWithAnOlderChartOpens()
		{
			// A single paragraph, so the chart spliced in below becomes content element 1.
			genrap.reportschema.document.ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0 Sales\\par}", null, new NoCharDecoder()));
			genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(rs, null, null,
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
			genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl handler = new genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl(
				new genrap.ui.appLogic.intf.ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			genrap.ui.compLib.types.FSPath path = genrap.ui.compLib.types.FSPath.create(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-2006-" + System.Guid.NewGuid().ToString("N") + ".grs"));
			Assert.True(handler.saveGrs(path, grs, genrap.ui.compLib.types.Version.createVersion2006()));
			// constVal is the string constant "x"; expr wraps it in an expression with id "c"
			// inside a global expression. Both strings feed the series value and the x labels.
			string constVal = "<constVal value=\"x\"><type><string/></type></constVal>", expr = "<expr><exprWithId id=\"c\"><expr><global><expr text=\"\"><expr>" + constVal + "</expr></expr></global></expr></exprWithId></expr>";
			// String.Replace rewrites every closing content tag, which places the chart after the
			// saved paragraph. This chart spells out every optional field: title style,
			// background, legend, axes, lengths in cm, auto value range and indent.
			System.IO.File.WriteAllText(path.getPath(), System.IO.File.ReadAllText(path.getPath()).Replace("</content>",
				"<RSContentElem><chart title=\"Old chart\" width=\"400\" height=\"300\"><type><bar/></type><baseRef ident=\"chart\"><query><expr><iter><forEntity>"
				+ "<domain><all entityName=\"Customer\"/></domain><filter text=\"\"><expr>" + constVal + "</expr></filter></forEntity></iter></expr></query></baseRef>"
				+ "<RSChartSerie name=\"Orders\">" + expr + "<color><default/></color></RSChartSerie><xLabels labelsColor=\"#000000\">" + expr + "</xLabels>"
				+ "<extendedTitle visible=\"true\" titleColor=\"#000000\"/><background><color>#FFFFFF</color></background><legend visible=\"true\"><pos><right/></pos></legend>"
				+ "<axes visible=\"true\" axesColor=\"#000000\"><xLabel><default/></xLabel><yLabel><default/></yLabel></axes><widthLength value=\"16.0\" unit=\"cm\"/>"
				+ "<heightLength value=\"10.0\" unit=\"cm\"/><valueRange><auto/></valueRange><indentLength value=\"0.0\" unit=\"cm\"/></chart></RSContentElem></content>"));

			// The spliced chart has no y label format, as the older chart markup has none.
			genrap.reportschema.GenrapGrsOrError back = handler.tryReadGrs(path);
			System.IO.File.Delete(path.getPath());
			genrap.reportschema.document.RSChart chart = back.asGrs().getRpt().getContent().getElems().get(1).asChart();
			// The title text comes from the chart's title attribute.
			Assert.Equal("Old chart", chart.getTitle().getTitle().getText());
			// One RSChartSerie element gives one series.
			Assert.Equal(1, chart.getSeries().size());
		}

		// An older chart may leave out the fields that have defaults (title style, background, legend, axes, lengths,
		// value range, indent); it opens with its pixel size, a visible legend on the right and an automatic range.
		[Fact]
		public void an2006ReportWithAnOlderChartLeavingOutDefaultsOpens()
		{
			genrap.reportschema.document.ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0 Sales\\par}", null, new NoCharDecoder()));
			genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(rs, null, null,
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
			genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl handler = new genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl(
				new genrap.ui.appLogic.intf.ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			genrap.ui.compLib.types.FSPath path = genrap.ui.compLib.types.FSPath.create(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-2006-" + System.Guid.NewGuid().ToString("N") + ".grs"));
			Assert.True(handler.saveGrs(path, grs, genrap.ui.compLib.types.Version.createVersion2006()));
			// Same constant and expression as in the full-chart test.
			string constVal = "<constVal value=\"x\"><type><string/></type></constVal>", expr = "<expr><exprWithId id=\"c\"><expr><global><expr text=\"\"><expr>" + constVal + "</expr></expr></global></expr></exprWithId></expr>";
			// The same chart as in the test above, ending right after xLabels, so every element
			// from extendedTitle through indentLength is absent.
			System.IO.File.WriteAllText(path.getPath(), System.IO.File.ReadAllText(path.getPath()).Replace("</content>",
				"<RSContentElem><chart title=\"Old chart\" width=\"400\" height=\"300\"><type><bar/></type><baseRef ident=\"chart\"><query><expr><iter><forEntity>"
				+ "<domain><all entityName=\"Customer\"/></domain><filter text=\"\"><expr>" + constVal + "</expr></filter></forEntity></iter></expr></query></baseRef>"
				+ "<RSChartSerie name=\"Orders\">" + expr + "<color><default/></color></RSChartSerie><xLabels labelsColor=\"#000000\">" + expr + "</xLabels></chart></RSContentElem></content>"));

			genrap.reportschema.GenrapGrsOrError back = handler.tryReadGrs(path);
			System.IO.File.Delete(path.getPath());
			// A failed parse of the reduced chart would show here as an error result.
			Assert.True(back.isGrs());
			genrap.reportschema.document.RSChart chart = back.asGrs().getRpt().getContent().getElems().get(1).asChart();
			Assert.Equal("Old chart", chart.getTitle().getTitle().getText());
			// With no widthLength element, the width attribute of 400 is read as pixels; eq
			// compares the two lengths.
			Assert.True(genrap.reportschema.@base.LengthHelper.createPx(400).eq(chart.getWidth()));
			// With no legend element, the reader supplies a visible legend placed on the right.
			Assert.True(chart.getLegend().getVisible() && chart.getLegend().getPos().isRight());
			// With no valueRange element, the maximum falls back to automatic.
			Assert.True(chart.getValueRange().getMax().isAuto());
		}
	}
}
