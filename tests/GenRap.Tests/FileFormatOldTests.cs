using Xunit;

namespace GenRap.Tests
{
	// 013: the generated types of the older file format (fileformatold), read and written through the schema XML runtime.
	public class FileFormatOldTests
	{
		private class NoCharDecoder : genrap.rtfimporter.intf.ExtendedCharDecoder
		{
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		// A report saved in the 2006 format (File > Export genrap grs version 2006) leaves out the fields that
		// hold their default values, and opening that file gives the report back with its text and bold font.
		[Fact]
		public void aReportSavedIn2006FormatLeavesOutDefaultsAndOpensAgain()
		{
			genrap.reportschema.document.ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0\\b Bold words\\par}", null, new NoCharDecoder()));
			genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(rs, null, null,
				genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
			genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl handler = new genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl(
				new genrap.ui.appLogic.intf.ErrorImpl(new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()))));
			genrap.ui.compLib.types.FSPath path = genrap.ui.compLib.types.FSPath.create(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-2006-" + System.Guid.NewGuid().ToString("N") + ".grs"));

			Assert.True(handler.saveGrs(path, grs, genrap.ui.compLib.types.Version.createVersion2006()));
			string xml = System.IO.File.ReadAllText(path.getPath());
			Assert.Contains("bold=\"true\"", xml);
			Assert.DoesNotContain("<strike>", xml);
			Assert.DoesNotContain("<align>", xml);

			genrap.reportschema.GenrapGrsOrError back = handler.tryReadGrs(path);
			System.IO.File.Delete(path.getPath());
			Assert.True(back.isGrs());
			genrap.reportschema.document.RSParElem elem = back.asGrs().getRpt().getContent().getElems().get(0).asPar().getElems().get(0);
			Assert.Equal("Bold words", elem.getKind().asText());
			Assert.True(elem.getFont().getBold());
			Assert.True(elem.getFont().getStrike().isNone());
		}
	}
}
