/*
 * Converts a parsed RTF document into an EV report schema: page settings are copied, and the body
 * and the header/footer blocks are walked element by element, turning paragraphs, page breaks and
 * table rows into EV content. Consecutive table rows with the same indent and right edge are
 * collected in a TableAccumulator and flushed into one EVTable when a paragraph, a page break, a
 * mismatching row or the end of the content arrives. Tables are built in phases: cellx positions
 * become sorted column bars, each row is laid onto those bars as present and covered cells, row
 * spans are resolved, and then borders, widths and cell content are filled in. Cell content is
 * converted recursively with the cell's background colour, so that default font colours can be
 * picked for contrast. The code reassigns the result of every add, put and set call, so each step
 * works on the returned value rather than on a change made in place.
 */
using System;
using genrap.geom.converter.rtfimport.types;
using genrap.convertschema.rtf;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using com.ms.vjsharp.util;
using java.lang;
using ocean.common;
using RGB = genrap.ui.compLib.types.RGB;

namespace genrap.geom.converter.rtfimport.impl
{
	public partial class RtfDocumentToEVReportConverter
	{
		/// <summary>
		/// Used as the fallback when a transparent colour is interpolated, as the background that
		/// triggers white text for embossed or engraved fonts, and as the automatic font colour on
		/// light cell backgrounds.
		/// </summary>
		private const String BLACK_COLOR = "#000000";
		/// <summary>
		/// Used as the fallback when a transparent background is measured for automatic font
		/// colour, and as the font colour chosen on dark backgrounds.
		/// </summary>
		private const String WHITE_COLOR = "#ffffff";

		/// <summary>
		/// Entry point. The body is converted with Background.createNone, so body fonts keep their
		/// own colours; only content inside table cells gets a present background that enables
		/// automatic font colours.
		/// </summary>
		public static EVReportSchema convert(RtfDocument rtfDoc)
		{
			EVContent evContent = convertContent(rtfDoc.getContent(), Background.createNone());

			PageDim pageSize = rtfDoc.getSettings().getPageSize();
			RSMargin margins = rtfDoc.getSettings().getMargins();
			Length defTab = rtfDoc.getSettings().getDefTab();

			return EVReportSchema.create(
				pageSize,
				margins,
				evContent,
				convertHeaders(rtfDoc),
				defTab
			);
		}

		/// <summary>
		/// The first-page header/footer is optional and may stay null, while the normal one is
		/// always converted. The fourth argument is passed as null here.
		/// </summary>
		private static EVReportHeaders convertHeaders(RtfDocument rtfDoc)
		{
			Length topSpace = rtfDoc.getSettings().getHf().getTopSpace();
			Length bottomSpace = rtfDoc.getSettings().getHf().getBottomSpace();
			EVHeaderFooter firstPageHF = tryConvertHF(rtfDoc.getSettings().getHf().tryGetFirst());
			EVHeaderFooter normalHF = convertHF(rtfDoc.getSettings().getHf().getNormal());

			return EVReportHeaders.create(
				topSpace,
				bottomSpace,
				firstPageHF,
				null,
				normalHF
			);
		}

		/// <summary>
		/// Header and footer are converted with the same element loop as the body, so they may also
		/// contain tables and page breaks.
		/// </summary>
		private static EVHeaderFooter convertHF(RtfHeaderFooter hf)
		{
			EVContent header = EVContent.create(convertContentElems(hf.getHeader(), Background.createNone()));
			EVContent footer = EVContent.create(convertContentElems(hf.getFooter(), Background.createNone()));

			return EVHeaderFooter.create(header, footer);
		}
		/// <summary>
		/// Null-tolerant variant of convertHF, used for the optional first-page header/footer.
		/// </summary>
		private static EVHeaderFooter tryConvertHF(RtfHeaderFooter hfOrNull)
		{ 
			if (hfOrNull == null) return null;

			EVContent header = EVContent.create(convertContentElems(hfOrNull.getHeader(), Background.createNone()));
			EVContent footer = EVContent.create(convertContentElems(hfOrNull.getFooter(), Background.createNone()));

				return EVHeaderFooter.create(header, footer);
		}
		
		private static EVContent convertContent(RtfContentElems rtfContentElems, Background bg)
		{
			EVContentElems elems = convertContentElems(rtfContentElems, bg);

			return EVContent.create(elems);
		}

		
		/// <summary>
		/// Walks the elements in order while keeping three pieces of state: the table being
		/// accumulated, the output list, and the border set of the last paragraph. A row either
		/// joins the open table or flushes it and starts a new one (see convertRow). A paragraph or
		/// page break first flushes any open table. Any other element kind throws. For example, the
		/// sequence row, row, paragraph, row yields a table of two rows, the paragraph, and a table
		/// of one row.
		/// </summary>
		private static EVContentElems convertContentElems(RtfContentElems rtfContentElems, Background bg)
		{
			TableAccumulator accumulatedTable = getEmptyTableAccumulator();
			EVContentElems contentElems = EVContentElems.EMPTY;
			
			// Never reset by rows or page breaks; mergeParBorders checks whether the previous
			// output element is really a paragraph before merging.
			RtfBorderSet lastBordersOrNull = null;
			for (int i = 0; i < rtfContentElems.size(); i++)
			{
				RtfContentElem elem = rtfContentElems.get(i);
				if (elem.isRow())
				{
					RowConvertResult result = convertRow(accumulatedTable, contentElems, elem.asRow());
					accumulatedTable = result.getAccumulatedTable();
					contentElems = result.getNewContentElems();
				}
				else if (elem.isPar())
				{
					RtfPar rtfPar = elem.asPar();

					// An open table must be emitted before the paragraph so that the output keeps
					// the source order.
					if (accumulatedTable.getRows().size() > 0)
					{
						contentElems = contentElems.add(EVContentElem.createTable(convertTable(accumulatedTable)));
						accumulatedTable = getEmptyTableAccumulator();
					}

					RtfBorderSet borders = rtfPar.getStyles().getBorders();
					contentElems = mergeParBorders(contentElems, lastBordersOrNull, rtfPar, borders, bg);
					// Remembered so the next paragraph can decide whether it belongs to the same
					// bordered group.
					lastBordersOrNull = borders;
				}
				else if (elem.isPageBr())
				{
					if (accumulatedTable.getRows().size() > 0)
					{
						contentElems = contentElems.add(EVContentElem.createTable(convertTable(accumulatedTable)));
						accumulatedTable = getEmptyTableAccumulator();
					}

					contentElems = contentElems.add(EVContentElem.createPageBr());
				}
				else
				{
					throw Err.errM(elem);
				}
			}

			// Flushes a table that runs up to the end of the content, since no following element
			// triggers the flush.
			if (accumulatedTable.getRows().size() > 0)
			{
				contentElems = contentElems.add(EVContentElem.createTable(convertTable(accumulatedTable)));
			}

			return contentElems;
		}

