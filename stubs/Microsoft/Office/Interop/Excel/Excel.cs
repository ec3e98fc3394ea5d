// Stand-in for Microsoft.Office.Interop.Excel (Excel automation can't be had here): the types and members the "open in Excel" path names; starting Excel fails with a plain message.
using System;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// The Excel automation server. Callers ask the registry for "Excel.Application" before they
	/// make one; this stand-in has no Excel behind it, so making one throws.
	/// </summary>
	public class Application
	{
		public Application()
		{
			throw new System.Runtime.InteropServices.COMException("Microsoft Excel is not available.");
		}

		public virtual bool Visible { get; set; }

		public virtual Workbooks Workbooks { get { return null; } }
	}

	public interface Workbooks
	{
		Workbook Add(object Template);
	}

	public interface Workbook
	{
		object ActiveSheet { get; }
	}

	public interface Worksheet
	{
		string Name { get; set; }

		Range Cells { get; }

		Range get_Range(object Cell1, object Cell2);
	}

	public interface Range
	{
		object this[object RowIndex, object ColumnIndex] { get; set; }

		Borders Borders { get; }

		Font Font { get; }

		Interior Interior { get; }

		object HorizontalAlignment { get; set; }

		object Text { get; }
	}

	public interface Borders
	{
		Border this[XlBordersIndex Index] { get; }
	}

	public interface Border
	{
		object Weight { get; set; }

		object LineStyle { get; set; }

		object Color { get; set; }
	}

	public interface Font
	{
		object Bold { get; set; }

		object Color { get; set; }

		object Size { get; set; }

		object Name { get; set; }

		object Italic { get; set; }

		object Strikethrough { get; set; }

		object Subscript { get; set; }

		object Superscript { get; set; }

		object Underline { get; set; }
	}

	public interface Interior
	{
		object Color { get; set; }
	}

	public enum XlBordersIndex
	{
		xlEdgeLeft = 7,
		xlEdgeTop = 8,
		xlEdgeBottom = 9,
		xlEdgeRight = 10
	}

	public enum XlBorderWeight
	{
		xlHairline = 1,
		xlThin = 2,
		xlMedium = -4138,
		xlThick = 4
	}

	public enum XlLineStyle
	{
		xlContinuous = 1,
		xlDashDot = 4,
		xlDash = -4115,
		xlDot = -4118,
		xlLineStyleNone = -4142
	}

	public enum Constants
	{
		xlCenter = -4108,
		xlJustify = -4130,
		xlLeft = -4131,
		xlRight = -4152
	}
}
