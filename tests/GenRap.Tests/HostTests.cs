using System.IO;
using genrap.convertschema;
using genrap.ui.host.converter.xls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace GenRap.Tests
{
	// 009: the .NET host's pieces (export to XLS, ...).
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
	}
}