		/// <summary>
		/// Zero indent, zero width, no rows and no cell positions. convertRow relies on the empty
		/// row list to detect the first row of a new table.
		/// </summary>
		private static TableAccumulator getEmptyTableAccumulator()
		{
			return TableAccumulator.create(0, 0, RowAccumulator.EMPTY, CellBarPosDict.EMPTY);
		}

		/// <summary>
		/// Joins consecutive paragraphs that have equal border sets into one bordered box. The
		/// previous paragraph loses its bottom border, and the new paragraph's top border is
		/// replaced by the set's between border. For example, three paragraphs with the same box
		/// show the outer top once, the between line twice and the outer bottom once. If the
		/// previous output element is a table or page break, the paragraph is added unchanged.
		/// </summary>
		private static EVContentElems mergeParBorders(EVContentElems contentElems, RtfBorderSet lastBordersOrNull,
		                                              RtfPar rtfPar, RtfBorderSet borders, Background bg)
		{
			if (lastBordersOrNull != null && lastBordersOrNull.eq(borders))
			{
				// lastBordersOrNull is only non-null after a paragraph has been added, so the list
				// is not empty here.
				int lastIndex = contentElems.size() - 1;
				EVContentElem lastElem = contentElems.get(lastIndex);
				if (lastElem.isPar())
				{
					RSParBorder rsBorder =
						lastElem.asPar().getBorder().setBottom(convertBorder(RtfBorder.createNone()));
					EVPar evPar = lastElem.asPar().setBorder(rsBorder);
					EVContentElem evParElem = EVContentElem.createPar(evPar);
					contentElems = contentElems.put(lastIndex, evParElem);

					RtfBorderSet rtfBorder = borders.setTop(borders.getBetween());
					// Only the local copy is changed; the source paragraph in the RTF content
					// stays as it was.
					rtfPar = rtfPar.setStyles(rtfPar.getStyles().setBorders(rtfBorder));
				}
				else if (lastElem.isTable() || lastElem.isPageBr())
				{
					// do not process
				}
				else
				{
					throw Err.errM(lastElem);
				}
			}

			contentElems = contentElems.add(createPar(rtfPar, bg));
			return contentElems;
		}

		/// <summary>
		/// The paragraph font comes from the paragraph styles, while every run in convertParElems
		/// gets its own font. The background argument is passed on so that both can resolve
		/// automatic colours.
		/// </summary>
		private static EVContentElem createPar(RtfPar rtfPar, Background bg)
		{
			RtfParStyles parStyles = rtfPar.getStyles();

			EVPar evPar = EVPar.create(
				convertRtfFontToRSFont(rtfPar.getStyles().getFont(), bg),
				parStyles.getHTabPos(),
				parStyles.getMargins(),
				convertBorders(parStyles),
				convertAlign(parStyles),
				parStyles.getDirection(),
				parStyles.getLineSpacing(),
				parStyles.getIndent(),
				convertParElems(rtfPar, bg),
				true,
				EVBackgroundStyle.create(parStyles.getBackgroundStyle().getSolidFill())
				);
			return EVContentElem.createPar(evPar);
		}

		/// <summary>
		/// RTF alignment is stored relative to reading direction, so for right-to-left paragraphs
		/// left and right are swapped, while center and justify are kept. Any other direction or
		/// alignment kind throws.
		/// </summary>
		private static RSTextAlign convertAlign(RtfParStyles rtfParStyles)
		{
			RSTextAlign align = rtfParStyles.getAlign();
			RSDirection dir = rtfParStyles.getDirection();

			if (dir.isLeftToRight())
			{
				// do not change anything, it should be ok
			}
			else if (dir.isRightToLeft())
			{
				if (align.isLeft())
				{
					align = RSTextAlign.createRight();
				}
				else if (align.isCenter())
				{
					// do not change anything
				}
				else if (align.isRight())
				{
					align = RSTextAlign.createLeft();
				}
				else if (align.isJustify())
				{
					// do not change anything
				}
				else
				{
					throw Err.errM(align);
				}
			}
			else
			{
				throw Err.errM(dir);
			}
			return align;
		}

		/// <summary>
		/// Maps a hyperlink start to either an anchor link or an address link; any other
		/// destination kind throws.
		/// </summary>
		private static EVParElemKind processLinkStart(LinkDest linkDest)
		{
			EVParElemKind evParElemKind;
			if (linkDest.isAnchor())
			{
				evParElemKind = EVParElemKind.createLinkStart(EVLink.create(EVLinkDest.createAnchor(linkDest.asAnchor())));
			}
			else if (linkDest.isAddress())
			{
				evParElemKind = EVParElemKind.createLinkStart(EVLink.create(EVLinkDest.createAddress(linkDest.asAddress())));
			}
			else
			{
				throw Err.errM(linkDest);
			}
			return evParElemKind;
		}

		/// <summary>
		/// Only page number and page count fields are supported; any other field kind throws.
		/// </summary>
		private static EVParElemKind processLocalExpr(LocalExpr local)
		{
			EVParElemKind evParElemKind;
			if (local.isPageNr())
			{
				evParElemKind = EVParElemKind.createLocalExpr(EVLocalExpr.createPageNr());
			}
			else if (local.isPagesCount())
			{
				evParElemKind = EVParElemKind.createLocalExpr(EVLocalExpr.createPagesCount());
			}
			else
			{
				throw Err.errM(local);
			}

			return evParElemKind;
		}

