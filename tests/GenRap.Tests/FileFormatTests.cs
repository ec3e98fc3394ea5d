using System;
using System.Drawing;
using System.IO;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;
using genrap.ui.host.dotnet.fileop;
using Xunit;
using FSPath = genrap.ui.compLib.types.FSPath;

namespace GenRap.Tests
{
	// The .grs file, written and read by the host's file handler through the schema XML runtime.
	public class FileFormatTests
	{
		// A report with a bound grid, an inserted table, a chart and an image, saved as the designer saves it,
		// opens again with all four as written (a table's border lists and the image's bytes included).
		[Fact]
		public void aReportWithGridTableChartAndImageReadsBack()
		{
			ReportEditingTests.Designer d = new ReportEditingTests.Designer();
			d.getLogicMM().processCaretMove(genrap.logic.intf.types.CaretMove.createMove(genrap.logic.intf.types.SimpleCaretMove.createDocEnd()));
			d.getLogicMM().createTable(2, 2);
			d.getLogicMM().createChart(genrap.ui.appLogic.mgrs.charts.ChartStylesHelper.getDefaultDesc(ReportEditingTests.DICT));
			byte[] png;
			using (Bitmap bmp = new Bitmap(3, 2))
			using (MemoryStream ms = new MemoryStream())
			{
				bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				png = ms.ToArray();
			}
			sbyte[] bytes = new sbyte[png.Length];
			Buffer.BlockCopy(png, 0, bytes, 0, png.Length);
			d.getLogicMM().insertImage(new genrap.ui.host.dotnet.images.ImageReaderImpl().tryCreateImage(schema.runtime.datatypes.SchemaBinary.create(bytes)));
			ReportSchema rpt = d.getReport();
			GenrapGrs grs = GenrapGrs.create(rpt, null, null, genrap.odl.intf.types.query.RSQueryArgs.EMPTY, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);

			FileOperationsHandlerImpl handler = new FileOperationsHandlerImpl(new genrap.ui.appLogic.intf.ErrorImpl(ReportEditingTests.DICT));
			string path = Path.Combine(Path.GetTempPath(), "genrap-test-" + Guid.NewGuid().ToString("N") + ".grs");
			try
			{
				Assert.True(handler.saveGrs(FSPath.create(path), grs, genrap.ui.compLib.types.Version.createCurrent()));
				ReportSchema back = handler.tryReadGrs(FSPath.create(path)).asGrs().getRpt();
				Assert.Equal(kinds(rpt), kinds(back));
				Assert.Contains("grid", kinds(back));
				Assert.Contains("table", kinds(back));
				Assert.Contains("chart", kinds(back));
				Assert.Contains("image", kinds(back));
				Assert.True(rpt.getContent().eq(back.getContent()));
			}
			finally
			{
				File.Delete(path);
			}
		}

		// The kinds of the report's top-level elements and of the paragraph elements in them.
		private static string kinds(ReportSchema rpt)
		{
			string s = "";
			RSContentElems elems = rpt.getContent().getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				RSContentElem e = elems.get(i);
				if (e.isGrid()) s += "grid ";
				else if (e.isTable()) s += "table ";
				else if (e.isChart()) s += "chart ";
				else if (e.isPar())
					for (int j = 0; j < e.asPar().getElems().size(); j++)
						s += e.asPar().getElems().get(j).getKind().isImage() ? "image " : "";
			}
			return s;
		}
	}
}
