// Apache POI HSSF facade (stand-in for the J# build of POI): HSSFWorkbook, HSSFSheet, HSSFRow and HSSFDataFormat handing on to NuGet's NPOI.
using System;
using NPOI.SS.UserModel;

namespace org.apache.poi.hssf.usermodel
{
	/// <summary>An .xls workbook (BIFF8), written by NPOI.</summary>
	public class HSSFWorkbook
	{
		internal readonly NPOI.HSSF.UserModel.HSSFWorkbook wb;

		public HSSFWorkbook()
		{
			wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
		}

		public virtual HSSFSheet createSheet(string sheetname)
		{
			return new HSSFSheet(wb.CreateSheet(sheetname));
		}

		public virtual HSSFCellStyle createCellStyle()
		{
			return new HSSFCellStyle(wb.CreateCellStyle());
		}

		public virtual HSSFFont createFont()
		{
			return new HSSFFont(wb.CreateFont());
		}

		public virtual HSSFDataFormat createDataFormat()
		{
			return new HSSFDataFormat(wb.CreateDataFormat());
		}

		public virtual HSSFFont getFontAt(short idx)
		{
			return new HSSFFont(wb.GetFontAt(idx));
		}

		/// <summary>The font with exactly these attributes, or null when the workbook has none.</summary>
		public virtual HSSFFont findFont(short boldWeight, short color, short fontHeight, string name, bool italic, bool strikeout, short typeOffset, sbyte underline)
		{
			IFont f = wb.FindFont(boldWeight >= HSSFFont.BOLDWEIGHT_BOLD, color, fontHeight, name, italic, strikeout,
				(FontSuperScript)typeOffset, (FontUnderlineType)underline);
			return f == null ? null : new HSSFFont(f);
		}

		/// <summary>Writes the whole .xls file to the stream (which stays open); failures come as java.io.IOException.</summary>
		public virtual void write(java.io.OutputStream stream)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			try
			{
				wb.Write(ms, true);
			}
			catch (Exception e) when (!(e is java.lang.Throwable))
			{
				throw new java.io.IOException(e.Message);
			}
			byte[] data = ms.ToArray();
			stream.write(java.io.IOHelper.S(data), 0, data.Length);
			stream.flush();
		}
	}

	public class HSSFSheet
	{
		internal readonly ISheet sheet;

		internal HSSFSheet(ISheet sheet)
		{
			this.sheet = sheet;
		}

		public virtual HSSFRow createRow(int rownum)
		{
			return new HSSFRow(sheet.CreateRow(rownum));
		}

		/// <summary>Null when the row was never created.</summary>
		public virtual HSSFRow getRow(int rownum)
		{
			IRow r = sheet.GetRow(rownum);
			return r == null ? null : new HSSFRow(r);
		}

		public virtual void setDefaultColumnWidth(short width)
		{
			sheet.DefaultColumnWidth = width;
		}
	}

	public class HSSFRow
	{
		internal readonly IRow row;

		internal HSSFRow(IRow row)
		{
			this.row = row;
		}

		public virtual HSSFCell createCell(short column)
		{
			return new HSSFCell(row.CreateCell(column));
		}

		/// <summary>Null when the cell was never created.</summary>
		public virtual HSSFCell getCell(short cellnum)
		{
			ICell c = row.GetCell(cellnum);
			return c == null ? null : new HSSFCell(c);
		}
	}

	public class HSSFDataFormat
	{
		private readonly IDataFormat format;

		internal HSSFDataFormat(IDataFormat format)
		{
			this.format = format;
		}

		/// <summary>The index of a built-in format, or of a new one added to the workbook.</summary>
		public virtual short getFormat(string format)
		{
			return this.format.GetFormat(format);
		}
	}
}