		/// <summary>
		/// Decides whether a row continues the open table. The row's width is the cellx value of
		/// its last cell definition, or 0 when it has none. A first row sets the table's indent and
		/// width. A later row joins only if both match; otherwise the open table is emitted and a
		/// fresh accumulator is started with this row's indent and width. For example, rows with
		/// last cellx 5000, 5000 and 6000 give one table of two rows followed by a new table.
		/// </summary>
		private static RowConvertResult convertRow(TableAccumulator accumulatedTable, EVContentElems contentElems,
		                                           RtfRow rtfRow)
		{
			bool doAdd;
			RtfRowDef rtfRowDef = rtfRow.getRowDef();
			int indent = rtfRowDef.getIndent();
			int rowWidth = 0;

			int cellsSize = rtfRowDef.getCellDefs().size();
			if (cellsSize > 0)
			{
				rowWidth = rtfRowDef.getCellDefs().get(cellsSize - 1).getCellxVal();
			}

			if (accumulatedTable.getRows().size() == 0)
			{
				doAdd = true;
				accumulatedTable = setFirstRowOptions(accumulatedTable, indent, rowWidth);
			}
			else if (accumulatedTable.getIndent() != indent || accumulatedTable.getRowWidth() != rowWidth)
			{
				doAdd = false;
			}
			else
			{
				doAdd = true;
			}

			if (!doAdd)
			{
				contentElems = contentElems.add(EVContentElem.createTable(convertTable(accumulatedTable)));
				accumulatedTable = getEmptyTableAccumulator();
				accumulatedTable = accumulatedTable.setIndent(indent).setRowWidth(rowWidth);
			}

			// Every row's cell positions are added to the table-wide dictionary, so rows with
			// different cell splits share one set of column bars.
			accumulatedTable = fillDict(accumulatedTable, rtfRowDef);
			accumulatedTable = addRow(accumulatedTable, rtfRow);

			return RowConvertResult.create(accumulatedTable, contentElems);
		}

		private static TableAccumulator setFirstRowOptions(TableAccumulator accumulatedTable, int indent, int rowWidth)
		{
			accumulatedTable = accumulatedTable.setIndent(indent).setRowWidth(rowWidth);
			return accumulatedTable;
		}

		/// <summary>
		/// Registers each cellx value of the row definition as a string key in the table's position
		/// dictionary; the keys are later parsed back into integers in CellBarPosArrayCreator.
		/// </summary>
		private static TableAccumulator fillDict(TableAccumulator accumulatedTable, RtfRowDef rowDef)
		{
			RtfCellDefs cellDefs = rowDef.getCellDefs();

			for (int i = 0; i < cellDefs.size(); i++)
			{
				int cellxVal = cellDefs.get(i).getCellxVal();
				String pos = tryConvertIntToString(cellxVal);
				if (pos != null)
				{
					accumulatedTable = addDictKey(accumulatedTable, pos);
				}
			}

			return accumulatedTable;
		}

		/// <summary>
		/// Converts the four sides of the paragraph's own border set; any merging with neighbouring
		/// paragraphs has already been applied to the styles by mergeParBorders.
		/// </summary>
		private static RSParBorder convertBorders(RtfParStyles parStyles)
		{

			return RSParBorder.create(
				convertBorder(parStyles.getBorders().getLeft()),
				convertBorder(parStyles.getBorders().getRight()),
				convertBorder(parStyles.getBorders().getTop()),
				convertBorder(parStyles.getBorders().getBottom())
			);
		}

		/// <summary>
		/// Renders the cellx value as a decimal string, for example 2880 gives "2880".
		/// </summary>
		private static String tryConvertIntToString(int cellxVal)
		{
			return Integer.toString(cellxVal);
		}

		private static TableAccumulator addDictKey(TableAccumulator accumulatedTable, String key)
		{
			accumulatedTable = accumulatedTable.setPosDict(accumulatedTable.getPosDict().put(CellBarPos.create(key)));
			return accumulatedTable;
		}

		private static TableAccumulator addRow(TableAccumulator accumulatedTable, RtfRow rtfRow)
		{
			accumulatedTable = accumulatedTable.setRows(accumulatedTable.getRows().add(rtfRow));
			return accumulatedTable;
		}

		/// <summary>
		/// Runs whose font is marked hidden are skipped entirely, so they produce no element and
		/// keep no font.
		/// </summary>
		private static EVParElems convertParElems(RtfPar rtfPar, Background bg)
		{
			EVParElems elems = EVParElems.EMPTY;
			for (int i = 0; i < rtfPar.getElems().size(); i++)
			{
				RtfParElem elem = rtfPar.getElems().get(i);

				RtfFont rtfFont = elem.getFont();
				if (rtfFont.getHidden()) continue;

				RtfParElemKind rtfKind = elem.getKind();
				RSFont font = convertRtfFontToRSFont(rtfFont, bg);
				EVParElemKind kind = convertEVParElemKind(rtfKind, rtfFont);
				elems = elems.add(EVParElem.create(font, kind));
			}

			return elems;
		}

		/// <summary>
		/// Dispatches on the run kind; the text kind needs the font for the uppercase flag. Any
		/// unknown kind throws.
		/// </summary>
		private static EVParElemKind convertEVParElemKind(RtfParElemKind rtfKind, RtfFont rtfFont)
		{
			EVParElemKind evParElemKind;
			if (rtfKind.isText())
			{
				evParElemKind = convertTextElem(rtfKind.asText(), rtfFont);
			}
			else if (rtfKind.isImage())
			{
				evParElemKind = EVParElemKind.createImage(rtfKind.asImage());
			}
			else if (rtfKind.isAnchor())
			{
				evParElemKind = EVParElemKind.createAnchor(rtfKind.asAnchor());
			}
			else if (rtfKind.isBr())
			{
				evParElemKind = EVParElemKind.createBr();
			}
			else if (rtfKind.isHTab())
			{
				evParElemKind = EVParElemKind.createHTab();
			}
			else if (rtfKind.isNbsp())
			{
				// A non-breaking space becomes an ordinary text element.
				evParElemKind = EVParElemKind.createText(" ");
			}
			else if (rtfKind.isLinkEnd())
			{
				evParElemKind = EVParElemKind.createLinkEnd();
			}
			else if (rtfKind.isLinkStart())
			{
				evParElemKind = processLinkStart(rtfKind.asLinkStart().getDest());
			}
			else if (rtfKind.isLocalExpr())
			{
				evParElemKind = processLocalExpr(rtfKind.asLocalExpr());
			}
			else
			{
				throw Err.errM(rtfKind);
			}

			return evParElemKind;
		}

