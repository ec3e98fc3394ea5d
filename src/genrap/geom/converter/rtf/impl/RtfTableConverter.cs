/*
 * Converts a table node into RTF control words in a shared group accumulator, row by row, and
 * returns the last paragraph style written so later content can tell whether it needs a new
 * paragraph. For each row it updates two per-column span tables, writes the row and cell
 * definitions, converts each cell's content, and then ages the span tables before moving on.
 * Nested tables put their row properties in a child accumulator under a nesttableprops
 * destination. A cell whose own top or bottom margin exceeds the row minimum is wrapped in a
 * synthetic one-cell table one nesting level deeper, built by the inner classes below.
 */
using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.rtf.types;
using genrap.geom.converter.rtf.utils;
using genrap.geom.intf.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.converter.rtf.impl
{
	/// <summary>
	///  Converter tabulek
	/// </summary>
	public class RtfTableConverter
	{
		/// <summary>
		/// Supplies the empty-cell font id and the color table indexes used for backgrounds and
		/// borders.
		/// </summary>
		private readonly RtfStyleTable styleTable;
		/// <summary>
		/// Read only for the autofit flag written into each row's properties.
		/// </summary>
		private readonly RtfExportOptions options;
		/// <summary>
		/// Color used for the empty paragraph's font and border lines.
		/// </summary>
		private const string BLACK = "#000000";

		private RtfTableConverter(RtfStyleTable st, RtfExportOptions options)
		{
			this.styleTable = st;
			this.options = options;
		}

		/// <summary>
		/// Entry point; also called recursively with nesting + 1 for the synthetic wrapper tables.
		/// A fresh converter is built per call, so no state is kept between tables apart from the
		/// accumulator and the returned style.
		/// </summary>
		public static RtfParagraphStyle tryCreateEVTable(EVDOM.EVTableNode table, RtfStyleTable styleTable, int nesting, bool fromHeader,
															RtfGroupAccumulator groupAcc, RtfParagraphStyle prevParStyleOrNull, RtfExportOptions options)
		{
			RtfTableConverter converter = new RtfTableConverter(styleTable, options);
			return converter.tryCreateEVTablePrivate(table, nesting, fromHeader, groupAcc, prevParStyleOrNull);
		}

		private RtfParagraphStyle tryCreateEVTablePrivate(EVDOM.EVTableNode table, int nesting, bool fromHeader, RtfGroupAccumulator groupAcc, RtfParagraphStyle prevParStyleOrNull)
		{
			Length indent = table.getStyle().getIndent();
			// The table indent in twips becomes the starting left position for every row's cellx
			// boundaries.
			long width = RtfHelper.lengthToTwips(indent);
			java.lang.Integer repeatedRow = table.getStyle().tryGetRepeatedRow();
			// The repeated row is 1-based, so repeated row 3 gives headerBeg 2; -1 means no header
			// rows.
			int headerBeg = repeatedRow == null ? -1 : repeatedRow.intValue() - 1;
			return tryProcessRows(table, nesting, fromHeader, groupAcc, width, headerBeg, prevParStyleOrNull);
		}

		private RtfParagraphStyle tryProcessRows(EVDOM.EVTableNode table, int nesting, bool fromHeader, RtfGroupAccumulator tableGroupAcc, long indent,
												 int headerBeg, RtfParagraphStyle prevParStyleOrNull)
		{
			// The table's row iterator advances on each call, so each row is read once.
			EVDOM.EVTableRowNode nextRow = table.tryGetNextRow();
			if (nextRow == null)
			{
				// An empty table writes nothing and hands back the caller's style unchanged.
				return prevParStyleOrNull;
			}

			// Both span tables are sized from the first row's cell count, so later rows are
			// indexed by the same column numbers.
			var cellCount = nextRow.getCellCount();
			var parStyle = prevParStyleOrNull;

			// Each column starts with no vertical merge running: not first, 0 rows left.
			var rsTable = RtfRowSpanStateTable.EMPTY;
			
			for (int cellNum = 0; cellNum < cellCount; cellNum++)
			{
				rsTable = rsTable.add(RtfRowSpanState.create(false, 0));
			}

			var csTable = RtfColSpanStateTable.EMPTY;
			for (int cellNum = 0; cellNum < cellCount; cellNum++)
			{
				csTable = csTable.add(1);
			}
			// Order per row matters: spans are set before formatting, so the first row of a merge
			// gets clvmgf, and they are aged only after the row is fully written.
			for (int rowNum = 0; nextRow != null; rowNum++)
			{
				// Row-wide minimum margins in twips; they become the row's top and bottom padding,
				// and any cell asking for more is wrapped in an inner table.
				int bottomMargin = findMinBottomMargin(nextRow);
				int topMargin = findMinTopMargin(nextRow);
				//twipy
				var changeSpanResult = changeSpanTables(rsTable, csTable, nextRow);
				rsTable = changeSpanResult.getRowSpan();
				csTable = changeSpanResult.getColSpan();
				// Only top-level rows also get their properties before the cell contents; this
				// pass is written without the closing row word.
				if (nesting == 1)
				{
					addRowFormatting(tableGroupAcc, table.getStyle(), nextRow, rowNum, nesting, indent, false, headerBeg, topMargin,
									 bottomMargin, rsTable);
				}
				parStyle = tryConvertCellsContent(nesting, fromHeader, tableGroupAcc, bottomMargin, topMargin, nextRow, parStyle, rsTable);
				// This second pass is written with the closing row or nestrow word, so at nesting
				// 1 the properties appear both before and after the cells.
				addRowFormatting(tableGroupAcc, table.getStyle(), nextRow, rowNum, nesting, indent, true, headerBeg, topMargin, bottomMargin, rsTable);
				var afterSpanResult = changeSpanTablesAfter(rsTable, csTable, nextRow.getCellCount());
				rsTable = afterSpanResult.getRowSpan();
				csTable = afterSpanResult.getColSpan();

				nextRow = table.tryGetNextRow();
			}

			return parStyle;
		}

		/// <summary>
		/// Ages the span tables after a row has been written. A vertical merge of 3 set as (first,
		/// 3) becomes (not first, 2) after its first row, then (not first, 1), and after its last
		/// row its column span is reset to 1 and its count drops to 0. Column spans with no
		/// vertical merge last a single row.
		/// </summary>
		private RtfSpanChangeResult changeSpanTablesAfter(RtfRowSpanStateTable rsTable, RtfColSpanStateTable csTable, int cellsNum)
		{
			for(int i = 0; i<cellsNum; i++)
			{
				int rowSpan = rsTable.get(i).getLeft();
				if (rowSpan > 0)
				{
					if (rowSpan == 1)
					{
						// The merge ends with this row, so its column span must not carry into the
						// next row.
						csTable = csTable.put(i, 1);
					}
					rsTable = rsTable.put(i, rsTable.get(i).setLeft(rowSpan - 1));
					if (rsTable.get(i).getFirst())
					{
						rsTable = rsTable.put(i, rsTable.get(i).setFirst(false));
					}
				}
				else
				{
					// tylko column span
					if (csTable.get(i) > 1)
					{
						csTable = csTable.put(i, 1);
					}
				}
			}
			return RtfSpanChangeResult.create(rsTable, csTable);
		}

		/// <summary>
		/// Records new spans from the row's uncovered cells: rowspan above 1 starts a vertical
		/// merge marked as first with the full count, colspan above 1 is stored at that column.
		/// Covered cells are skipped but still advance the column number.
		/// </summary>
		private RtfSpanChangeResult changeSpanTables(RtfRowSpanStateTable rsTable, RtfColSpanStateTable csTable, EVDOM.EVTableRowNode row)
		{
			int cellNum = 0;
			// Rows are iterated with a cursor that other methods also move, so it is rewound
			// before each pass.
			row.reset();
			while (true)
			{
				EVDOM.EVTableCellNode nextCell = row.tryGetNextCell();
				if (nextCell != null)
				{
					if (!nextCell.isCovered())
					{
						TableCellStyle style = nextCell.getStyle();
						VisibleCell visible;
						// An uncovered cell must have a visible style; anything else throws.
						if (style.isVisible())
						{
							visible = style.asVisible();
						}
						else
						{
							if (!style.isCovered())
							{
								throw Err.errM(style);
							}
							else
							{
								throw Err.errM(style);
							}
						}
						int rowSpan = visible.getRowspan();
						int colSpan = visible.getColspan();
						// A new span may not start on a column where a vertical merge is still
						// running or a column span is still recorded.
						Err.ensure(!((rowSpan > 1 || colSpan > 1) && (rsTable.get(cellNum).getLeft() > 0 || csTable.get(cellNum) > 1)));
						if (rowSpan > 1)
						{
							rsTable = rsTable.put(cellNum, RtfRowSpanState.create(true, rowSpan));
						}
						if (colSpan > 1)
						{
							csTable = csTable.put(cellNum, colSpan);
						}
					}
					cellNum++;
					continue;
				}
				return RtfSpanChangeResult.create(rsTable, csTable);
			}
		}

		/// <summary>
		/// Writes each cell's content followed by its cell or nestcell marker and returns the
		/// paragraph style that was last active.
		/// </summary>
		private RtfParagraphStyle tryConvertCellsContent(int nesting, bool fromHeader, RtfGroupAccumulator tableGroupAcc,
														 int bottomMargin, int topMargin, EVDOM.EVTableRowNode row,
														 RtfParagraphStyle parStyleOrNull, RtfRowSpanStateTable rsTable)
		{
			row.reset();
			int cellNum = 0;

			while (true)
			{
				bool newCell;
				EVDOM.EVTableCellNode evCell = row.tryGetNextCell();
				if (evCell != null)
				{
					if (!evCell.isCovered())
					{
						TableCellStyle cellStyle = evCell.getStyle();
						VisibleCell cell;
						if (cellStyle.isVisible())
						{
							cell = cellStyle.asVisible();
						}
						else
						{
							if (!cellStyle.isCovered())
							{
								throw Err.errM(cellStyle);
							}
							else
							{
								throw Err.errM(cellStyle);
							}
						}

						var curBottomMargin = RtfHelper.lengthToTwips(cell.getMargin().getBottom());
						var curTopMargin = RtfHelper.lengthToTwips(cell.getMargin().getTop());
						parStyleOrNull = tryAddCellContent(nesting, fromHeader, tableGroupAcc, bottomMargin, topMargin, evCell, curBottomMargin, curTopMargin, parStyleOrNull);
						newCell = true;
					}
					else
					{
						// A covered cell gets its own marker only when it continues a vertical
						// merge, because RTF defines it as a separate clvmrg cell. Cells covered
						// by a column span get no marker because their width is folded into the
						// preceding cell's boundary.
						newCell = rsTable.get(cellNum).getLeft() > 0;
					}
					if (newCell)
					{
						// The nesting level is set again before the marker because content
						// conversion writes into the same accumulator.
						RtfHelper.setNestingLevel(tableGroupAcc, nesting);
						if (nesting > 1)
						{
							RtfHelper.addControlWord(tableGroupAcc, "nestcell");
						}
						else
						{
							RtfHelper.addControlWord(tableGroupAcc, "cell");
						}
					}

					cellNum++;
					continue;
				}
				return parStyleOrNull;
			}
		}

		/// <summary>
		/// Three cases: a wrapper table when the cell needs more margin than the row gives, normal
		/// content conversion, or an explicit empty paragraph so the empty cell still gets a
		/// defined font.
		/// </summary>
		private RtfParagraphStyle tryAddCellContent(int nesting, bool fromHeader, RtfGroupAccumulator tableGroupAcc,
													int bottomMargin, int topMargin, EVDOM.EVTableCellNode cell, int curBottomMargin, int curTopMargin,
													RtfParagraphStyle prevParStyleOrNull)
		{
			var result = prevParStyleOrNull;
			EVDOM.EVContentNode content = cell.getContent();
			//jeżeli marginesy wierszy niżej są większe niż w kolumnie to zrób ramkę w ramce na contencie
			if (curBottomMargin > bottomMargin || curTopMargin > topMargin)
			{
				TableCellStyle style = cell.getStyle();
				VisibleCell visibleCell;
				if (style.isVisible())
				{
					visibleCell = style.asVisible();
				}
				else
				{
					if (!style.isCovered())
					{
						throw Err.errM(style);
					}
					else
					{
						throw Err.errM(style);
					}
				}

				Length width = visibleCell.getWidth();
				// The wrapper cell is as wide as this cell minus its left and right margins, so
				// the nested table fits inside the outer cell's padding.
				EVDOM.EVTableNode table = setupFakeTable(bottomMargin, topMargin, curBottomMargin, curTopMargin, content,
												 visibleCell.getMargin().getLeft(), visibleCell.getMargin().getRight(), width);
				// The wrapper goes through the public entry point at one nesting level deeper, so
				// it is written with nestcell and nestrow words into the same accumulator.
				result = tryCreateEVTable(table, styleTable, nesting + 1, fromHeader, tableGroupAcc, result, options);
			}
			else if (!content.isEmpty())
			{
				result = RtfContentConverter.tryWorkWithEVContentElems(styleTable, cell.getContent(), nesting, fromHeader, tableGroupAcc, prevParStyleOrNull, options);
			}
			else
			{
				var emptyParStyle = makeEmptyRtfParagraphStyle(nesting);
				// The paragraph start and font are written only when the previous paragraph
				// differs from the empty-cell style, so consecutive empty cells share one setup.
				if (!RtfHelper.parEqWithoutContent(emptyParStyle.getParagraph(), nesting, result))
				{
					RtfHelper.startParagraph(tableGroupAcc, nesting);
					RtfHelper.addControlWordParam(tableGroupAcc, "f", this.styleTable.getEmptyCellFondId(), false);
					// The RTF fs word takes half-points, hence the doubling of the point size.
					RtfHelper.addControlWordParam(tableGroupAcc, "fs", RtfStyleTable.getEmptyCellFontSize() * 2, false);
					result = emptyParStyle;
				}
			}
			
			return result;
		}

		/// <summary>
		/// Builds the style used for empty cells: empty-cell font and size, zero margins, borders
		/// with no line, left-aligned, single line spacing and a transparent background. It is
		/// compared with the previous style to decide whether a new paragraph is needed.
		/// </summary>
		private RtfParagraphStyle makeEmptyRtfParagraphStyle(int nesting)
		{
			var font = RSFont.create(RtfStyleTable.getEMPTY_CELL_FONT(), LengthHelper.createPt(RtfStyleTable.getEmptyCellFontSize()),
									 LengthHelper.createZero(), Color.createColor(RtfTableConverter.BLACK), Color.createTransparent(), false, false,
									 Strike.createNone(), SubSup.createNone(),
									 Underline.createNone(), Shade.createNone());
			var parStyle = EVPar.create(font, RSHTabPosArray.EMPTY,
										RSMargin.create(LengthHelper.createPt(0), LengthHelper.createPt(0), LengthHelper.createPt(0), LengthHelper.createPt(0)),
										RSParBorder.create(RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), Color.createColor(RtfTableConverter.BLACK)),
															RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), Color.createColor(RtfTableConverter.BLACK)), RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), Color.createColor(RtfTableConverter.BLACK)),
															RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), Color.createColor(RtfTableConverter.BLACK))),
										RSTextAlign.createLeft(), RSDirection.createLeftToRight(), RSLineSpacing.createMultiple(1.0), RSTextIndent.createNone(),
										 EVParElems.EMPTY, true, BackgroundStyle.createSolidFill((Color.createTransparent())));
			return RtfParagraphStyle.create(parStyle, nesting);
		}

		/// <summary>
		/// Returns the smallest top margin in twips over all cells of the row. Covered cells count
		/// as 0, so any covered cell forces 0; for example visible margins 60 and 120 plus one
		/// covered cell give 0. A row with no cells returns -1.
		/// </summary>
		private int findMinTopMargin(EVDOM.EVTableRowNode row)
		{
			var result = -1;
			row.reset();

			while (true)
			{
				EVDOM.EVTableCellNode nextCell = row.tryGetNextCell();
				if (nextCell != null)
				{
					TableCellStyle style = nextCell.getStyle();
					int margin;
					if (style.isVisible())
					{
						margin = RtfHelper.lengthToTwips(style.asVisible().getMargin().getTop());
					}
					else if (style.isCovered())
					{
						margin = 0;
					}
					else
					{
						throw Err.errM(style);
					}
					if (result == -1 || margin < result)
					{
						result = margin;
					}

					continue;
				}

				
				return result;
			}
		}

		/// <summary>
		/// Same search as findMinTopMargin, over bottom margins: covered cells count as 0 and a row
		/// with no cells yields -1.
		/// </summary>
		private int findMinBottomMargin(EVDOM.EVTableRowNode row)
		{
			var result = -1;
			row.reset();

			while (true)
			{
				EVDOM.EVTableCellNode nextCell = row.tryGetNextCell();
				if (nextCell != null)
				{
					TableCellStyle style = nextCell.getStyle();
					int margin;
					if (style.isVisible())
					{
						margin = RtfHelper.lengthToTwips(style.asVisible().getMargin().getBottom());
					}
					else if (style.isCovered())
					{
						margin = 0;
					}
					else
					{
						throw Err.errM(style);
					}
					if (result == -1 || margin < result)
					{
						result = margin;
					}

					continue;
				}

				
				return result;
			}
		}

		/// <summary>
		/// The returned node serves one row with one cell holding the given content, so
		/// tryProcessRows can treat it like any other table.
		/// </summary>
		private EVDOM.EVTableNode setupFakeTable(int bottomMargin, int topMargin, int curBottomMargin, int curTopMargin,
										  EVDOM.EVContentNode cellContent, Length rightMargin, Length leftMargin, Length width)
		{
			return new EVTableNodeImplAnonymousInnerClass(this, width, leftMargin, rightMargin, curTopMargin, topMargin, curBottomMargin, bottomMargin, cellContent);
		}

		//indent czyli ile mamy odsunięcia
		private void addRowFormatting(RtfGroupAccumulator tableGroupAcc, TableStyle tableStyle, EVDOM.EVTableRowNode row, int rowNum,
									  int nesting, long indent, bool defBehind, int headerBeg,
									  int topMargin, int bottomMargin, RtfRowSpanStateTable rsTable)
		{
			// Nested rows write their properties into a child accumulator, which endRowFormatting
			// closes with done().
			if (nesting > 1)
			{
				tableGroupAcc = tableGroupAcc.getChildAccumulator();
			}

			startRowFromatting(tableGroupAcc, nesting);

			// Written directly after trowd, before the indent and alignment.
			setTableHeader(tableGroupAcc, rowNum, headerBeg);

			// The indent is cast to int for the control word; zero or negative indents write
			// nothing.
			if ((int) indent > 0)
			{
				RtfHelper.addControlWordParam(tableGroupAcc, "trleft", (int) indent, false);
			}

			RSHAlign align = tableStyle.getHAlign();
			// Left alignment writes nothing because it is the RTF row default.
			if (align.isLeft())
			{
			}
			else if (align.isCenter())
			{
				RtfHelper.addControlWord(tableGroupAcc, "trqc");
			}
			else if (align.isRight())
			{
				RtfHelper.addControlWord(tableGroupAcc, "trqr");
			}
			else
			{
				throw Err.errM(align);
			}

			setRowHeight(tableGroupAcc, row.getStyle().tryGetHeight());

			if (options.getAutofit())
			{
				RtfHelper.addControlWordParam(tableGroupAcc, "trautofit", 1, false);
			}

			addCellDefinitions(tableStyle, row, tableGroupAcc, indent, topMargin, bottomMargin, rsTable);
			endRowFormatting(tableGroupAcc, nesting, defBehind);
		}

		/// <summary>
		/// Writes each cell's properties followed by its right boundary. indent starts at the table
		/// indent and grows by each cell's width, including covered cells. A cellx is written only
		/// when the next defined cell starts and once at the end. With widths 1000, 500 (covered by
		/// a column span) and 800 at indent 0, the output is cellx1500 and cellx2300, so the first
		/// cell spans both columns.
		/// </summary>
		private void addCellDefinitions(TableStyle tableStyle, EVDOM.EVTableRowNode row, RtfGroupAccumulator optionsGroupAcc, long indent,
										int topMargin, int bottomMargin, RtfRowSpanStateTable rsTable)
		{
			var colNum = 0;
			EVDOM.EVTableCellNode evCell;
			//bedąca w biegnacym spanie
			TableCellBorders latestBorder = null;
			// Marks that at least one cell was defined, so the last defined cell's right border is
			// written before the final cellx.
			var spanInProgres = false;
			row.reset();
			while (true)
			{
				if ((evCell = row.tryGetNextCell()) != null)
				{
					TableCellStyle cellStyle = evCell.getStyle();
					RtfCellWidth width;

					if (cellStyle.isVisible())
					{
						VisibleCell cell = cellStyle.asVisible();
						width = RtfCellWidth.createAbsoluteLength(cell.getWidth());
						if (colNum != 0)
						{
							// Closes the previous defined cell at the running position, which
							// already includes any column-spanned covered cells.
							RtfHelper.addControlWordParam(optionsGroupAcc, "cellx", ((int) indent), false);
						}

						// Only the first row of a vertical merge carries clvmgf; the flag is
						// cleared in changeSpanTablesAfter.
						if (rsTable.get(colNum).getFirst())
						{
							RtfHelper.addControlWord(optionsGroupAcc, "clvmgf");
						}

						//wpisuje bordery
						setBorders(optionsGroupAcc, cell);
						// dostawia v align
						setVAlign(optionsGroupAcc, cell);
						// The table background is passed so a transparent cell can fall back to
						// it.
						setCellBackground(optionsGroupAcc, tableStyle.getBackgroundStyle(), cell.getBackgroundStyle());
						// The row-wide minimum top and bottom margins are used here, not the
						// cell's own; any excess is handled by the wrapper table.
						addPaddings(optionsGroupAcc, cell, topMargin, bottomMargin, colNum);
						latestBorder = cell.getBorders();
						spanInProgres = true;
					}
					else if (cellStyle.isCovered())
					{
						CoveredCell cell = cellStyle.asCovered();
						width = RtfCellWidth.createAbsoluteLength(cell.getWidth());
						// Only covered cells inside a running vertical merge are defined; those
						// covered by a column span only add their width.
						if (rsTable.get(colNum).getLeft() > 0)
						{
							if (colNum != 0)
							{
								RtfHelper.addControlWordParam(optionsGroupAcc, "cellx", ((int) indent), false);
							}

							var coveredBorders = cell.getBorders();
							latestBorder = coveredBorders;
							spanInProgres = true;
							if (rsTable.get(colNum).getLeft() > 0)
							{
								setBorder(optionsGroupAcc, "clbrdrl", coveredBorders.getLeft());
							}

							// A count of 1 means this is the merge's last row, so the bottom
							// border is written only here.
							if (rsTable.get(colNum).getLeft() == 1)
							{
								setBorder(optionsGroupAcc, "clbrdrb", coveredBorders.getBottom());
							}

							RtfHelper.addControlWord(optionsGroupAcc, "clvmrg");
						}
					}
					else
					{
						throw Err.errM(cellStyle);
					}
					// Percentage widths add nothing, so boundaries after them do not move.
					indent = indent + getRealWidth(width);
					colNum++;
					continue;
				}
				
				//jeżeli mamy niezakończony span to dostawiamy border right
				if (spanInProgres)
				{
					// Right borders are not written per cell; only the last defined cell gets one.
					setBorder(optionsGroupAcc, "clbrdrr", latestBorder.getRight());
				}

				RtfHelper.addControlWordParam(optionsGroupAcc, "cellx", ((int) indent), false);
				return;
			}
		}
	

		/// <summary>
		/// A missing height writes nothing, leaving the height to RTF.
		/// </summary>
		private void setRowHeight(RtfGroupAccumulator optionsGroup, RSRowHeight rowHeightOrNull)
		{
			if (rowHeightOrNull != null)
			{
				RtfHelper.addControlWordParam(optionsGroup, "trrh", RtfHelper.lengthToTwips(rowHeightOrNull.getHeight()), false);
			}
		}

		/// <summary>
		/// Decides whether the row is a repeated header row and what its row index is. With
		/// headerBeg 2, rows 0 and 1 get trhdr with index 0 and 1, row 2 gets trhdr with index 0,
		/// and row 3 and later get no trhdr and index 0. Without a header, every row gets index 0.
		/// </summary>
		private void setTableHeader(RtfGroupAccumulator optionsGroupAcc, int rowNum, int headerBeg)
		{
			int begRow;
			bool ifNewRow;
			if (headerBeg >= 0)
			{
				if (rowNum < headerBeg)
				{
					begRow = 0;
					ifNewRow = true;
				}
				else if (headerBeg == rowNum)
				{
					begRow = headerBeg;
					ifNewRow = true;
				}
				else
				{
					begRow = rowNum;
					ifNewRow = false;
				}
			}
			else
			{
				begRow = rowNum;
				ifNewRow = false;
			}

			if (ifNewRow)
			{
				RtfHelper.addControlWord(optionsGroupAcc, "trhdr");
			}

			setRowNumber(optionsGroupAcc, begRow, rowNum);
		}

		private void setVAlign(RtfGroupAccumulator optionsGroupAcc, VisibleCell visible)
		{
			RSVAlign alignIndex = visible.getVAlign();
			if (alignIndex.isTop())
			{
			}
			else if (alignIndex.isBottom())
			{
				RtfHelper.addControlWord(optionsGroupAcc, "clvertalb");
			}
			else if (alignIndex.isMiddle())
			{
				RtfHelper.addControlWord(optionsGroupAcc, "clvertalc");
			}
			else
			{
				throw Err.errM(alignIndex);
			}
		}

		/// <summary>
		/// A solid cell color wins; gradient and image backgrounds count as transparent. A
		/// transparent cell falls back to the table's solid color, and if both are transparent
		/// nothing is written. The color is written as its index in the style table's color array.
		/// </summary>
		private void setCellBackground(RtfGroupAccumulator optionsGroupAcc, BackgroundStyle tableBgStyle, BackgroundStyle cellBgStyle)
		{
			Color cBackground;
			if (cellBgStyle.isSolidFill())
			{
				cBackground = cellBgStyle.asSolidFill();
			}
			else if (cellBgStyle.isGradientFill())
			{
				cBackground = Color.createTransparent();
			}
			else if (cellBgStyle.isImageBackground())
			{
				cBackground = Color.createTransparent();
			}
			else
			{
				throw Err.errM(cellBgStyle);
			}
			Color tBackground;
			if (tableBgStyle.isSolidFill())
			{
				tBackground = tableBgStyle.asSolidFill();
			}
			else if (tableBgStyle.isGradientFill())
			{
				tBackground = Color.createTransparent();
			}
			else if (tableBgStyle.isImageBackground())
			{
				tBackground = Color.createTransparent();
			}
			else
			{
				throw Err.errM(cellBgStyle);
			}


			if (cBackground.isTransparent())
			{
				if (tBackground.isTransparent())
				{
				}
				else if (tBackground.isColor())
				{
					RtfHelper.addControlWordParam(optionsGroupAcc, "clcbpat", this.styleTable.getColorArray().getIndexOfElem(tBackground.asColor()), false);
				}
				else
				{
					throw Err.errM(tBackground);
				}
			}
			else if (cBackground.isColor())
			{
				RtfHelper.addControlWordParam(optionsGroupAcc, "clcbpat", this.styleTable.getColorArray().getIndexOfElem(cBackground.asColor()), false);
			}
			else
			{
				throw Err.errM(cBackground);
			}
		}

		/// <summary>
		/// Percentage widths have no fixed twips value here and count as 0.
		/// </summary>
		private static long getRealWidth(RtfCellWidth width)
		{
			if (width.isPercentage())
			{
				return 0L;
			}
			else if (width.isAbsoluteLength())
			{
				return RtfHelper.lengthToTwips(width.asAbsoluteLength());
			}
			else
			{
				throw Err.errM(width);
			}
		}

		/// <summary>
		/// Called twice per top-level row and once per nested row; only the call with defBehind set
		/// ends the row. A nested child accumulator is closed on every call.
		/// </summary>
		private static void endRowFormatting(RtfGroupAccumulator optionsGroupAcc, int nesting, bool defBehind)
		{
			if (nesting > 1)
			{
				if (defBehind)
				{
					RtfHelper.addControlWord(optionsGroupAcc, "nestrow");
				}
				optionsGroupAcc.done();
			}
			else if (defBehind)
			{
				RtfHelper.addControlWord(optionsGroupAcc, "row");
			}
		}

		/// <summary>
		/// Nested tables put their row properties in the ignorable nesttableprops destination ahead
		/// of trowd.
		/// </summary>
		private void startRowFromatting(RtfGroupAccumulator optionsGroupAcc, int nesting)
		{
			if (nesting > 1)
			{
				RtfHelper.addControlWord(optionsGroupAcc, "*");
				RtfHelper.addControlWord(optionsGroupAcc, "nesttableprops");
			}
			
			RtfHelper.addControlWord(optionsGroupAcc, "trowd");
		}

		/// <summary>
		/// Writes top, left and bottom borders only; the right border is written once per row in
		/// addCellDefinitions.
		/// </summary>
		private void setBorders(RtfGroupAccumulator optionsGroupAcc, VisibleCell visible)
		{
			RtfHelper.addControlWord(optionsGroupAcc, "brdrtbl");
			var borders = visible.getBorders();
			//top
			setBorder(optionsGroupAcc, "clbrdrt", borders.getTop());
			//left
			setBorder(optionsGroupAcc, "clbrdrl", borders.getLeft());
			//bottom
			setBorder(optionsGroupAcc, "clbrdrb", borders.getBottom());
		}

		private static void setRowNumber(RtfGroupAccumulator optionsGroupAcc, int begRow, int rowNum)
		{
			// irow and irowband always get the same value, computed in setTableHeader.
			RtfHelper.addControlWordParam(optionsGroupAcc, "irow", rowNum - begRow, false);
			RtfHelper.addControlWordParam(optionsGroupAcc, "irowband", rowNum - begRow, false);
		}

		/// <summary>
		/// Padding units word value 3 means twips in RTF. The row-wide top margin is written only
		/// for column 0, and each padding is written only when greater than zero.
		/// </summary>
		private static void addPaddings(RtfGroupAccumulator optionsGroupAcc, VisibleCell visible, int topMargin, int bottomMargin, int colNum)
		{
			int leftMargin;
			int rightMargin;
			var margin = visible.getMargin();
			leftMargin = RtfHelper.lengthToTwips(margin.getLeft());
			rightMargin = RtfHelper.lengthToTwips(margin.getRight());

			if (colNum == 0 && topMargin > 0)
			{
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadl", topMargin, false);
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadfl", 3, false);
			}

			if (leftMargin > 0)
			{
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadt", leftMargin, false);
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadft", 3, false);
			}

			// The row-wide minimum bottom margin applies to every visible cell.
			if (bottomMargin > 0)
			{
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadb", bottomMargin, false);
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadfb", 3, false);
			}

			if (rightMargin > 0)
			{
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadr", rightMargin, false);
				RtfHelper.addControlWordParam(optionsGroupAcc, "clpadfr", 3, false);
			}
		}

		/// <summary>
		/// The border word is always written; a line style of none adds nothing after it, while
		/// other styles add the line type, width in twips and color.
		/// </summary>
		private void setBorder(RtfGroupAccumulator optionsGroupAcc, string borderType, RSBorderLine border)
		{
			RtfHelper.addControlWord(optionsGroupAcc, borderType);

			string systemName;
			LineStyle style = border.getLineStyle();
			if (style.isNone())
			{
			}
			else
			{
				if (style.isSolid())
				{
					systemName = "brdrs";
				}
				else if (style.isDotted())
				{
					systemName = "brdrdot";
				}
				else if (style.isDashed())
				{
					systemName = "brdrdash";
				}
				else if (style.isDotdash())
				{
					systemName = "brdrdashd";
				}
				else
				{
					throw Err.errM(style);
				}
				
				RtfHelper.addControlWord(optionsGroupAcc, systemName);
				RtfHelper.addControlWordParam(optionsGroupAcc, "brdrw", RtfHelper.lengthToTwips(border.getThickness()), false);
				RtfHelper.setBorderColor(optionsGroupAcc, this.styleTable.getColorArray(), border.getColor());
			}
		}

		/// <summary>
		///  Znacznik sporzadzony do wewnetrznych potrzeb konwertera
		/// </summary>
		public class EVTableNodeImplAnonymousInnerClass : EVDOM.EVTableNode
		{
			/// <summary>
			/// Holds the margins and content for the wrapper table and creates its single row up
			/// front; the table style is left-aligned with zero indent and a transparent
			/// background.
			/// </summary>
			public EVTableNodeImplAnonymousInnerClass(RtfTableConverter outerInstance, Length width, Length leftMargin, Length rightMargin,
													  int curTopMargin, int topMargin, int curBottomMargin, int bottomMargin, EVDOM.EVContentNode cellContent)
			{
				this.outerInstance = outerInstance;
				this.width = width;
				this.leftMargin = leftMargin;
				this.rightMargin = rightMargin;
				this.curTopMargin = curTopMargin;
				this.topMargin = topMargin;
				this.curBottomMargin = curBottomMargin;
				this.bottomMargin = bottomMargin;
				this.cellContent = cellContent;
				this.curRowOrNull = new EVTableRowNodeImplAnonymousInnerClass(this);
				this.tableStyle = TableStyle.create(RSHAlign.createLeft(), LengthHelper.createZero(), null, false, BackgroundStyle.createSolidFill(Color.createTransparent()));
			}

			private EVDOM.EVTableRowNode curRowOrNull;
			private readonly TableStyle tableStyle;

			public virtual TableStyle getStyle()
			{
				return tableStyle;
			}

			/// <summary>
			/// Hands out the single row once and then null, so tryProcessRows runs its row loop
			/// exactly once.
			/// </summary>
			public virtual EVDOM.EVTableRowNode tryGetNextRow()
			{
				EVDOM.EVTableRowNode result;
				if (curRowOrNull == null)
				{
					result = null;
				}
				else
				{
					var temp = curRowOrNull;
					curRowOrNull = null;
					result = temp;
				}

				return result;
			}

			private readonly RtfTableConverter outerInstance;

			public readonly int bottomMargin;
			public readonly EVDOM.EVContentNode cellContent;
			public readonly int curBottomMargin;
			public readonly int curTopMargin;
			public readonly Length leftMargin;
			public readonly Length rightMargin;
			public readonly int topMargin;
			public readonly Length width;

			/// <summary>
			///  Znacznik wiersza nie wyeksportowany zrodlowo, sporzadzony do wewnetrznych potrzeb konwertera
			/// </summary>
			public class EVTableRowNodeImplAnonymousInnerClass : EVDOM.EVTableRowNode
			{
				/// <summary>
				/// The cell is created once and kept as originalCellOrNull, so reset can hand it
				/// out again on each pass.
				/// </summary>
				public EVTableRowNodeImplAnonymousInnerClass(EVTableNodeImplAnonymousInnerClass outerInstance)
				{
					this.outerInstance = outerInstance;
					tableRowStyle = TableRowStyle.create(null);
					curCellOrNull = new EVTableCellNodeImplAnonymousInnerClass(this);
					originalCellOrNull = curCellOrNull;
				}

				private readonly TableRowStyle tableRowStyle;
				private EVDOM.EVTableCellNode curCellOrNull;
				private readonly EVDOM.EVTableCellNode originalCellOrNull;

				public virtual TableRowStyle getStyle()
				{
					return tableRowStyle;
				}

				/// <summary>
				/// Returns the single cell once per pass and null after it; callers call reset
				/// before each pass.
				/// </summary>
				public virtual EVDOM.EVTableCellNode tryGetNextCell()
				{
					EVDOM.EVTableCellNode result;
					if (curCellOrNull == null)
					{
						result = null;
					}
					else
					{
						var temp = curCellOrNull;
						curCellOrNull = null;
						result = temp;
					}

					return result;
				}

				public virtual void reset()
				{
					curCellOrNull = originalCellOrNull;
				}

				/// <summary>
				/// Fixed at 1 so the span tables for the wrapper are one column wide.
				/// </summary>
				public virtual int getCellCount()
				{
					return 1;
				}

				private EVTableNodeImplAnonymousInnerClass outerInstance;
				/// <summary>
				/// Znacznik komórki nie wyeksportowany zrodlowo, sporzadzony do wewnetrznych potrzeb konwertera.
				/// Klasa odpowiedzialna za tworzenie tabelki wewnątrz rozszerzonej tabeli, ponieważ w rtf-ie to co w tabeli (ale poza komórkami) jest zawsze o szerokosci rozszerzonej tabeli
				/// </summary>
				public class EVTableCellNodeImplAnonymousInnerClass : EVDOM.EVTableCellNode
				{
					/// <summary>
					/// Built on each call: no borders, one column and one row, top aligned,
					/// transparent background. The width is the outer width minus both side
					/// margins, and the vertical margins are the cell's excess over the row
					/// minimums, converted back from twips.
					/// </summary>
					public virtual TableCellStyle getStyle()
					{
						var borderLineTop = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createZero(), Color.createTransparent());
						Length width = LengthHelper.sub(LengthHelper.sub(outerInstance.outerInstance.width, outerInstance.outerInstance.leftMargin), outerInstance.outerInstance.rightMargin);
						var margin = RSMargin.create(LengthHelper.createZero(), LengthHelper.createZero(), RtfHelper.twipsToLength(outerInstance.outerInstance.curTopMargin - outerInstance.outerInstance.topMargin), RtfHelper.twipsToLength(outerInstance.outerInstance.curBottomMargin - outerInstance.outerInstance.bottomMargin));
						var backgorund = BackgroundStyle.createSolidFill(Color.createTransparent());
						return TableCellStyle.createVisible(VisibleCell.create(TableCellBorders.create(borderLineTop, borderLineTop, borderLineTop, borderLineTop), width, 1, 1, RSVAlign.createTop(), margin, backgorund));
					}

					/// <summary>
					/// Never covered, so the converters always treat it as a visible cell.
					/// </summary>
					public virtual bool isCovered()
					{
						return false;
					}

					public virtual EVDOM.EVContentNode getContent()
					{
						return outerInstance.outerInstance.cellContent;
					}

					public EVTableCellNodeImplAnonymousInnerClass(EVTableRowNodeImplAnonymousInnerClass outerInstance1)
					{
						this.outerInstance = outerInstance1;
					}

					private EVTableRowNodeImplAnonymousInnerClass outerInstance;
				}
			}
		}

	}

}
