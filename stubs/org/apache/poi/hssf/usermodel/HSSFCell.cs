// Apache POI HSSF facade (stand-in for the J# build of POI): HSSFCell, HSSFCellStyle and HSSFFont handing on to NuGet's NPOI.
using System;
using NPOI.SS.UserModel;

namespace org.apache.poi.hssf.usermodel
{
	public class HSSFCell
	{
		/// <summary>BIFF8 strings are always Unicode, so the encoding setting has nothing to change.</summary>
		public const short ENCODING_COMPRESSED_UNICODE = 0;
		public const short ENCODING_UTF_16 = 1;

		internal readonly ICell cell;

		internal HSSFCell(ICell cell)
		{
			this.cell = cell;
		}

		public virtual void setEncoding(short encoding)
		{
		}

		public virtual void setCellValue(string value)
		{
			cell.SetCellValue(value);
		}

		public virtual void setCellValue(double value)
		{
			cell.SetCellValue(value);
		}

		/// <summary>The instant of the Date in the local time zone, as POI stores it.</summary>
		public virtual void setCellValue(java.util.Date value)
		{
			cell.SetCellValue(DateTimeOffset.FromUnixTimeMilliseconds(value.getTime()).LocalDateTime);
		}

		/// <summary>The text of a string or blank cell ("" for blank); POI's rule, a numeric cell throws.</summary>
		public virtual string getStringCellValue()
		{
			return cell.StringCellValue;
		}

		public virtual void setCellStyle(HSSFCellStyle style)
		{
			cell.CellStyle = style.style;
		}

		public virtual HSSFCellStyle getCellStyle()
		{
			return new HSSFCellStyle(cell.CellStyle);
		}
	}

	/// <summary>A cell style of the workbook; the short codes are POI's, which NPOI's enums share.</summary>
	public class HSSFCellStyle
	{
		public const short ALIGN_GENERAL = 0;
		public const short ALIGN_LEFT = 1;
		public const short ALIGN_CENTER = 2;
		public const short ALIGN_RIGHT = 3;
		public const short ALIGN_FILL = 4;
		public const short ALIGN_JUSTIFY = 5;

		public const short BORDER_NONE = 0;
		public const short BORDER_THIN = 1;
		public const short BORDER_MEDIUM = 2;
		public const short BORDER_DASHED = 3;
		public const short BORDER_DOTTED = 4;
		public const short BORDER_THICK = 5;
		public const short BORDER_DOUBLE = 6;
		public const short BORDER_HAIR = 7;
		public const short BORDER_MEDIUM_DASHED = 8;
		public const short BORDER_DASH_DOT = 9;
		/// <summary>The old POI name of BORDER_DASH_DOT.</summary>
		public const short BORDER_DOT_DASH = 9;
		public const short BORDER_MEDIUM_DASH_DOT = 10;

		public const short NO_FILL = 0;
		public const short SOLID_FOREGROUND = 1;

		internal readonly ICellStyle style;

		internal HSSFCellStyle(ICellStyle style)
		{
			this.style = style;
		}

		public virtual short getAlignment() { return (short)style.Alignment; }
		public virtual void setAlignment(short align) { style.Alignment = (HorizontalAlignment)align; }

		public virtual bool getWrapText() { return style.WrapText; }
		public virtual void setWrapText(bool wrapped) { style.WrapText = wrapped; }

		public virtual short getDataFormat() { return style.DataFormat; }
		public virtual void setDataFormat(short fmt) { style.DataFormat = fmt; }

		public virtual short getFillPattern() { return (short)style.FillPattern; }
		public virtual void setFillPattern(short fp) { style.FillPattern = (FillPattern)fp; }

		public virtual short getFillForegroundColor() { return style.FillForegroundColor; }
		public virtual void setFillForegroundColor(short bg) { style.FillForegroundColor = bg; }

		public virtual short getBorderBottom() { return (short)style.BorderBottom; }
		public virtual void setBorderBottom(short border) { style.BorderBottom = (BorderStyle)border; }
		public virtual short getBorderTop() { return (short)style.BorderTop; }
		public virtual void setBorderTop(short border) { style.BorderTop = (BorderStyle)border; }
		public virtual short getBorderLeft() { return (short)style.BorderLeft; }
		public virtual void setBorderLeft(short border) { style.BorderLeft = (BorderStyle)border; }
		public virtual short getBorderRight() { return (short)style.BorderRight; }
		public virtual void setBorderRight(short border) { style.BorderRight = (BorderStyle)border; }

		public virtual short getBottomBorderColor() { return style.BottomBorderColor; }
		public virtual void setBottomBorderColor(short color) { style.BottomBorderColor = color; }
		public virtual short getTopBorderColor() { return style.TopBorderColor; }
		public virtual void setTopBorderColor(short color) { style.TopBorderColor = color; }
		public virtual short getLeftBorderColor() { return style.LeftBorderColor; }
		public virtual void setLeftBorderColor(short color) { style.LeftBorderColor = color; }
		public virtual short getRightBorderColor() { return style.RightBorderColor; }
		public virtual void setRightBorderColor(short color) { style.RightBorderColor = color; }

		public virtual short getFontIndex() { return (short)style.FontIndex; }
		public virtual void setFont(HSSFFont font) { style.SetFont(font.font); }
	}

	public class HSSFFont
	{
		public const short BOLDWEIGHT_NORMAL = 0x190;
		public const short BOLDWEIGHT_BOLD = 0x2bc;

		public const short SS_NONE = 0;
		public const short SS_SUPER = 1;
		public const short SS_SUB = 2;

		public const sbyte U_NONE = 0;
		public const sbyte U_SINGLE = 1;
		public const sbyte U_DOUBLE = 2;
		public const sbyte U_SINGLE_ACCOUNTING = 0x21;
		public const sbyte U_DOUBLE_ACCOUNTING = 0x22;

		internal readonly IFont font;

		internal HSSFFont(IFont font)
		{
			this.font = font;
		}

		/// <summary>700 and above is bold, as Excel reads the weight.</summary>
		public virtual void setBoldweight(short boldweight) { font.IsBold = boldweight >= BOLDWEIGHT_BOLD; }
		public virtual void setColor(short color) { font.Color = color; }
		/// <summary>In twentieths of a point.</summary>
		public virtual void setFontHeight(short height) { font.FontHeight = height; }
		public virtual void setFontName(string name) { font.FontName = name; }
		public virtual void setItalic(bool italic) { font.IsItalic = italic; }
		public virtual void setStrikeout(bool strikeout) { font.IsStrikeout = strikeout; }
		public virtual void setTypeOffset(short offset) { font.TypeOffset = (FontSuperScript)offset; }
		public virtual void setUnderline(sbyte underline) { font.Underline = (FontUnderlineType)underline; }
	}
}