		/// <summary>
		/// Applies the font's uppercase flag to the text itself, since the resulting element only
		/// carries the text.
		/// </summary>
		private static EVParElemKind convertTextElem(String text, RtfFont rtfFont)
		{
			if (rtfFont.getUppercase())
			{
				text = text.ToUpper();
			}

			return EVParElemKind.createText(text);
		}

		/// <summary>
		/// Copies all font attributes. For embossed or engraved text on a black background the text
		/// colour is forced to white; for example a run with default colour on a black highlight
		/// ends up white.
		/// </summary>
		private static RSFont convertRtfFontToRSFont(RtfFont font, Background bg)
		{
			String fontName = font.getFontName();
			Length size = font.getFontSize();
			Length density = font.getDensity();
			Color color = convertRtfFontColor(font, bg);
			Color bgColor = font.getBgColor();
			bool bold = font.getBold();
			bool italic = font.getItalic();
			Strike strike = font.getStrike();
			SubSup subSup = font.getSubSup();
			Underline underline = font.getUnderline();
			Shade shade = font.getShade();

			if (font.getEmboss() || font.getEngrave())
			{
				if (font.getBgColor().eq(Color.createColor(BLACK_COLOR)))
				{
					color = Color.createColor(WHITE_COLOR);
				}
			}

			return RSFont.create(fontName, size, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
		}

		/// <summary>
		/// With no background the font colour is used as given. Inside a table cell, a font marked
		/// as default colour gets black or white depending on how dark the cell is; an explicitly
		/// coloured font keeps its colour.
		/// </summary>
		private static Color convertRtfFontColor(RtfFont font, Background bg)
		{
			Color color;
			if (bg.isNone())
			{
				color = font.getColor();
			}
			else if (bg.isPresent())
			{
				if (font.getColorIsDefault())
				{
					color = RtfDocumentToEVReportConverter.getAutomaticFontColor(bg.asPresent());
				}
				else
				{
					color = font.getColor();
				}

			}
			else
			{
				throw Err.errM(bg);
			}

			return color;
		}
		
		/// <summary>
		/// Transparent background for every converted table.
		/// </summary>
		private static EVBackgroundStyle createDefaultBackground()
		{
			return EVBackgroundStyle.create(Color.createTransparent());
		}

		/// <summary>
		/// Builds one EVTable from the accumulated rows. The sorted bars give the column count, the
		/// rows are laid onto the bars, empty border grids are sized to that layout, and each row's
		/// cells are converted. A row height is set only when the row definition has one. Indent
		/// and horizontal alignment are taken from the first row alone, which the ensure call
		/// guarantees to exist.
		/// </summary>
		private static EVTable convertTable(TableAccumulator accumulatedTable)
		{
			RowAccumulator rtfRows = accumulatedTable.getRows();
			Err.ensure(rtfRows.size() > 0);

			CellBarPosSortedArray bars = CellBarPosArrayCreator.create(accumulatedTable.getPosDict());
			int colsNum = bars.size();

			IntermediateRows intRows = convertIntermediateTable(rtfRows, bars);

			RSBorderLinesArray horizBorders = createEmptyHorizBorders(intRows);
			RSBorderLinesArray vertBorders = createEmptyVertBorders(intRows);

			int rtfIndent = rtfRows.get(0).getRowDef().getIndent();
			// Columns carry no width of their own here; the actual sizes come from realWidths.
			RSTableCols tableCols = generateDummyTableCols(colsNum);
			EVRealWidths realWidths = createRealWidths(bars, rtfIndent);
			EVTableRows evRows = EVTableRows.EMPTY;
			for (int i = 0; i < intRows.size(); i++)
			{
				RtfRow rtfRow = rtfRows.get(i);

				IntermediateRow intRow = intRows.get(i);
				EVTableCells evTableRow = convertTableCells(intRow, bars);

				RtfRowHeight rtfRowHeight = rtfRow.getRowDef().tryGetHeight();
				RSRowHeight rowHeight;
				if (rtfRowHeight == null)
				{
					rowHeight = null;
				}
				else
				{
					rowHeight = RSRowHeight.create(RtfHelper.twipsToLength(rtfRowHeight.getValue()));
				}
				
				evRows = evRows.add(EVTableRow.create(
					evTableRow,
					rowHeight
				));
			}

			EVTable table = setupBorders(intRows, horizBorders, vertBorders, rtfIndent, tableCols, realWidths, evRows,
					rtfRows.get(0).getRowDef().getHAlign());
			return table;
		}

		/// <summary>
		/// Fills the border grids cell by cell, row after row. A grid slot is written only while
		/// its line style is still none, so the first cell to claim a shared edge wins. For
		/// example, row 0's bottom and row 1's top both map to horizBorders[1][col]; row 0 is
		/// visited first, so row 1's top is used only when row 0 has no bottom border. Covered
		/// cells also contribute, using the style of the cell that covers them.
		/// </summary>
		private static EVTable setupBorders(IntermediateRows intRows, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, int rtfIndent, RSTableCols tableCols, EVRealWidths realWidths, EVTableRows evRows, RSHAlign hAlign)
		{
			for (int _rowNum = 0; _rowNum < intRows.size(); _rowNum++)
			{
				IntermediateRow intRow = intRows.get(_rowNum);
				IntermediateCells cells = intRow.getCells();

				for (int _colNum = 0; _colNum < cells.size(); _colNum++)
				{
					IntermediateCell intCell = cells.get(_colNum);
					RtfCellDef rtfCellDef;
					if (intCell.isEmpty())
					{
						rtfCellDef = intCell.asEmpty().getStyle();
					}
					else if (intCell.isPresent())
					{
						rtfCellDef = intCell.asPresent().getStyle();
					}
					else
					{
						throw Err.errM(intCell);
					}

					horizBorders = setupUpBorder(horizBorders, _rowNum, _colNum, rtfCellDef);
					horizBorders = setupBottomBorder(horizBorders, _rowNum, _colNum, rtfCellDef);
					vertBorders = setupLeftBorder(vertBorders, _rowNum, _colNum, rtfCellDef);
					vertBorders = setupRightBorder(vertBorders, _rowNum, _colNum, rtfCellDef);
				}
			}

			EVTable table = EVTable.create(
				hAlign,
				RtfHelper.twipsToLength(rtfIndent),
				horizBorders,
				vertBorders,
				null,
				tableCols,
				realWidths,
				evRows,
				true,
				createDefaultBackground()
			);

			return table;
		}

		/// <summary>
		/// The right edge of the cell at column cellNum is vertical line cellNum + 1, the same slot
		/// as the next cell's left edge.
		/// </summary>
		private static RSBorderLinesArray setupRightBorder(RSBorderLinesArray vertBorders, int rowNum, int cellNum, RtfCellDef cellDef)
		{
			if (getBorder(vertBorders, rowNum, cellNum + 1).getLineStyle().eq(LineStyle.createNone()))
			{
				vertBorders = setBorder(vertBorders, convertBorder(cellDef.getBorders().getRight()), rowNum, cellNum + 1);
			}
			return vertBorders;
		}

		private static RSBorderLinesArray setupLeftBorder(RSBorderLinesArray vertBorders, int rowNum, int cellNum, RtfCellDef cellDef)
		{
			if (getBorder(vertBorders, rowNum, cellNum).getLineStyle().eq(LineStyle.createNone()))
			{
				vertBorders = setBorder(vertBorders, convertBorder(cellDef.getBorders().getLeft()), rowNum, cellNum);
			}
			return vertBorders;
		}

		/// <summary>
		/// The bottom edge of row rowNum is horizontal line rowNum + 1, which is why the horizontal
		/// grid has one more line than there are rows.
		/// </summary>
		private static RSBorderLinesArray setupBottomBorder(RSBorderLinesArray horizBorders, int rowNum, int cellNum, RtfCellDef cellDef)
		{
			if (getBorder(horizBorders, rowNum + 1, cellNum).getLineStyle().eq(LineStyle.createNone()))
			{
				horizBorders = setBorder(horizBorders, convertBorder(cellDef.getBorders().getBottom()), rowNum + 1, cellNum);
			}
			return horizBorders;
		}

		private static RSBorderLinesArray setupUpBorder(RSBorderLinesArray horizBorders, int rowNum, int cellNum, RtfCellDef cellDef)
		{
			if (getBorder(horizBorders, rowNum, cellNum).getLineStyle().eq(LineStyle.createNone()))
			{
				horizBorders = setBorder(horizBorders, convertBorder(cellDef.getBorders().getTop()), rowNum, cellNum);
			}
			return horizBorders;
		}

		/// <summary>
		/// y selects the line (row or horizontal line index) and x the position along it; the inner
		/// list is replaced and stored back.
		/// </summary>
		private static RSBorderLinesArray setBorder(RSBorderLinesArray lines, RSBorderLine line, int y, int x)
		{
			return lines.put(y, lines.get(y).put(x, line));
		}

		private static RSBorderLine getBorder(RSBorderLinesArray lines, int y, int x)
		{
			return lines.get(y).get(x);
		}

		/// <summary>
		/// The first phase places cells and column spans; the second resolves vertical merges,
		/// which needs all rows to be placed first.
		/// </summary>
		private static IntermediateRows convertIntermediateTable(RowAccumulator rtfRows, CellBarPosSortedArray bars)
		{
			IntermediateRows intRows = IntermediateRows.EMPTY;
			int colsNum = bars.size();

			intRows = firstPhaseIntTable(rtfRows, bars, intRows, colsNum);

			intRows = secondPhaseIntTable(bars, intRows);
			return intRows;
		}

		/// <summary>
		/// Only present cells that begin a row span change the table; cells they absorb are turned
		/// into empty cells. Because intRows is reassigned, the outer loop later reads those rows
		/// with the cleared cells, so they are not processed again.
		/// </summary>
		private static IntermediateRows secondPhaseIntTable(CellBarPosSortedArray bars, IntermediateRows intRows)
		{
			for (int _rowNum = 0; _rowNum < intRows.size(); _rowNum++)
			{
				IntermediateRow intRow = intRows.get(_rowNum);
				IntermediateCells intCells = intRow.getCells();

				for (int _colNum = 0; _colNum < intCells.size(); _colNum++)
				{
					IntermediateCell intCell = intCells.get(_colNum);

					if (intCell.isEmpty())
					{
						// don't convert
					}
					else if (intCell.isPresent())
					{
						PresentCell present = intCell.asPresent();

						intRows = convertPresentCell(intRows, _rowNum, _colNum, present);
					}
					else
					{
						throw Err.errM(intCell);
					}
				}

				Err.ensure(bars.size() == intCells.size());
			}

			return intRows;
		}

		/// <summary>
		/// No-span cells keep the row span of 1 set in the first phase. Continue cells left here
		/// have no begin above them in the same column and are kept as present cells.
		/// </summary>
		private static IntermediateRows convertPresentCell(IntermediateRows intRows, int rowNum, int colNum, PresentCell present)
		{
			SpanKind spanKind = present.getStyle().getSpanKind();

			if (spanKind.isNoSpan())
			{
				// do nothing
			}
			else if (spanKind.isRowSpanBegin())
			{
				intRows = doRowSpanBegin(intRows, rowNum, colNum, present);
			}
			else if (spanKind.isRowSpanContinue())
			{
				// do not process
			}
			else
			{
				throw Err.errM(spanKind);
			}

			return intRows;
		}

		/// <summary>
		/// Counts consecutive rows below that hold a row-span continue cell in the same column,
		/// replaces each with an empty cell using the beginning cell's style, and stores the total
		/// span on the beginning cell. For example, a begin in row 2 with continues in rows 3 and 4
		/// and no continue in row 5 gives a span of 3. The scan stops at the first empty or
		/// non-continue cell.
		/// </summary>
		private static IntermediateRows doRowSpanBegin(IntermediateRows intRows, int rowNum, int colNum, PresentCell present)
		{
			int additionalRowSpan = 0;
			for (int _spanRow = rowNum + 1; _spanRow < intRows.size(); _spanRow++)
			{
				IntermediateCell possibleContinue = intRows.get(_spanRow).getCells().get(colNum);

				if (possibleContinue.isEmpty())
				{
					break;
				}
				else if (possibleContinue.isPresent())
				{
					PresentCell presentPossibleContinue = possibleContinue.asPresent();

					if (!presentPossibleContinue.getStyle().getSpanKind().eq(SpanKind.createRowSpanContinue()))
					{
						break;
					}
				}
				else
				{
					throw Err.errM(possibleContinue);
				}

				intRows = clearCell(intRows, colNum, _spanRow, present.getStyle());
				additionalRowSpan++;
			}

			intRows = setRowSpan(intRows, rowNum, colNum, present, additionalRowSpan + 1);

			return intRows;
		}

		private static IntermediateRows clearCell(IntermediateRows intRows, int colNum, int spanRow, RtfCellDef cellDef)
		{
			intRows = intRows.put(spanRow, intRows.get(spanRow).setCells(intRows.get(spanRow).getCells().put(colNum, IntermediateCell.createEmpty(EmptyCell.create(cellDef)))));
			return intRows;
		}

		private static IntermediateRows setRowSpan(IntermediateRows intRows, int rowNum, int colNum, PresentCell present, int newRowSpan)
		{
			intRows = intRows.put(rowNum, intRows.get(rowNum).setCells(intRows.get(rowNum).getCells().put(colNum, IntermediateCell.createPresent(present.setRealRowSpan(newRowSpan)))));
			return intRows;
		}

		/// <summary>
		/// Lays each row onto the table-wide bars. For each cell definition, the column index
		/// advances over every bar lying left of the cell's cellx, and each skipped bar widens the
		/// cell by one column; the covered columns are filled with empty cells. For example, with
		/// bars 1000, 2000 and 3000 and a row whose cells end at 1000 and 3000, the row becomes
		/// present(span 1), present(span 2), empty: three cells, matching the three bars.
		/// </summary>
		private static IntermediateRows firstPhaseIntTable(RowAccumulator rtfRows, CellBarPosSortedArray bars, IntermediateRows intRows, int colsNum)
		{
			for (int _rowNum = 0; _rowNum < rtfRows.size(); _rowNum++)
			{
				IntermediateCells currCells = IntermediateCells.EMPTY;

				RtfRow rtfRow = rtfRows.get(_rowNum);
				RtfCellDefs cellDefs = rtfRow.getRowDef().getCellDefs();
				RtfCells rtfCells = rtfRow.getCells();

				int column = 0;
				for (int cellxNum = 0; cellxNum < cellDefs.size(); cellxNum++)
				{
					RtfCellDef rtfCellDef = cellDefs.get(cellxNum);

					int colSpan = 1;
					int rowSpan = 1;

					// Cell content is paired with its definition by index, so the row must hold at
					// least as many cells as definitions.
					RtfCell rtfCell = rtfCells.get(cellxNum);

					while (column < colsNum && bars.get(column) < rtfCellDef.getCellxVal())
					{
						colSpan++;
						column++;
					}

					currCells = currCells.add(IntermediateCell.createPresent(PresentCell.create(rtfCell, rtfCellDef, colSpan, rowSpan)));

					for (int i = 1; i < colSpan; i++)
					{
						currCells = currCells.add(IntermediateCell.createEmpty(EmptyCell.create(rtfCellDef)));
					}

					column++;
				}

				// Every row must map to exactly one cell per bar, or the border grids and cell
				// conversion would be misaligned.
				Err.ensure(bars.size() == currCells.size());
				
				intRows = intRows.add(IntermediateRow.create(rtfRow.getRowDef().getMargins(), currCells));
			}
			return intRows;
		}

		/// <summary>
		/// Emits one option per column: covered for empty cells, or a filled cell carrying spans,
		/// margins, vertical alignment, shading and recursively converted content. The content may
		/// itself contain rows, which become a nested table.
		/// </summary>
		private static EVTableCells convertTableCells(IntermediateRow intRow, CellBarPosSortedArray bars)
		{
			EVTableCells evTableRow = EVTableCells.EMPTY;

			for (int i = 0; i < bars.size(); i++)
			{
				IntermediateCell intCell = intRow.getCells().get(i);

				if (intCell.isEmpty())
				{
					evTableRow = evTableRow.add(EVTableCellOption.createCovered());
				}
				else if (intCell.isPresent())
				{
					PresentCell present = intCell.asPresent();
					RtfCell rtfCell = present.getContent();
					RtfCellDef rtfCellDef = present.getStyle();

					Color bgColor = convertBgShading(rtfCellDef);
					RtfMargins margins = convertCellMargins(intRow, rtfCellDef);
					RSVAlign evVAlign = convertVAlign(rtfCellDef);

					evTableRow = evTableRow.add(createAsFilledCell(
						bgColor,
						margins,
						evVAlign,
						present.getRealColSpan(),
						present.getRealRowSpan(),
						convertContent(rtfCell.getContent(), Background.createPresent(bgColor))
					));
				}
				else
				{
					throw Err.errM(intCell);
				}
			}

			return evTableRow;
		}

		/// <summary>
		/// No shading gives a transparent background; standard shading mixes the primary colour
		/// weighted by the secondary part with the secondary colour weighted by the rest. Any other
		/// kind throws.
		/// </summary>
		private static Color convertBgShading(RtfCellDef rtfCellDef)
		{
			Color result;

			RtfCellBgShading bgShading = rtfCellDef.getBgShading();
			if (bgShading.isNoShading())
			{
				result = Color.createTransparent();
			}
			else if (bgShading.isStandardShading())
			{
				RtfCellBgStdShading stdShading = bgShading.asStandardShading();
				result = interpolate(stdShading.getSecondaryPart(), stdShading.getPrimaryCol(), stdShading.getSecondaryCol());
			}
			else
			{
				throw Err.errM(bgShading);
			}

			return result;
		}

		/// <summary>
		/// Cell-level margins override the row's margins when present.
		/// </summary>
		private static RtfMargins convertCellMargins(IntermediateRow intRow, RtfCellDef rtfCellDef)
		{
			RtfMargins cellMargins = rtfCellDef.tryGetMargins();
			if (cellMargins == null)
			{
				cellMargins = intRow.getMargins();
			}

			return cellMargins;
		}

		/// <summary>
		/// Maps top, centre and bottom; any other value throws. The initial top value is always
		/// overwritten or the method throws.
		/// </summary>
		private static RSVAlign convertVAlign(RtfCellDef rtfCellDef)
		{
			RSVAlign evVAlign = RSVAlign.createTop();
			RtfVertAlign vAlign = rtfCellDef.getVAlign();
			if (vAlign.isTop())
			{
				evVAlign = RSVAlign.createTop();
			}
			else if (vAlign.isCentre())
			{
				evVAlign = RSVAlign.createMiddle();
			}
			else if (vAlign.isBottom())
			{
				evVAlign = RSVAlign.createBottom();
			}
			else
			{
				throw Err.errM(vAlign);
			}

			return evVAlign;
		}

		/// <summary>
		/// Margins are stored in twips and converted to lengths here, one side at a time.
		/// </summary>
		private static EVTableCellOption createAsFilledCell(Color bgColor, RtfMargins margins, RSVAlign evVAlign, int colSpan, int rowSpan, EVContent cellContent)
		{
			EVTableCellOption evCell = EVTableCellOption.createTableCell(
				EVTableCell.create(
					colSpan,
					rowSpan,
					EVCell.create(
						evVAlign,
						RSMargin.create(
							RtfHelper.twipsToLength(margins.getLeft()),
							RtfHelper.twipsToLength(margins.getRight()),
							RtfHelper.twipsToLength(margins.getTop()),
							RtfHelper.twipsToLength(margins.getBottom())
							),
						cellContent,
						EVBackgroundStyle.create(bgColor)
						)));
			return evCell;
		}

		/// <summary>
		/// Every column shares the same RSTableCol instance with a null width.
		/// </summary>
		private static RSTableCols generateDummyTableCols(int colsNum)
		{
			RSTableCols tableCols = RSTableCols.EMPTY;
			RSTableCol tableCol = RSTableCol.create(null);
			
			for (int i = 0; i < colsNum; i++)
			{
				tableCols = tableCols.add(tableCol);
			}
			return tableCols;
		}

		/// <summary>
		/// Each width is the distance from the previous bar, starting at the row indent. For
		/// example, indent 100 and bars 1000 and 2500 give widths of 900 and 1500 twips, that is
		/// about 1.59 cm and 2.65 cm.
		/// </summary>
		private static EVRealWidths createRealWidths(CellBarPosSortedArray bars, int rtfIndent)
		{
			EVRealWidths evRealWidths = EVRealWidths.EMPTY;
			int lastVal = rtfIndent;
			for (int i = 0; i < bars.size(); i++)
			{
				int cellx = bars.get(i);
				evRealWidths = evRealWidths.add(EVRealWidth.create(RtfHelper.twipsToLength(cellx - lastVal)));
				lastVal = cellx;
			}
			return evRealWidths;
		}

		/// <summary>
		/// Builds rows + 1 horizontal lines, each holding one slot per cell. The extra last line
		/// reuses the last row's cell count. Every slot starts as none, so setupBorders can fill
		/// it.
		/// </summary>
		private static RSBorderLinesArray createEmptyHorizBorders(IntermediateRows intRows)
		{
			RSBorderLinesArray horizBorders = RSBorderLinesArray.EMPTY;
			// we need all of table borders (all size cols /1 row)
			RSBorderLine zeroBorder = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createZero(), Color.createTransparent());			

			for (int i = 0; i < intRows.size() + 1; i++)
			{
				IntermediateCells cells = intRows.get((i != intRows.size() ? i : i - 1)).getCells();
				RSBorderLines rowsHorizBorders = RSBorderLines.EMPTY;
				for (int j = 0; j < cells.size(); j++)
				{
					rowsHorizBorders = rowsHorizBorders.add(zeroBorder);
				}
				horizBorders = horizBorders.add(rowsHorizBorders);
			}

			return horizBorders;
		}

