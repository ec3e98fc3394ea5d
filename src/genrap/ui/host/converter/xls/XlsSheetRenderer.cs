/*
 * Renders a tree of ConvertCell objects into a spreadsheet by one of two routes. renderSheet
 * builds an .xls workbook with POI and writes it to a file, while showSheet drives Excel through
 * COM interop and then makes it visible. Both routes walk the tree with tryProcessCell, which
 * writes paragraph text at a cursor (currRow, currCol) and recurses into grids, moving the cursor
 * by each row's discrete row count and each column's schema width. The useExcel flag picks the
 * route inside that shared walk and is true only while showSheet renders. On the POI route every
 * styled cell gets a working style, which is modified and then registered in styleList so equal
 * styles share one workbook entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using org.apache.poi.hssf.usermodel;
using org.apache.poi.hssf.util;
using genrap.convertschema;
using java.io;
using ocean.common;
using ocean.fileaccess;

namespace genrap.ui.host.converter.xls
{
	public class XlsSheetRenderer : genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf
	{
		/// <summary>
		/// Used as the sheet name on both routes.
		/// </summary>
		static readonly string sheetName = "GenRap";

		HSSFSheet wsOrNull = null;
		HSSFWorkbook wbOrNull = null;
		HSSFCellStyle defaultStyleOrNull = null;
		/// <summary>
		/// Index 0 always holds the default style set up by renderSheet, and getCellStyle reads it
		/// from there. Every other entry is a workbook style added by addStyleToCell.
		/// </summary>
		java.util.ArrayList styleList = new java.util.ArrayList();

		Microsoft.Office.Interop.Excel.Application oXL;
		Microsoft.Office.Interop.Excel.Workbook oWB;
		Microsoft.Office.Interop.Excel.Worksheet oWS;
		/// <summary>
		/// True only while showSheet renders. tryProcessCell checks it to choose between the COM
		/// route and the POI route.
		/// </summary>
		bool useExcel = false;

		/// <summary>
		/// Zero-based cursor on both routes. The COM route adds 1 to each index because Excel's
		/// Cells indexer starts at 1. Both values are shorts, so the casts in advanceRows and
		/// advanceCols wrap past 32767.
		/// </summary>
		short currCol = 0;
		short currRow = 0;

		#region constructor

		public XlsSheetRenderer() : base()
		{
		}

		#endregion 

		#region methods

		/// <summary>
		/// Each call starts from scratch with a new workbook, sheet, style list and cursor, so the
		/// previous call's workbook is dropped. The default style must be in styleList before
		/// render runs, because getCellStyle reads index 0.
		/// </summary>
		public XlsResult renderSheet(ConvertCell xlsCellOrNull, string filename)
		{
			wbOrNull = new HSSFWorkbook();
			HSSFSheet hsheet = wbOrNull.createSheet(sheetName);
			Err.errN(hsheet);
			wsOrNull = hsheet;
			defaultStyleOrNull = tryGetDefaultCellStyle();
			Err.errN(defaultStyleOrNull);
			styleList.clear();
			styleList.add(defaultStyleOrNull);

			currCol = 0;
			currRow = 0;

			Err.errN(xlsCellOrNull);
			render(xlsCellOrNull);

			// Set after rendering; it affects only columns that have no width of their own.
			hsheet.setDefaultColumnWidth((short)10);

			// The option has three outcomes: an output stream, an error message, or neither, which
			// throws.
			FileOutStreamOption foso = FileStreamManager.getFileOutStreamOption(filename);
			if (foso.isFileOutputStream())
			{
				FileOutputStream fos = foso.asFileOutputStream();
				try
				{
					wbOrNull.write(fos);
				}
				catch (java.lang.Exception ex)
				{
					// A write failure is returned as an error result rather than thrown. A null
					// message is replaced so the result always carries a string.
					string msg = ex.Message;
					msg = msg == null ? "" : msg;

					return XlsResult.createError(msg);
				}
				finally
				{
					// Runs on both success and failure, so the stream is closed before either
					// result is returned.
					fos.close();
				}
			}
			else if (foso.isError())
			{
				return XlsResult.createError(foso.asError());
			}
			else
			{
				throw Err.errM(this);
			}

			return XlsResult.createOK();
		}

		public sbyte[] getSheet(ConvertCell xlsCell)
		{
			// Always throws, whatever cell is passed.
			throw Err.err("Not implemented");
		}

		/// <summary>
		/// Excel stays hidden while cells are written and is shown only after the whole tree is
		/// rendered. Any exception becomes an error result built from its message.
		/// </summary>
		public XlsResult showSheet(ConvertCell xlsCell)
		{
			try
			{
				oXL = new Microsoft.Office.Interop.Excel.Application();
				oXL.Visible = false;
				oWB = oXL.Workbooks.Add("");

				oWS = (Microsoft.Office.Interop.Excel.Worksheet)oWB.ActiveSheet;
				oWS.Name = sheetName;

				currRow = 0;
				currCol = 0;
				useExcel = true;
				// Root call with a zero span, so tryApplyStyleExcel is skipped for the root grid.
				tryProcessCell(xlsCell, 0, 0);
				oXL.Visible = true;
				// useExcel is reset here and again in finally, so an exception cannot leave later
				// renderSheet calls on the COM route.
				useExcel = false;
			}
			catch (Exception ex)
			{
				return XlsResult.createError(ex.Message);
			}
			finally
			{
				useExcel = false;
				if (oWS!=null)
				{
					// Calls ReleaseComObject until the reference count reaches zero, then forces a
					// collection so the runtime wrappers are freed. Quit is never called, so the
					// Excel instance that was made visible stays open.
					while (System.Runtime.InteropServices.Marshal.ReleaseComObject(oWS) > 0) {}
				}
				if (oWB != null)
				{
					while (System.Runtime.InteropServices.Marshal.ReleaseComObject(oWB) > 0) { }
				}
				if (oXL != null)
				{
					while (System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL) > 0) { }
				}

				GC.Collect();
				GC.WaitForPendingFinalizers();

			}

			return XlsResult.createOK();
		}

		void render(ConvertCell baseCell)
		{
			tryProcessCell(baseCell, 0, 0);
		}

		/// <summary>
		/// rowHeight and colWidth are the span the parent grid gives this cell; the root call
		/// passes 0 for both. Grid styling is applied before the grid's contents, so the contents'
		/// own styles are laid onto the same cells afterwards.
		/// </summary>
		void tryProcessCell(ConvertCell cell, int rowHeight, int colWidth)
		{
			ConvertCellContent content = cell.getContent();

			if (content.isPar())
			{
				// On the COM route the paragraph's cell style is not applied; only its text is
				// written.
				if(useExcel)
					processTextExcel(content.asPar());
				else
					processText(content.asPar(), cell.tryGetStyle());
			}
			else if (content.isGrid())
			{
				if (useExcel)
				{
					// With a zero span no range can be built, so the COM route leaves the root
					// grid unstyled.
					if (rowHeight > 0 && colWidth > 0)
					{
						tryApplyStyleExcel(cell.tryGetStyle(), rowHeight, colWidth);
					}
				}
				else
				{
					tryApplyStyle(cell, rowHeight, colWidth);
				}
				processGrid(content.asGrid());
			}
			else
			{
				throw Err.errM(cell);
			}
		}

		/// <summary>
		/// Styles a range spanning the given height and width from the cursor. For example, cursor
		/// (2,3), height 2 and width 4 give Excel rows 3 to 4 and columns 4 to 7.
		/// </summary>
		void tryApplyStyleExcel(ConvertCellStyle styleOrNull, int height, int width)
		{
			if (styleOrNull == null)
				return;

			Microsoft.Office.Interop.Excel.Range r1, r2, range;
			r1 = (Microsoft.Office.Interop.Excel.Range)oWS.Cells[currRow + 1, currCol + 1];
			r2 = (Microsoft.Office.Interop.Excel.Range)oWS.Cells[currRow + height, currCol + width];
			range = oWS.get_Range(r1, r2);

			applyAlignment(range, styleOrNull.getAlignment());
			ConvertColor bgColor = styleOrNull.getBgColor();
			if (bgColor.isColor())
				range.Interior.Color = XlsColorHelper.getNearestIndex(bgColor.asColor());

			ConvertFont fontOrNull = styleOrNull.tryGetFont();
			if (fontOrNull!=null)
				applyFont(range, fontOrNull);

			ConvertCellBorder border = styleOrNull.getBorder();
			// The xlEdge indexes draw borders only on the outer edges of the range, not between
			// its inner cells.
			applyBorder(range, border);
		}

		/// <summary>
		/// Font color is set only for an explicit color. Subscript wins over superscript, and any
		/// underline kind other than none becomes a plain single underline.
		/// </summary>
		void applyFont(Microsoft.Office.Interop.Excel.Range r, ConvertFont font)
		{
			r.Font.Bold = font.getBold(); 
			
			ConvertColor color = font.getColor();
			if (color.isColor())
				r.Font.Color = XlsColorHelper.getNearestIndex(color.asColor());

			r.Font.Size = font.getFontSize();
			r.Font.Name = font.getFontName();
			r.Font.Italic = font.getItalic();
			r.Font.Strikethrough = font.getStrike();

			ConvertSubSup subSup = font.getSubSup();
			if(subSup.isSub())
				r.Font.Subscript = true;
			else if(subSup.isSup())
				r.Font.Superscript = true;

			ConvertUnderline underline = font.getUnderline();
			if (!underline.isNone())
				r.Font.Underline = true;
		}

		/// <summary>
		/// Any alignment outside the four cases leaves the range unchanged, whereas the POI route
		/// throws.
		/// </summary>
		void applyAlignment(Microsoft.Office.Interop.Excel.Range r, ConvertAlignment align)
		{
			if (align.isCenter())
				r.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
			else if (align.isJustify())
				r.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlJustify;
			else if (align.isLeft())
				r.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
			else if (align.isRight())
				r.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlRight;
		}

		/// <summary>
		/// Each side is skipped when XlsRenderHelper.emptyLine reports it empty. Weight and line
		/// style are set before color, and color is set only when the line has an explicit one.
		/// </summary>
		void applyBorder(Microsoft.Office.Interop.Excel.Range r, ConvertCellBorder border )
		{
			ConvertBorderLine line;
			line = border.getTop();
			if (!XlsRenderHelper.emptyLine(line))
			{ 
				ConvertColor color = line.getColor();
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = getBorderWeight(line);
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = getLineStyle(line);
				if (color.isColor())
					r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Color = XlsColorHelper.getNearestIndex(color.asColor());
			}

			line = border.getLeft();
			if(!XlsRenderHelper.emptyLine(line))
			{
				ConvertColor color = line.getColor();
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = getBorderWeight(line);
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].LineStyle = getLineStyle(line);
				if (color.isColor())
					r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Color = XlsColorHelper.getNearestIndex(color.asColor());
			}

			line = border.getBottom();
			if(!XlsRenderHelper.emptyLine(line))
			{
				ConvertColor color = line.getColor();
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = getBorderWeight(line);
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = getLineStyle(line);
				if (color.isColor())
					r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Color = XlsColorHelper.getNearestIndex(color.asColor());
			}

			line = border.getRight();
			if(!XlsRenderHelper.emptyLine(line))
			{
				ConvertColor color = line.getColor();
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = getBorderWeight(line);
				r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].LineStyle = getLineStyle(line);
				if (color.isColor())
					r.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Color = XlsColorHelper.getNearestIndex(color.asColor());
			}
		}

		/// <summary>
		/// Paragraph cells return early, because processText styles them itself. The span is the
		/// larger of the cell's own discrete size and the size its parent allots. For example,
		/// content 2 rows tall in a row allotted 3 is styled over 3 rows.
		/// </summary>
		void tryApplyStyle(ConvertCell xlsCell, int rowHeight, int colWidth)
		{
			ConvertCellContent content = xlsCell.getContent();
			ConvertCellStyle styleOrNull = xlsCell.tryGetStyle();

			if (styleOrNull == null)
				return;

			if (content.isPar())
				return;
			else if (!content.isGrid())
				throw Err.errM(content);

			int width = XlsRenderHelper.getCellDiscreteWidth(xlsCell);
			int height = XlsRenderHelper.getTotalDiscreteRows(xlsCell);
			if (height < rowHeight) height = rowHeight;
			if (width < colWidth) width = colWidth;

			tryApplyStyle(styleOrNull, currRow, currCol, height, width);
		}

		/// <summary>
		/// Walks the top edge, bottom edge, left edge and right edge, each with its own border
		/// side, then the interior cells with no border. Each pass starts from the cell's current
		/// style, so the corners collect two sides. For h = w = 1 the single cell collects all
		/// four. When w or h is below 3 the interior loop does nothing.
		/// </summary>
		void tryApplyStyle(ConvertCellStyle cellStyle, int row, int col, int h, int w)
		{
			ConvertAlignment align = cellStyle.getAlignment();
			ConvertColor bgColor = cellStyle.getBgColor();
			ConvertCellBorder border = cellStyle.getBorder();
			ConvertFont fontOrNull = cellStyle.tryGetFont();

			HSSFCell hcell;
			HSSFCellStyle style;

			for (int i = 0; i < w; i++)
			{
				hcell = tryGetCell(row, (short)(col + i));
				Err.errN(hcell);

				style = getCellStyle(hcell);
				addAllToCellStyle(align, bgColor, fontOrNull, border.getTop(), ConvertBorderPos.createTop(), hcell, style);
			}

			int down = row + h - 1;
			for (int i = 0; i < w; i++)
			{
				hcell = tryGetCell(down, (short)(col + i));
				Err.errN(hcell);

				style = getCellStyle(hcell);
				addAllToCellStyle(align, bgColor, fontOrNull, border.getBottom(), ConvertBorderPos.createBottom(), hcell, style);
			}

			for (int i = 0; i < h; i++)
			{
				hcell = tryGetCell(row + i, (short)col);
				Err.errN(hcell);

				style = getCellStyle(hcell);
				addAllToCellStyle(align, bgColor, fontOrNull, border.getLeft(), ConvertBorderPos.createLeft(), hcell, style);
			}

			short right = (short)(col + w - 1);
			for (int i = 0; i < h; i++)
			{
				hcell = tryGetCell(row + i, right);
				Err.errN(hcell);

				style = getCellStyle(hcell);
				addAllToCellStyle(align, bgColor, fontOrNull, border.getRight(), ConvertBorderPos.createRight(), hcell, style);
			}

			for (int i = 1; i < w - 1; i++)
			{
				for (int j = 1; j < h - 1; j++)
				{
					hcell = tryGetCell(row + j, (short)(col + i));
					Err.errN(hcell);

					style = getCellStyle(hcell);
					addToCellStyle(align, bgColor, fontOrNull, hcell, style);
				}
			}
		}

		/// <summary>
		/// Alignment, background and font are merged into the working style, which is then
		/// registered and assigned to the cell. Background comes before font because a transparent
		/// font color reads the fill color.
		/// </summary>
		void addToCellStyle(ConvertAlignment align, ConvertColor bgColor, ConvertFont fontOrNull, HSSFCell hcell, HSSFCellStyle style)
		{
			addAlignmentToCellStyle(align, style);
			addBgColorToCellStyle(bgColor, style);
			ConvertFont font = fontOrNull;
			if (font != null)
				addFontToCellStyle(font, style);

			addStyleToCell(hcell, style);
		}

		void addAllToCellStyle(ConvertAlignment align, ConvertColor bgColor, ConvertFont fontOrNull, ConvertBorderLine border, ConvertBorderPos borderPos, HSSFCell hcell, HSSFCellStyle style)
		{
			addBorderToCellStyle(border, borderPos, style);
			addToCellStyle(align, bgColor, fontOrNull, hcell, style);
		}

		/// <summary>
		/// Looks for an equal style in styleList and reuses it. Otherwise it creates a workbook
		/// style, copies the working style into it, and appends the copy, so the working object
		/// itself is never assigned to a cell.
		/// </summary>
		void addStyleToCell(HSSFCell hcell, HSSFCellStyle newStyle)
		{
			int i = XlsRenderHelper.tryGetExistingIndex(styleList, newStyle);

			if (i < 0)
			{
				HSSFWorkbook wb = wbOrNull;
				Err.errN(wb);

				HSSFCellStyle style = wb.createCellStyle();
				Err.errN(style);

				style = XlsRenderHelper.copy(newStyle, style, wb);
				styleList.add(style);
				hcell.setCellStyle(style);
			}
			else
			{
				HSSFCellStyle style = (HSSFCellStyle)styleList.get(i);
				hcell.setCellStyle(style);
			}
		}

		/// <summary>
		/// Throws for any alignment other than the four handled cases.
		/// </summary>
		void addAlignmentToCellStyle(ConvertAlignment align, HSSFCellStyle style)
		{
			if (align.isCenter())
				style.setAlignment(HSSFCellStyle.ALIGN_CENTER);
			else if (align.isJustify())
				style.setAlignment(HSSFCellStyle.ALIGN_JUSTIFY);
			else if (align.isLeft())
				style.setAlignment(HSSFCellStyle.ALIGN_LEFT);
			else if (align.isRight())
				style.setAlignment(HSSFCellStyle.ALIGN_RIGHT);
			else
				throw Err.errM(align);
		}

		/// <summary>
		/// A background without a color leaves the style's fill untouched.
		/// </summary>
		void addBgColorToCellStyle(ConvertColor bgColor, HSSFCellStyle style)
		{
			if (bgColor.isColor())
			{
				style.setFillPattern(HSSFCellStyle.SOLID_FOREGROUND);
				style.setFillForegroundColor(XlsColorHelper.getNearestIndex(bgColor.asColor()));
			}
		}

		/// <summary>
		/// A transparent font color takes the style's fill foreground color. An existing workbook
		/// font with the same attributes is reused before a new one is created.
		/// </summary>
		void addFontToCellStyle(ConvertFont font, HSSFCellStyle style)
		{
			HSSFWorkbook wb = wbOrNull;
			Err.errN(wb);

			short bw;
			if (font.getBold())
				bw = HSSFFont.BOLDWEIGHT_BOLD;
			else
				bw = HSSFFont.BOLDWEIGHT_NORMAL;

			short color;
			ConvertColor cc = font.getColor();
			if (cc.isTransparent())
				color = style.getFillForegroundColor();
			else if (cc.isColor())
				color = XlsColorHelper.getNearestIndex(cc.asColor());
			else
				throw Err.errM(cc);

			// POI font height is in twentieths of a point, for example 11 pt gives 220 and 10.5 pt
			// gives 210.
			short height = (short)java.lang.Math.round(font.getFontSize()*20.0);
			short typeOffset = getTypeOffset(font.getSubSup());
			sbyte underline = getUnderline(font.getUnderline()); 

			HSSFFont f = wb.findFont(bw, color, height, font.getFontName(), font.getItalic(), font.getStrike(), typeOffset, underline);
			if (f == null)
			{
				f = wb.createFont();
				Err.errN(f);

				f.setBoldweight(bw);
				f.setColor(color);
				f.setFontHeight(height);
				f.setFontName(font.getFontName());
				f.setItalic(font.getItalic());
				f.setStrikeout(font.getStrike());
				f.setTypeOffset(typeOffset);
				f.setUnderline(underline);
			}

			style.setFont(f);
		}

		/// <summary>
		/// Throws for any value other than none, sub or sup.
		/// </summary>
		short getTypeOffset(ConvertSubSup subSup)
		{
			if (subSup.isNone())
				return HSSFFont.SS_NONE;
			else if (subSup.isSub())
				return HSSFFont.SS_SUB;
			else if (subSup.isSup())
				return HSSFFont.SS_SUPER;
			else
				throw Err.errM(subSup);
		}

		/// <summary>
		/// Throws for any value other than double, none or single.
		/// </summary>
		sbyte getUnderline(ConvertUnderline underline)
		{
			if (underline.isDouble())
				return HSSFFont.U_DOUBLE;
			else if (underline.isNone())
				return HSSFFont.U_NONE;
			else if (underline.isSingle())
				return HSSFFont.U_SINGLE;
			else
				throw Err.errM(underline);
		}

		/// <summary>
		/// Empty lines leave the style unchanged. Otherwise the line style for the given side is
		/// set. A transparent color keeps whatever border color the style already has, and a value
		/// that is neither transparent nor a color throws, as does an unknown side.
		/// </summary>
		void addBorderToCellStyle(ConvertBorderLine border, ConvertBorderPos borderPos, HSSFCellStyle style)
		{
			if (XlsRenderHelper.emptyLine(border))  
				return;

			if (borderPos.isTop())
			{
				style.setBorderTop(XlsRenderHelper.createBorderLineStyle(border));
				ConvertColor color = border.getColor();
				if (color.isTransparent())
					return;
				else if (color.isColor())
					style.setTopBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
				else
					throw Err.errM(color);
			}
			else if (borderPos.isBottom())
			{
				style.setBorderBottom(XlsRenderHelper.createBorderLineStyle(border));
				ConvertColor color = border.getColor();
				if (color.isTransparent())
					return;
				else if (color.isColor())
					style.setBottomBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
				else
					throw Err.errM(color);
			}
			else if (borderPos.isLeft())
			{
				style.setBorderLeft(XlsRenderHelper.createBorderLineStyle(border));
				ConvertColor color = border.getColor();
				if (color.isTransparent())
					return;
				else if (color.isColor())
					style.setLeftBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
				else
					throw Err.errM(color);
			}
			else if (borderPos.isRight())
			{
				style.setBorderRight(XlsRenderHelper.createBorderLineStyle(border));
				ConvertColor color = border.getColor();
				if (color.isTransparent())
					return;
				else if (color.isColor())
					style.setRightBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
				else
					throw Err.errM(color);
			}
			else
			{
				throw Err.errM(borderPos);
			}
		}

		HSSFCellStyle tryGetCellStyle(HSSFCell cellOrNull)
		{
			Err.errN(cellOrNull);

			HSSFCellStyle style = cellOrNull.getCellStyle();
			if (XlsRenderHelper.styleEquals(style, defaultStyleOrNull))
			{
				HSSFWorkbook wb = wbOrNull;
				Err.errN(wb);

				style = wb.createCellStyle();
			}
			cellOrNull.setCellStyle(style);

			return style;
		}

		/// <summary>
		/// Text is added first, then the optional style as a 1x1 block that carries all four
		/// borders. The data format is then set on a new working copy, so it lands on top of that
		/// style.
		/// </summary>
		void processText(ConvertPar xlsPar, ConvertCellStyle styleOrNull)
		{
			HSSFCell hcell = tryGetCell(currRow, currCol);
			Err.errN(hcell);

			addTextToCell(hcell, xlsPar.getText());

			ConvertCellStyle style = styleOrNull;
			if (style != null)
				tryApplyStyle(style, currRow, currCol, 1, 1);

			HSSFCellStyle hstyle = getCellStyle(hcell);
			hstyle.setDataFormat(getFormat(xlsPar.getDataFormat()));
			addStyleToCell(hcell, hstyle);
		}

		/// <summary>
		/// Adds the paragraph to the text the cell already displays, so several paragraphs in one
		/// cell run together. The data format is not used on this route.
		/// </summary>
		void processTextExcel(ConvertPar par)
		{
			Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)oWS.Cells[currRow + 1, currCol + 1];
			String text = (String)range.Text;
			oWS.Cells[currRow + 1, currCol + 1] = text + par.getText();
		}

		/// <summary>
		/// An empty grid returns without moving the cursor. Each row starts at the grid's first
		/// column, and the cursor then moves down by that row's discrete row count. For example,
		/// rows of 2 and 1 discrete rows starting at row 0 are placed at rows 0 and 2, leaving the
		/// cursor at row 3.
		/// </summary>
		void processGrid(ConvertGrid grid)
		{
			int rowNo = grid.getRows().size();
			if (rowNo == 0)
				return;

			int colNo = grid.getRows().get(0).getCells().size();
			short initCol = currCol;

			for (int i = 0; i < rowNo; i++)
			{
				processGridRow(grid.getRows().get(i), grid.getColSchema());
				currCol = initCol;

				advanceRows((short)grid.getRows().get(i).getDiscreteRowsNo());
			}
		}

		/// <summary>
		/// Each cell gets the row's discrete row count as its height and the schema width of its
		/// column. The cursor is restored after each cell because nested grids move it, and then
		/// the column advances by that width. For example, schema widths [2, 3] starting at column
		/// c put the cells at c and c+2. Moving down a row is left to processGrid.
		/// </summary>
		void processGridRow(ConvertGridRow row, ColSchema colSchema)
		{
			int cellNo = row.getCells().size();
			short initRow = currRow;

			for (int i = 0; i < cellNo; i++)
			{
				short initCol = currCol;
				ConvertCell cell = row.getCells().get(i);

				tryProcessCell(cell, XlsRenderHelper.getRowDiscreteRows(row), colSchema.get(i));

				currCol = initCol;
				currRow = initRow;

				advanceCols((short) colSchema.get(i));
			}
		}

		void addTextToCell(HSSFCell cell, string txt)
		{
			// Adds the new text to the cell's current string value. The combined text is tried
			// first as a date, then as a number, and otherwise stored as a UTF-16 string.
			string toBeSet = cell.getStringCellValue() + txt;
			java.util.Date dt = XlsRenderHelper.tryAsDate(toBeSet);
			if (dt != null)
			{
				cell.setCellValue(dt);
			}
			else if (XlsRenderHelper.isNumber(toBeSet))
			{
				// A new NumberFormatInfo carries culture-independent defaults, so "." is the
				// decimal separator whatever the machine culture is.
				NumberFormatInfo nfi = new NumberFormatInfo();
				double d = Double.Parse(toBeSet, nfi);
				cell.setCellValue(d);
			}
			else
			{
				cell.setEncoding(HSSFCell.ENCODING_UTF_16);
				cell.setCellValue(toBeSet);
			}
		}

		/// <summary>
		/// Passes the cell's current style and the default style at styleList index 0 to
		/// XlsRenderHelper.copy and returns the result. That result is the working style the
		/// callers modify before registering it.
		/// </summary>
		HSSFCellStyle getCellStyle(HSSFCell cell)
		{
			HSSFCellStyle style = cell.getCellStyle();
			Err.errN(style);

			HSSFCellStyle defaultStyle = (HSSFCellStyle)styleList.get(0);
			Err.errN(defaultStyle);

			HSSFWorkbook wb = wbOrNull;
			Err.errN(wb);

			return XlsRenderHelper.copy(style, defaultStyle, wb);
		}

		/// <summary>
		/// Creates the row on demand, and the overload below creates the cell, so every write
		/// target exists.
		/// </summary>
		HSSFCell tryGetCell(int r, short c)
		{
			HSSFSheet hsheet = wsOrNull;
			Err.errN(hsheet);

			HSSFRow row = hsheet.getRow(r);
			if (row == null)
				row = hsheet.createRow(r);

			return tryGetCell(row, c);
		}

		HSSFCell tryGetCell(HSSFRow rowOrNull, short c)
		{
			Err.errN(rowOrNull);

			HSSFCell cell = rowOrNull.getCell(c);
			if (cell == null)
				cell = rowOrNull.createCell(c);

			return cell;
		}

		void advanceRows(short num)
		{
			currRow = (short)(currRow + num);
		}

		void advanceCols(short num)
		{
			currCol = (short)(currCol + num);
		}

		#endregion

		#region public

		/// <summary>
		/// Always true.
		/// </summary>
		public bool isGenerateAvailable()
		{
			return true;
		}

		/// <summary>
		/// Reports Excel as available when the Excel.Application class key exists under
		/// HKEY_CLASSES_ROOT.
		/// </summary>
		public bool isOpenAvailable()
		{
			Microsoft.Win32.RegistryKey objExcelKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application", false);
            return (objExcelKey != null);
		}

		#endregion

		#region private 

		/// <summary>
		/// Requires wbOrNull to be set already; renderSheet calls it right after creating the
		/// workbook.
		/// </summary>
		HSSFCellStyle tryGetDefaultCellStyle()
		{
			return wbOrNull.createCellStyle();
		}

		/// <summary>
		/// A thickness below 2.0 gives thin, from 2.0 up to below 4.0 gives medium, and 4.0 or more
		/// gives thick. For example, 3.0 is medium.
		/// </summary>
		Microsoft.Office.Interop.Excel.XlBorderWeight getBorderWeight(ConvertBorderLine line)
		{
			if (line.getThickness() < 2.0) return Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
			else if (line.getThickness() < 4.0) return Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
			else return Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick;
		}

		/// <summary>
		/// Any line style outside the four handled kinds maps to no line.
		/// </summary>
		Microsoft.Office.Interop.Excel.XlLineStyle getLineStyle(ConvertBorderLine line)
		{
			if (line.getLineStyle().isDashed()) return Microsoft.Office.Interop.Excel.XlLineStyle.xlDash;
			else if (line.getLineStyle().isDotdash()) return Microsoft.Office.Interop.Excel.XlLineStyle.xlDashDot;
			else if (line.getLineStyle().isDotted()) return Microsoft.Office.Interop.Excel.XlLineStyle.xlDot;
			else if (line.getLineStyle().isSolid()) return Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
			else return Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone;
		}

		/// <summary>
		/// Returns 0 when there is no workbook. Otherwise POI's data format table returns the index
		/// of the format string, adding the string if it is new.
		/// </summary>
		short getFormat(string formatString)
		{
			HSSFWorkbook wb = wbOrNull;
            if (wb == null)
                return 0;

			HSSFDataFormat df = wb.createDataFormat();
			Err.errN(df);

			return df.getFormat(formatString);
		}

		#endregion
	}
}
