using System.IO;
using genrap.convertschema;
using genrap.ui.host.converter.xls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace GenRap.Tests
{
	// The .NET host's pieces (export to XLS, ...).
	public class HostTests
	{
		private static ConvertCell text(string s)
		{
			return ConvertCell.create(ConvertCellContent.mkPar(s, "General"), null);
		}

		// Export to XLS: a report's grid becomes sheet "GenRap", a cell per grid cell; numbers are stored
		// as numbers, other text as text.
		[Fact]
		public void aGridIsExportedAsASheetWithNumbersAsNumbers()
		{
			ConvertGridRowArray rows = ConvertGridRowArray.EMPTY
				.add(ConvertGridRow.create(new ConvertCellArray().add(text("Client")).add(text("Qty")), 1))
				.add(ConvertGridRow.create(new ConvertCellArray().add(text("Smith & Sons")).add(text("12.5")), 1));
			ConvertCell grid = ConvertCell.create(ConvertCellContent.mkGrid(rows, ColSchema.EMPTY.add(1).add(1)), null);
			string file = Path.GetTempFileName();
			try
			{
				Assert.True(new XlsSheetRenderer().renderSheet(grid, file).isOK());
				using (FileStream fs = File.OpenRead(file))
				{
					ISheet sheet = new HSSFWorkbook(fs).GetSheet("GenRap");
					Assert.Equal("Qty", sheet.GetRow(0).GetCell(1).StringCellValue);
					Assert.Equal("Smith & Sons", sheet.GetRow(1).GetCell(0).StringCellValue);
					Assert.Equal(CellType.Numeric, sheet.GetRow(1).GetCell(1).CellType);
					Assert.Equal(12.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		// Help > Contents where no help folder is installed: the help is reported unreachable (the user is
		// told the help file is missing), the folder is not listed.
		[Fact]
		public void helpWithoutAHelpFolderIsReportedUnreachable()
		{
			genrap.ui.host.dotnet.help.HelpImpl help = new genrap.ui.host.dotnet.help.HelpImpl();
			help.setLangM(new ocean.models.SimpleModel(genrap.lang.Lang.create(0, "en", "English", "English")).getModel());
			Assert.False(help.helpResourceReachable());
		}

		private class Handler : genrap.ui.host.dotnet.api.DesignerHandler
		{
			public void saveGrs(byte[] grs) { }
			public byte[] tryReloadGrs() { return null; }
			public void close() { }
		}

		// A host embeds the designer in its own frame (api GenrapAPI.runDesignerInFrame) and names no
		// language: the designer opens over the host's XML data source.
		[Fact]
		public void aHostOpensTheDesignerInItsFrameWithoutALanguage()
		{
			string dir = System.AppDomain.CurrentDomain.BaseDirectory;
			const string key = @"SOFTWARE\DalneRix\OCEAN GenRap\4.0";
			using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
				k.SetValue("InstallDir", dir);
			try
			{
				genrap.ui.host.dotnet.api.DesignerComp comp = genrap.ui.host.dotnet.api.GenrapAPI.runDesignerInFrame(null, null, new Handler(),
					genrap.ui.host.dotnet.api.DBConnection.createXMLDataSource(Path.Combine(dir, "data", "ds-en.xml"), Path.Combine(dir, "data", "ds.xsd")),
					new genrap.ui.host.dotnet.api.Parameters(), null);
				comp.dispose();
			}
			finally
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}
		}
	}
}