		/// <summary>
		/// Builds one vertical line set per row, each with cells + 1 slots, so that both outer
		/// edges of the row have a slot.
		/// </summary>
		private static RSBorderLinesArray createEmptyVertBorders(IntermediateRows intRows)
		{
			RSBorderLinesArray vertBorders = RSBorderLinesArray.EMPTY;
			// we need all of table borders (b rows /cell size)
			RSBorderLine zeroBorder = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createZero(), Color.createTransparent());			

			for (int i = 0; i < intRows.size(); i++)
			{
				IntermediateCells cells = intRows.get(i).getCells();
				RSBorderLines rowsHorizBorders = RSBorderLines.EMPTY;
				for (int j = 0; j < cells.size() + 1; j++)
				{
					rowsHorizBorders = rowsHorizBorders.add(zeroBorder);
				}
				vertBorders = vertBorders.add(rowsHorizBorders);
			}

			return vertBorders;
		}

		/// <summary>
		/// No border becomes a none line with zero width. Visible styles map to solid, dashed,
		/// dotted or dot-dash; small-dashed and dot-dot-dashed collapse into dashed and dot-dash.
		/// Double thickness doubles the width, for example 15 twips gives 30. Any unknown style or
		/// border kind throws.
		/// </summary>
		private static RSBorderLine convertBorder(RtfBorder border)
		{
			RSBorderLine rsBorder;
			if (border.isNone())
			{
				rsBorder = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createZero(), Color.createTransparent());
			}
			else if (border.isBorder())
			{
				RtfVisibleBorder rtfVisBorder = border.asBorder();
				LineStyle lineStyle;
				int strip = 1;
				RtfBorderStyle rtfBorder = rtfVisBorder.getStyle();

				if (rtfBorder.isSingleThickness())
				{
					lineStyle = LineStyle.createSolid();
				}
				else if (rtfBorder.isDoubleThickness())
				{
					strip *= 2;
					lineStyle = LineStyle.createSolid();
				}
				else if (rtfBorder.isDashed())
				{
					lineStyle = LineStyle.createDashed();
				}
				else if (rtfBorder.isSmallDashed())
				{
					lineStyle = LineStyle.createDashed();
				}
				else if (rtfBorder.isDotted())
				{
					lineStyle = LineStyle.createDotted();
				}
				else if (rtfBorder.isDotDashed())
				{
					lineStyle = LineStyle.createDotdash();
				}
				else if (rtfBorder.isDotDotDashed())
				{
					lineStyle = LineStyle.createDotdash();
				}
				else
				{
					throw Err.errM(rtfBorder);
				}

				// The product is formed in long arithmetic before the twips conversion.
				rsBorder = RSBorderLine.create(lineStyle, RtfHelper.twipsToLength((long)rtfVisBorder.getWidth() * (long)strip), rtfVisBorder.getColor());
			}
			else
			{
				throw Err.errM(border);
			}
			return rsBorder;
		}

		/// <summary>
		/// Static unit helper; the private constructor keeps it from being instantiated.
		/// </summary>
		private class RtfHelper
		{
			private const int TWIPS_PER_INCH = 1440;
			private const double CM_PER_INCH = 2.54;

			/// <summary>
			/// Converts twips to centimetres: 1440 twips give 2.54 cm and 720 give 1.27 cm.
			/// </summary>
			public static Length twipsToLength(long l)
			{
				return LengthHelper.createCm((l * CM_PER_INCH) / TWIPS_PER_INCH);
			}

			private RtfHelper()
			{
			}
		}

		/// <summary>
		/// Turns the position dictionary into an ascending array of integer bar positions. Null
		/// entries returned by getAll are skipped, each key string is parsed back to an int, and
		/// the array is bubble-sorted before each add and once more at the end.
		/// </summary>
		private class CellBarPosArrayCreator
		{
			public static CellBarPosSortedArray create(CellBarPosDict dict)
			{
				CellBarPos[] inUseRegistrations = dict.getAll();
				CellBarPosSortedArray sortedPositions = CellBarPosSortedArray.EMPTY;
				for (int i = 0; i < inUseRegistrations.Length; i++)
				{
					CellBarPos barPos = inUseRegistrations[i];
					if (barPos != null)
					{
						sortedPositions = CellBarPosArrayCreator.sort(sortedPositions).add(Integer.parseInt(barPos.getPos()));
					}
				}
				CellBarPosSortedArray result = CellBarPosArrayCreator.sort(sortedPositions);

				return result;
			}

			/// <summary>
			/// Plain bubble sort, one full pass per element, swapping through put calls whose
			/// results are reassigned.
			/// </summary>
			private static CellBarPosSortedArray sort(CellBarPosSortedArray array)
			{
				for (int i = 0; i < array.size(); i++)
				{
					for (int j = 0; j < array.size() - 1; j++)
					{
						if (array.get(j) > array.get(j + 1))
						{
							int tmp = array.get(j + 1);
							array = array.put(j + 1, array.get(j));
							array = array.put(j, tmp);
						}
					}
				}
				return array;
			}

			private CellBarPosArrayCreator()
			{
			}
		}

		/// <summary>
		/// Linear mix of two colours per channel. If both are transparent the result is
		/// transparent; if only one is, that side counts as black. For example, factorA 0.25 with
		/// 255 and 0 in a channel gives 63.75 before Utilities.doubleToInt turns it into an int.
		/// </summary>
		public static Color interpolate(double factorA, Color aCol, Color bCol)
		{
			Color answer = Color.createTransparent();
			
			if (aCol.eq(answer) && bCol.eq(answer)) {
				return answer;
			}
			
			RGB aColRGB = RtfDocumentToEVReportConverter.colorToRGB(aCol, BLACK_COLOR);
			RGB bColRGB = RtfDocumentToEVReportConverter.colorToRGB(bCol, BLACK_COLOR);

			double factorB = 1.0 - factorA;

			int red = Utilities.doubleToInt((aColRGB.getR() * factorA + bColRGB.getR() * factorB));
			int green = Utilities.doubleToInt((aColRGB.getG() * factorA + bColRGB.getG() * factorB));
			int blue = Utilities.doubleToInt((aColRGB.getB() * factorA + bColRGB.getB() * factorB));

			return RtfDocumentToEVReportConverter.rgbToColor(red, green, blue);
		}

		/// <summary>
		/// Expects a "#rrggbb" string and parses the two hex digits at offsets 1, 3 and 5; a
		/// transparent colour is replaced by the given fallback string first. Any other colour kind
		/// throws.
		/// </summary>
		private static RGB colorToRGB(Color col, String transparentColor)
		{
			String colorValue;
			if (col.isTransparent())
			{
				colorValue = transparentColor;
			}
			else if (col.isColor())
			{
				colorValue = col.asColor();
			}
			else
			{
				throw Err.errM(col);
			}

			int red = Integer.parseInt(colorValue.Substring(1, 2), 16);
			int green = Integer.parseInt(colorValue.Substring(3, 2), 16);
			int blue = Integer.parseInt(colorValue.Substring(5, 2), 16);

			return RGB.create(red, green, blue);
		}

		/// <summary>
		/// Two lower-case hex digits of a colour channel, clamped to 0..255 (for example 10 gives "0a").
		/// </summary>
		private static String intToHex2(int value)
		{
			int v = value < 0 ? 0 : (value > 255 ? 255 : value);
			String hex = Integer.toHexString(v);
			return hex.Length < 2 ? "0" + hex : hex;
		}

		/// <summary>
		/// Builds a "#rrggbb" colour string; intToHex2 clamps each channel, so interpolated values
		/// outside 0..255 cannot break the format.
		/// </summary>
		private static Color rgbToColor(int red, int green, int blue)
		{
			StringBuffer colorValue = new StringBuffer("#");
			colorValue.append(RtfDocumentToEVReportConverter.intToHex2(red));
			colorValue.append(RtfDocumentToEVReportConverter.intToHex2(green));
			colorValue.append(RtfDocumentToEVReportConverter.intToHex2(blue));
			return Color.createColor(colorValue.ToString());
		}

		/// <summary>
		/// Chooses white text when the background's weighted gray value is below the threshold, and
		/// black otherwise. A transparent background is measured as white, so it always gets black
		/// text.
		/// </summary>
		private static Color getAutomaticFontColor(Color bgColor)
		{			
			int lightThreshold = 61;
			Color col;
			if (RtfDocumentToEVReportConverter.getGrayScale(RtfDocumentToEVReportConverter.colorToRGB(bgColor, RtfDocumentToEVReportConverter.WHITE_COLOR)) < lightThreshold)
			{
				col = Color.createColor(RtfDocumentToEVReportConverter.WHITE_COLOR);
			}
			else
			{
				col = Color.createColor(RtfDocumentToEVReportConverter.BLACK_COLOR);
			}
			
			return col;
		}

		private static int getGrayScale(RGB rgb)
		{
			// Weighted sum of the channels; for example (100, 100, 100) gives 30 + 59 + 11 = 100.
			int yValue = Utilities.doubleToInt(0.3 * rgb.getR() + 0.59 * rgb.getG() + 0.11 * rgb.getB());
			return yValue;
		}
	}
}
