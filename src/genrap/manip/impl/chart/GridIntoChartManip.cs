/*
 * Turns a grid in a report into a chart in one of three ways: replacing the grid in place,
 * producing a chart description from it, or building a chart from a single column. Each public
 * entry point finds the grid through the selection's enclosing content pointer and element
 * position, checks that the element there is a grid, and throws otherwise. Before the chart is
 * built, the grid's base query is inlined; the in-place change also runs outer and then inner
 * expansion first. The first selected column supplies the X labels and the following selected
 * columns supply the series. The header row supplies the title, the legend colour and the series
 * names, and content modifiers are remapped onto the X axis or series indices.
 */
using genrap.manip.impl.common;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.complex;
using genrap.manip.impl.data;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.chart
{

	/// <summary>
	/// This static manipulations class is used to create chart based on grid in the report.
	/// It allows to change the grid into chart and create chart from existing grid's column.
	/// </summary>
	public class GridIntoChartManip
	{
		/// <summary>
		/// Size used for every chart assembled by createChart, 70 mm wide and 40 mm high. The
		/// in-place change takes width and height from the supplied ChartDesc instead.
		/// </summary>
		private static readonly genrap.reportschema.@base.Length DEFAULT_CHART_WIDTH = genrap.reportschema.@base.Length.create(70, genrap.reportschema.@base.LengthUnit.MM);
		private static readonly genrap.reportschema.@base.Length DEFAULT_CHART_HEIGHT = genrap.reportschema.@base.Length.create(40, genrap.reportschema.@base.LengthUnit.MM);
		/// <summary>
		/// Verifies if current selection can be changed into chart.
		/// </summary>
		/// <param name="sel">Selection of this grid</param>
		/// <param name="report">Report</param>
		/// <returns>Whether the selection can be changed into chart or not</returns>
		public static bool canChangeIntoChart(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report)
		{
			// Only a grid selection or no selection is accepted. A grid selection yields true once
			// the element it sits in is confirmed to be a grid, no selection yields false, and any
			// other selection kind is an internal error. A grid selection therefore never produces
			// false; a non-grid element at the position throws instead.
			genrap.manip.intf.types.Selected selected = genrap.manip.impl.helpers.SelHelper.whatIsSelected(sel);

			bool retVal;
			if (selected.isGrid())
			{
				// The super context is the content holding the grid, and the super position is the
				// grid's index in that content. Both must be present for a grid selection, so a
				// missing one is reported as wrong data.
				genrap.reportschema.selAndPtrs.RSReportContPtr cptr = genrap.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel);
				if (cptr == null)
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				java.lang.Integer possiblePos = genrap.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel);
				if (possiblePos == null)
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				int pos = possiblePos.intValue();

				genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, cptr);
				genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);

				if (elem.isGrid())
				{
					retVal = true;
				}
				else
				{
					// non-grid elements must be forbidden by type checker
					if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
					{
						throw genrap.manip.impl.err.ManipErrors.wrongData();
					}
					else
					{
						// other elements are in genrap schema yes, but shall never touch genrap level
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			else if (selected.isNone())
			{
				retVal = false;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}

			return retVal;
		}

		/// <summary>
		/// Creates chart description based on grid and entire grid's selection.
		/// </summary>
		/// <param name="sel">Selection of this grid</param>
		/// <param name="report">Report</param>
		/// <param name="schema">ERSchema</param>
		/// <param name="ufn">UFNames</param>
		/// <returns>Chart description for charts kept in a grid</returns>
		public static genrap.reportschema.document.ChartDesc createChartDescFromGrid(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
		{
			// The expression dictionary is taken from the report as it stands, because no
			// expansion step is run on this path, unlike in doChangeGridIntoChart.
			genrap.odl.intf.types.query.ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);

			genrap.reportschema.selAndPtrs.RSReportContPtr cptr = genrap.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel);
			if (cptr == null)
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			java.lang.Integer possiblePos = genrap.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel);
			if (possiblePos == null)
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			int pos = possiblePos.intValue();

			genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, cptr);
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);

			genrap.reportschema.document.ChartDesc retVal;
			if (elem.isGrid())
			{
				// elemPtr addresses the grid as element pos of the content at cptr. inline uses it
				// to find the grid's data context and to build the whole-grid selection it cuts.
				genrap.reportschema.selAndPtrs.RSContentElemPtr elemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(cptr, pos);
				genrap.reportschema.document.RSGrid grid = elem.asGrid();
				// Only the returned grid is used from here on, so the chart's base reference comes
				// from the inlined query rather than from the grid read out of the report.
				grid = inline(grid, schema, report, elemPtr);
				// The column range comes from the selection: caret, normal and table selections
				// span every column, while a grid block selection spans its own columns. The chart
				// built here has the default styling, size and bar type, and translate turns it
				// into the description returned to the caller.
				genrap.reportschema.document.RSChart chart = createChartFromGrid(report, grid, new java.lang.Integer(pos), dict, getFirstColNr(sel), getLastColNr(sel, grid.getColumns().size()));
				retVal = genrap.manip.impl.chart.ChartCreateManip.translate(chart, cptr, report, schema, ufn);
			}
			else
			{
				// non-grid elements must be forbidden by type checker
				if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isPageBr())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else
				{
					// other elements are in genrap schema yes, but shall never touch genrap level
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}

			return retVal;
		}

		/// <summary>
		/// Returns the column whose detail cell supplies the X labels. Caret, normal and table
		/// selections count as covering the whole grid, so they start at column 0. A grid block
		/// selection starts at its begin column, and any other kind throws.
		/// </summary>
		private static int getFirstColNr(genrap.reportschema.selAndPtrs.RSSel sel)
		{
			int beginCol;

			if (sel.isCaret() || sel.isNormal() || sel.isTable())
			{
				beginCol = 0;
			}
			else if (sel.isGrid())
			{
				beginCol = sel.asGrid().getBegin().getCol();
			}
			else
			{
				throw ocean.common.Err.errM(sel);
			}

			return beginCol;
		}

		/// <summary>
		/// Returns the last column taken into the chart, inclusive. For caret, normal and table
		/// selections it is colCount - 1, so 5 columns give 4. For a grid block selection it is the
		/// end column, so a block over columns 1 to 3 yields 3 and charts columns 2 and 3 as
		/// series.
		/// </summary>
		private static int getLastColNr(genrap.reportschema.selAndPtrs.RSSel sel, int colCount)
		{
			int endCol;

			if (sel.isCaret() || sel.isNormal() || sel.isTable())
			{
				endCol = colCount - 1;
			}
			else if (sel.isGrid())
			{
				endCol = sel.asGrid().getEnd().getCol();
			}
			else
			{
				throw ocean.common.Err.errM(sel);
			}

			return endCol;
		}

		/// <summary>
		/// Creates chart in report schema based on desired column of grid.
		/// </summary>
		/// <param name="report">Report</param>
		/// <param name="grid">Grid</param>
		/// <param name="columnNr">Column number</param>
		/// <param name="expr">Expression format to be shown in chart</param>
		/// <param name="dict">Expression dictionary</param>
		/// <returns>Chart</returns>
		public static genrap.reportschema.document.RSChart createRSChartFromGridColumn(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSGrid grid, int columnNr, genrap.reportschema.document.FormatExpr expr, genrap.odl.intf.types.query.ExprDict dict)
		{
			// Labels come from column 0 and the single series from expr. No grid position is
			// passed down, so none of the modifier mappings applies and the chart carries no
			// modifiers. An unknown condition selection kind still throws.
			genrap.reportschema.document.RSChart chart = createChartFromGridColumn(report, grid, columnNr, expr, dict);

			return chart;
		}

		/// <summary>
		///Do change grid into chart in report schema.
		/// </summary>
		/// <param name="report">Report</param>
		/// <param name="sel">Selection</param>
		/// <param name="erschema">ERSchema</param>
		/// <param name="desc">Chart description</param>
		/// <returns>NewManipResult</returns>
		public static genrap.manip.impl.types.NewManipResult doChangeGridIntoChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ChartDesc desc)
		{
			genrap.odl.intf.types.query.ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(report, erschema);

			genrap.reportschema.selAndPtrs.RSReportContPtr cptr = genrap.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel);
			if (cptr == null)
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			java.lang.Integer possiblePos = genrap.manip.impl.helpers.SelHelper.tryGetGridSuperPos(sel);
			if (possiblePos == null)
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			int pos = possiblePos.intValue();
			// Outer expansion over the whole grid runs before inner expansion of each column's
			// first expression. Both return a new report, so report is reassigned and the content
			// and element are only read afterwards.
			report = expandOuter(report, erschema, cptr, pos);
			report = expandInner(report, erschema, cptr, pos);
			// The grid is looked up again at the same position in the expanded report, so the
			// expansions are expected to keep it there. Anything other than a grid at pos falls
			// into the throwing branch below.
			genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, cptr);
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);

			genrap.manip.impl.types.NewManipResult retVal;
			if (elem.isGrid())
			{
				genrap.reportschema.document.RSGrid gridP = elem.asGrid();
				//we make oité (inline) on beginning of doChange...
				gridP = inline(gridP, erschema, report, genrap.reportschema.selAndPtrs.RSContentElemPtr.create(cptr, pos));
				// ContentManip works on the expanded content at cptr. changeGridIntoChart is
				// handed pos and the new chart, and the edited content and the shape are then read
				// back from the manipulator.
				genrap.manip.impl.structmanip.ContentManip manip = new genrap.manip.impl.structmanip.ContentManip(content, cptr);
				genrap.manip.impl.types.ChartRes toAdd = createChartFromGrid(report, gridP, desc, new java.lang.Integer(pos), dict, getFirstColNr(sel), getLastColNr(sel, gridP.getColumns().size()));
				manip.changeGridIntoChart(pos, toAdd.getChart());
				content = manip.getResult();
				// toAdd lists, by expression id, the report-level modifiers that were remapped
				// onto the chart. Modifiers with those ids are dropped from the edited content's
				// modifier list.
				content = removeModifiers(content, toAdd.getCondModsToRemove());
				// The new report is the expanded one with the content at cptr swapped for the
				// edited content. The caret is placed at the end of the element at pos in that
				// content.
				retVal = genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, cptr, content), manip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(cptr, genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(content, pos)));
			}
			else
			{
				// non-grid elements must be forbidden by type checker
				if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isPageBr())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else
				{
					// other elements are in genrap schema yes, but shall never touch genrap level
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}

			return retVal;
		}

		/// <summary>
		/// Rebuilds the content's modifier list, keeping in order every modifier whose expression
		/// id is not in condModsToRemove. An empty removal list keeps all modifiers; ids a, b, c
		/// with removal list [b] leave a and c.
		/// </summary>
		private static genrap.reportschema.document.RSContent removeModifiers(genrap.reportschema.document.RSContent content, genrap.manip.impl.types.StringArray condModsToRemove)
		{
			genrap.reportschema.document.RSContentModifierArray notConvertedOnes = content.getContentModifiers();
			genrap.reportschema.document.RSContentModifierArray convertedOnes = genrap.reportschema.document.RSContentModifierArray.EMPTY;
			int cnt;
			int i;
			genrap.reportschema.document.RSContentModifier mod;
			for (cnt = notConvertedOnes.size(), i = 0; i < cnt; i++)
			{
				mod = notConvertedOnes.get(i);
				if (!hasVal(condModsToRemove, mod.getExpr().getId()))
				{
					convertedOnes = convertedOnes.add(mod);
				}
			}
			content = content.setContentModifiers(convertedOnes);
			return content;
		}

		//for StringArray
		private static bool hasVal(genrap.manip.impl.types.StringArray condModsToRemove, string exprId)
		{
			int cnt;
			int i;
			for (cnt = condModsToRemove.size(), i = 0; i < cnt; i++)
			{
				if (condModsToRemove.get(i).Equals(exprId))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Runs inner expansion once per grid column, on the first expression of that column's
		/// detail cell. The report is threaded through the loop so each expansion starts from the
		/// previous result, while the column count and cells come from the grid as read before the
		/// loop. Columns whose cell yields no selection are skipped.
		/// </summary>
		private static genrap.reportschema.document.ReportSchema expandInner(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.selAndPtrs.RSReportContPtr cptr, int pos)
		{
			genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, cptr);
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);

			genrap.reportschema.document.ReportSchema retVal;
			if (elem.isGrid())
			{
				genrap.reportschema.document.RSGrid grid = elem.asGrid();
				for (int col = 0; col < grid.getColumns().size(); col++)
				{
					genrap.reportschema.document.RSContent cell = grid.getColumns().get(col).getDetail().getContent();
					genrap.reportschema.selAndPtrs.RSSel sel = tryGetFirstExprSel(cell, cptr, pos, col);
					if (sel != null)
					{
						report = genrap.manip.impl.complex.Expander.expandInner(sel, report, erschema).getReport();
					}
				}
				retVal = report;
			}
			else
			{
				// non-grid elements must be forbidden by type checker
				if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isPageBr())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else
				{
					// other elements are in genrap schema yes, but shall never touch genrap level
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}

			return retVal;
		}

		/// <summary>
		/// Builds a normal selection inside the first detail row of the given column. It spans from
		/// the first expression of the cell's first paragraph up to the next paragraph element, or
		/// up to the paragraph end when that expression is the paragraph's last element. It returns null when
		/// the cell is empty, when it starts with a non-paragraph element, or when it has no
		/// expression.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSSel tryGetFirstExprSel(genrap.reportschema.document.RSContent cell, genrap.reportschema.selAndPtrs.RSReportContPtr cptr, int pos, int col)
		{
			genrap.reportschema.document.RSContentElems elems = cell.getElems();
			// cellPtr descends from the grid's container into element pos, then grid column col,
			// then detail iteration 0, which is the first detail row of that column.
			genrap.reportschema.selAndPtrs.RSReportContPtr cellPtr = cptr.setPtr(cptr.getPtr().add(genrap.reportschema.selAndPtrs.RSContentEdge.create(pos, genrap.reportschema.selAndPtrs.RSContentElemEdge.mkGrid(col, genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0)))));
			if (cell.getElems().size() > 0)
			{
				genrap.reportschema.document.RSContentElem elem = elems.get(0);
				if (elem.isPar())
				{
					genrap.reportschema.document.RSParElems parElems = elem.asPar().getElems();
					if (parElems.size() > 0)
					{
						java.lang.Integer posOrNull = tryGetFirstExprNr(parElems);
						if (posOrNull != null)
						{
							genrap.reportschema.document.RSSelParPtr start = genrap.reportschema.document.RSSelParPtr.createOtherElem(posOrNull.intValue());
							genrap.reportschema.document.RSSelParPtr end;
							// An expression that is the paragraph's last element makes the end
							// position the paragraph end rather than the index past it.
							if (posOrNull.intValue() + 1 == parElems.size())
							{
								end = genrap.reportschema.document.RSSelParPtr.createParEnd();
							}
							else
							{
								end = genrap.reportschema.document.RSSelParPtr.createOtherElem(posOrNull.intValue() + 1);
							}
							// Both ends sit in content element 0 of the cell, the paragraph the
							// expression was found in. For elements Text, Expr, Text, the
							// selection starts at index 1 and ends at index 2.
							return genrap.reportschema.selAndPtrs.RSSel.mkNormal(cellPtr, genrap.reportschema.document.RSSelPtr.create(0, genrap.reportschema.document.RSSelElemPtr.createPar(start)), genrap.reportschema.document.RSSelPtr.create(0, genrap.reportschema.document.RSSelElemPtr.createPar(end)));
						}
					}
				}
				else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
				{
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the index of the first expression element, or null if there is none. Known
		/// non-expression kinds are passed over and an unknown kind throws; for Text, Br, Expr the
		/// result is 2.
		/// </summary>
		private static java.lang.Integer tryGetFirstExprNr(genrap.reportschema.document.RSParElems elems)
		{
			for (int i = 0; i < elems.size(); i++)
			{
				genrap.reportschema.document.RSParElemKind kind = elems.get(i).getKind();
				if (kind.isExpr())
				{
					return new java.lang.Integer(i);
				}
				// add all possible kind of non-property-values here
				else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
				{
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
			}
			return null;
		}

		/// <summary>
		/// Runs outer expansion over a selection spanning the whole grid, meaning every column from
		/// the outermost header row to the outermost footer row, and returns the expanded report.
		/// </summary>
		private static genrap.reportschema.document.ReportSchema expandOuter(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.selAndPtrs.RSReportContPtr cptr, int pos)
		{
			genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, cptr);
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);

			genrap.reportschema.document.ReportSchema retVal;
			if (elem.isGrid())
			{
				genrap.reportschema.selAndPtrs.RSContentElemPtr elemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(cptr, pos);
				genrap.reportschema.document.RSGrid grid = elem.asGrid();
				genrap.reportschema.selAndPtrs.RSSel sel = getWholeGridSel(elemPtr, grid);
				retVal = genrap.manip.impl.complex.Expander.expandOuter(sel, report, erschema).getReport();
			}
			else
			{
				// non-grid elements must be forbidden by type checker
				if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isPageBr())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else
				{
					// other elements are in genrap schema yes, but shall never touch genrap level
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}

			return retVal;
		}

		/// <summary>
		/// Builds a block selection over all columns. It begins at the normal header if present,
		/// else the page header, else the detail row, and ends likewise at the normal footer, the
		/// page footer or the detail row. A 4-column grid with only a page header and a normal
		/// footer gives (0, page header) to (3, footer).
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSSel getWholeGridSel(genrap.reportschema.selAndPtrs.RSContentElemPtr ptr, genrap.reportschema.document.RSGrid grid)
		{
			genrap.reportschema.document.RSIterRow begin;
			if (grid.tryGetNormalHeader() != null)
			{
				begin = genrap.reportschema.document.RSIterRow.createHeader();
			}
			else if (grid.tryGetPageHeader() != null)
			{
				begin = genrap.reportschema.document.RSIterRow.createPageHeader();
			}
			else
			{
				begin = genrap.reportschema.document.RSIterRow.createDetail();
			}
			genrap.reportschema.document.RSIterRow end;
			if (grid.tryGetNormalFooter() != null)
			{
				end = genrap.reportschema.document.RSIterRow.createFooter();
			}
			else if (grid.tryGetPageFooter() != null)
			{
				end = genrap.reportschema.document.RSIterRow.createPageFooter();
			}
			else
			{
				end = genrap.reportschema.document.RSIterRow.createDetail();
			}
			//in grid there cannot be partially selected cells
			//because grid selections are block selections
			return genrap.reportschema.selAndPtrs.RSSel.mkGrid(ptr, genrap.reportschema.document.RSGridSelPtr.create(0, begin), genrap.reportschema.document.RSGridSelPtr.create(grid.getColumns().size() - 1, end));
		}

		/// <summary>
		/// Builds the chart for the in-place change. Size, type and every styling part come from
		/// desc, and only the data parts come from the grid: labels from beginCol, series from the
		/// following columns, title from the header, and base reference from the inlined grid.
		/// Alongside the chart it returns the expression ids of the report-level modifiers that
		/// were remapped onto it.
		/// </summary>
		private static genrap.manip.impl.types.ChartRes createChartFromGrid(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.ChartDesc chart, java.lang.Integer posOrNull, genrap.odl.intf.types.query.ExprDict exprs, int beginCol, int endCol)
		{
			genrap.reportschema.document.FormatExpr labels = getChartLabelsFromGrid(grid.getColumns(), exprs, beginCol);
			genrap.reportschema.document.RSChartLabels xLabels = genrap.reportschema.document.RSChartLabels.create(labels.getExpr());
			string name = xLabels.getExpr().getId();
			// The label expression's id is added to the dictionary before the series are built. An
			// identifier generated for a one-column series is therefore chosen with that id
			// already present.
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(name, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			genrap.reportschema.document.RSChartSerieArray series = getChartSeriesFromGrid(grid.getColumns(), grid.tryGetNormalHeader(), exprs, beginCol, endCol);
			genrap.reportschema.document.RSChartTitle title = getChartTitle(grid, beginCol);
			genrap.reportschema.document.RSChartModifierArray modifiers = getChartModifiersFromGrid(grid.getColumns(), posOrNull);
			// Report-level content modifiers are remapped as if they belonged to column 0. A
			// normal condition selection whose two ends both lie at the grid's position thus
			// targets the X axis, while a grid-cells selection is mapped by its own column.
			genrap.reportschema.document.RSChartModifierArray remappedModifiers = remapModifiers(report.getContent().getContentModifiers(), 0, posOrNull);
			modifiers = modifiers.concat(remappedModifiers);
			//remapped ones and next ignored
			genrap.manip.impl.types.StringArray toRemove = getModifiersToRemove(remappedModifiers);
			genrap.manip.impl.types.ChartRes retVal = genrap.manip.impl.types.ChartRes.create(genrap.reportschema.document.RSChart.create(title, chart.getWidth(), chart.getHeight(), chart.getType(), grid.getBaseRef(), series, xLabels, modifiers, chart.getBackground(), chart.getDataArea(), chart.getLegend(), chart.getAxes(), chart.getValueRange(), chart.getAutoscale(), chart.getIs3D(), chart.getLimit(), chart.getRotation(), chart.getVGridWall(), chart.getHGridWall(), chart.getHAlign(), chart.getIndent()), toRemove);

			return retVal;
		}

		private static genrap.manip.impl.types.StringArray getModifiersToRemove(genrap.reportschema.document.RSChartModifierArray remappedModifiers)
		{
			genrap.manip.impl.types.StringArray retVal = genrap.manip.impl.types.StringArray.EMPTY;
			int cnt;
			int i;
			for (cnt = remappedModifiers.size(), i = 0; i < cnt; i++)
			{
				retVal = retVal.add(remappedModifiers.get(i).getExpr().getId());
			}
			return retVal;
		}

		/// <summary>
		/// Returns the grid with its base reference's query replaced by the inlined one. The query
		/// environment is built from the data context at the grid's content. The inliner is given
		/// the report's expression dictionary plus the inner expressions obtained from copying and
		/// cutting a whole-grid selection.
		/// </summary>
		private static genrap.reportschema.document.RSGrid inline(genrap.reportschema.document.RSGrid grid, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSContentElemPtr elemPtr)
		{
			genrap.reportschema.document.IterRef oldQ = grid.getBaseRef();

			genrap.manip.impl.types.DataContext dataCtx = genrap.manip.impl.data.DataContextUtil.getDataContext(rs, elemPtr.getContent());
			genrap.odl.intf.types.query.QueryEnv env = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataCtx);

			genrap.reportschema.selAndPtrs.RSSel sel = getWholeGridSel(elemPtr, grid);
			genrap.manip.impl.types.CutResult cutResult = genrap.manip.impl.complex.Cut.copyAndCutSelWithPlace(schema, rs, sel, null);
			genrap.odl.intf.types.query.ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(rs, schema);
			genrap.odl.intf.types.query.ExprDict cutOuterDict = cutResult.getInnerExprs();

			oldQ = genrap.manip.impl.common.visitors.Inliner.inline(oldQ, env, dict, cutOuterDict, schema);

			env = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, env, oldQ.getQuery().getExpr().getIter(), oldQ.getIdent());
			grid = grid.setBaseRef(grid.getBaseRef().setQuery(oldQ.getQuery()));
			genrap.reportschema.document.RSGrid retVal = grid;

			return retVal;
		}

		/// <summary>
		/// Builds a chart for a single column. The labels and the X label font come from column 0,
		/// and one series is made from expr, named by header cell columnNr. The Y axis reuses the X
		/// label font, and both axis value formats stay at the default formatting.
		/// </summary>
		private static genrap.reportschema.document.RSChart createChartFromGridColumn(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSGrid grid, int columnNr, genrap.reportschema.document.FormatExpr expr, genrap.odl.intf.types.query.ExprDict dict)
		{
			genrap.reportschema.document.FormatExpr labels = getChartLabelsFromGrid(grid.getColumns(), dict, 0);
			genrap.reportschema.document.RSChartLabels xLabels = genrap.reportschema.document.RSChartLabels.create(labels.getExpr());
			string name = xLabels.getExpr().getId();
			dict = dict.put(genrap.odl.intf.types.query.NamedExpr.create(name, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			genrap.reportschema.document.RSChartSerieArray series = getChartSerieFromColumn(grid.tryGetNormalHeader(), columnNr, expr);
			genrap.reportschema.document.RSChartAxes axes = getDefaultAxes();
			genrap.reportschema.document.RSChartAxe xAxe = axes.getX();
			genrap.reportschema.document.RSFont xFont = getChartXLabelFontFromGrid(grid.getColumns(), 0);
			xAxe = xAxe.setValueLabelStyle(xFont);
			genrap.reportschema.document.RSChartAxe yAxe = axes.getY();
			yAxe = yAxe.setValueLabelStyle(xFont);
			axes = axes.setX(xAxe);
			axes = axes.setY(yAxe);
			genrap.reportschema.document.RSChart chart = createChart(report, grid, axes, series, null, xLabels, 0);

			return chart;
		}

		/// <summary>
		/// Builds the chart used by createChartDescFromGrid, with the default styling from
		/// createChart. The X axis takes its font from the beginCol detail cell and its value
		/// format from the label expression. The Y axis takes its font from the second column (the
		/// first if there is only one) and a value format shared by all series.
		/// </summary>
		private static genrap.reportschema.document.RSChart createChartFromGrid(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSGrid grid, java.lang.Integer pos, genrap.odl.intf.types.query.ExprDict exprs, int beginCol, int endCol)
		{
			genrap.reportschema.document.FormatExpr labels = getChartLabelsFromGrid(grid.getColumns(), exprs, beginCol);
			genrap.reportschema.document.RSChartLabels xLabels = genrap.reportschema.document.RSChartLabels.create(labels.getExpr());
			string name = xLabels.getExpr().getId();
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(name, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			genrap.reportschema.document.RSChartSerieArray series = getChartSeriesFromGrid(grid.getColumns(), grid.tryGetNormalHeader(), exprs, beginCol, endCol);
			genrap.reportschema.document.RSChartAxes axes = getDefaultAxes();
			genrap.reportschema.document.RSChartAxe xAxe = axes.getX();
			xAxe = xAxe.setValueLabelStyle(getChartXLabelFontFromGrid(grid.getColumns(), beginCol));
			xAxe = xAxe.setValueLabelFormat(labels.getFormatting().getFormat().getKind());
			genrap.reportschema.document.RSChartAxe yAxe = axes.getY();
			yAxe = yAxe.setValueLabelStyle(getChartYLabelFontFromGrid(grid.getColumns()));
			yAxe = yAxe.setValueLabelFormat(getYValueLabelFormat(series));
			axes = axes.setX(xAxe);
			axes = axes.setY(yAxe);
			genrap.reportschema.document.RSChart chart = createChart(report, grid, axes, series, pos, xLabels, beginCol);

			return chart;
		}

		/// <summary>
		/// Assembles an RSChart with fixed defaults: 70 by 40 mm, bar type, automatic range values
		/// and ChartConfig settings. The grid provides the title, chart area background, legend,
		/// base reference, horizontal alignment and modifiers. Remapping uses posOrNull, so a null
		/// position adds no modifiers.
		/// </summary>
		private static genrap.reportschema.document.RSChart createChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSChartAxes axes, genrap.reportschema.document.RSChartSerieArray data, java.lang.Integer posOrNull, genrap.reportschema.document.RSChartLabels xLabels, int beginCol)
		{
			genrap.reportschema.document.RSChartTitle title = getChartTitle(grid, beginCol);
			genrap.reportschema.document.RSChartBackground chartBackground = gridToChartBackground(grid.getBackgroundStyle());
			genrap.reportschema.document.RSAreaFill chartArea = genrap.reportschema.document.RSAreaFill.create(chartBackground, genrap.manip.impl.common.ChartConfig.DEFAULT_BORDER_AREA_FILL, genrap.manip.impl.common.ChartConfig.WITH_SHADE);
			genrap.reportschema.document.RSChartDataArea dataArea = genrap.reportschema.document.RSChartDataArea.create(genrap.manip.impl.common.ChartConfig.getDefaultDataAreaFill(chartBackground), genrap.manip.impl.common.ChartConfig.DEFAULT_HLINE, genrap.manip.impl.common.ChartConfig.DEFAULT_VLINE, true, false);
			genrap.reportschema.document.RSChartLegend legend = getChartLegend(grid);
			genrap.reportschema.document.RSChartModifierArray modifiers = getChartModifiersFromGrid(grid.getColumns(), posOrNull);
			modifiers = modifiers.concat(remapModifiers(report.getContent().getContentModifiers(), 0, posOrNull));
			genrap.reportschema.document.RSChart chart = genrap.reportschema.document.RSChart.create(title, DEFAULT_CHART_WIDTH, DEFAULT_CHART_HEIGHT, genrap.reportschema.document.RSChartType.createBar(), grid.getBaseRef(), data, xLabels, modifiers, chartArea, dataArea, legend, axes, genrap.reportschema.document.RSChartRange.create(genrap.reportschema.document.RSChartRangeValue.createAuto(), genrap.reportschema.document.RSChartRangeValue.createAuto(), genrap.reportschema.document.RSChartRangeValue.createAuto()), true, false, genrap.manip.impl.common.ChartConfig.getMaxDataSize(), true, genrap.manip.impl.common.ChartConfig.getDefaultGridWall(), genrap.manip.impl.common.ChartConfig.getDefaultGridWall(), grid.getHAlign(), genrap.manip.impl.common.ChartConfig.DEFAULT_INDENT);

			return chart;
		}

		/// <summary>
		/// Uses the format kind of the first series when every series shares it, comparing with eq.
		/// A single differing series or an empty array gives the default formatting; kinds plain,
		/// plain give plain, while plain followed by another kind gives the default.
		/// </summary>
		private static genrap.reportschema.document.ExprFormatKind getYValueLabelFormat(genrap.reportschema.document.RSChartSerieArray series)
		{
			genrap.reportschema.document.ExprFormatKind retVal;

			if (series.size() > 0)
			{
				retVal = series.get(0).getExpr().getFormatting().getFormat().getKind();
				for (int i = 1; i < series.size(); i++)
				{
					if (!retVal.eq(series.get(i).getExpr().getFormatting().getFormat().getKind()))
					{
						retVal = genrap.manip.impl.common.ChartConfig.DEFAULT_FORMATTING;
						break;
					}
				}
			}
			else
			{
				retVal = genrap.manip.impl.common.ChartConfig.DEFAULT_FORMATTING;
			}

			return retVal;
		}

		/// <summary>
		/// Wraps expr in a one-element series array with the default line style and colour. The
		/// series name comes from header cell columnNr, or is empty with the default font when that
		/// cell is missing or has no text.
		/// </summary>
		private static genrap.reportschema.document.RSChartSerieArray getChartSerieFromColumn(genrap.reportschema.document.RSGridHeader headerOrNull, int columnNr, genrap.reportschema.document.FormatExpr expr)
		{
			genrap.reportschema.document.RSChartSerieArray ret = genrap.reportschema.document.RSChartSerieArray.EMPTY;
			genrap.reportschema.document.RSChartLabel serieName = getSerieLabelFromHeader(headerOrNull, columnNr);

			genrap.reportschema.@base.RSBorderLine serieStyle = genrap.manip.impl.common.ChartConfig.DEFAULT_SERIE_LINESTYLE;
			genrap.reportschema.document.RSChartSerieColor serieColor = genrap.reportschema.document.RSChartSerieColor.createDefault();
			genrap.reportschema.document.RSSerieStyle usageStyle = genrap.reportschema.document.RSSerieStyle.create(serieColor, true, false);

			ret = ret.add(genrap.reportschema.document.RSChartSerie.create(expr, serieStyle, usageStyle, serieName, false));

			return ret;
		}

		/// <summary>
		/// Both axes get identical settings: an empty title label in the default font, the default
		/// axis line, the default value font and the default formatting. Callers then override the
		/// value fonts and, in createChartFromGrid, the value formats.
		/// </summary>
		private static genrap.reportschema.document.RSChartAxes getDefaultAxes()
		{
			genrap.reportschema.document.RSChartLabel empty = genrap.reportschema.document.RSChartLabel.create("", genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT);

			genrap.reportschema.document.RSChartAxes retVal = genrap.reportschema.document.RSChartAxes.create(genrap.reportschema.document.RSChartAxe.create(true, empty, genrap.manip.impl.common.ChartConfig.DEFAULT_AXE_LINE, genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT, false, genrap.manip.impl.common.ChartConfig.DEFAULT_FORMATTING), genrap.reportschema.document.RSChartAxe.create(true, empty, genrap.manip.impl.common.ChartConfig.DEFAULT_AXE_LINE, genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT, false, genrap.manip.impl.common.ChartConfig.DEFAULT_FORMATTING));

			return retVal;
		}

		/// <summary>
		/// The legend is placed on the right with the default legend area. When the header row has
		/// at least two cells, the colour taken from the second cell's background style replaces
		/// the area's background.
		/// </summary>
		private static genrap.reportschema.document.RSChartLegend getChartLegend(genrap.reportschema.document.RSGrid grid)
		{
			genrap.reportschema.document.RSGridHeader headerOrNull = grid.tryGetNormalHeader();
			genrap.reportschema.document.RSAreaFill background = genrap.manip.impl.common.ChartConfig.DEFAULT_LEGEND_AREA;

			if (headerOrNull != null)
			{
				// second column of first row has a BackgroundStyle, which is chart legend (no title precised) background, the rest same as first
				if (headerOrNull.getCells().size() > 1)
				{
					background = background.setBackground(genrap.reportschema.document.RSChartBackground.createColor(genrap.manip.impl.common.helpers.BackgroundStyleHelper.getColorFromBackgroundStyle(headerOrNull.getCells().get(1).getBackgroundStyle())));
				}
			}
			return genrap.reportschema.document.RSChartLegend.create(true, genrap.reportschema.document.RSChartLegendPos.createRight(), background);
		}

		/// <summary>
		/// With a header row, the title is visible, its text and font come from header cell
		/// beginCol, and its background colour comes from header cell 0. A header without cells
		/// throws; a missing header, or a beginCol cell without text, gives the hidden default
		/// title.
		/// </summary>
		private static genrap.reportschema.document.RSChartTitle getChartTitle(genrap.reportschema.document.RSGrid grid, int beginCol)
		{
			genrap.reportschema.document.RSGridHeader headerOrNull = grid.tryGetNormalHeader();
			genrap.reportschema.document.RSAreaFill background = genrap.manip.impl.common.ChartConfig.DEFAULT_TITLE_AREA_FILL;
			genrap.reportschema.document.RSChartTitle retVal;

			if (headerOrNull != null)
			{
				if (headerOrNull.getCells().size() > 0)
				{
					//first column of first row	has a BackgroundStyle, which is title background, rest same as first as last
					background = background.setBackground(genrap.reportschema.document.RSChartBackground.createColor(genrap.manip.impl.common.helpers.BackgroundStyleHelper.getColorFromBackgroundStyle(headerOrNull.getCells().get(0).getBackgroundStyle())));
					genrap.reportschema.document.RSContentElems elems = headerOrNull.getCells().get(beginCol).getContent().getElems();
					genrap.reportschema.document.RSPar par = tryGetParFromCell(elems, genrap.manip.impl.common.ChartConfig.DEFAULT_ALIGN);
					if (par != null)
					{
						genrap.reportschema.document.RSFont parFont = getFontElemFromPar(par);
						string title = getStringFromPar(par);
						retVal = genrap.reportschema.document.RSChartTitle.create(true, genrap.reportschema.document.RSChartLabel.create(title, parFont), background);
					}
					else
					{
						retVal = getDefaultTitle();
					}
				}
				else
				{
					// wrong(?) grid
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
			}
			else
			{
				retVal = getDefaultTitle();
			}

			return retVal;
		}

		/// <summary>
		/// Hidden title with empty text, the default title font and the default title area fill.
		/// </summary>
		private static genrap.reportschema.document.RSChartTitle getDefaultTitle()
		{
			genrap.reportschema.document.RSFont emptyFont = genrap.manip.impl.common.ChartConfig.DEFAULT_TITLE_FONT;
			genrap.reportschema.document.RSAreaFill background = genrap.manip.impl.common.ChartConfig.DEFAULT_TITLE_AREA_FILL;
			string emptyTitle = "";

			genrap.reportschema.document.RSChartTitle retVal = genrap.reportschema.document.RSChartTitle.create(false, genrap.reportschema.document.RSChartLabel.create(emptyTitle, emptyFont), background);

			return retVal;
		}

		/// <summary>
		/// Flattens a cell's content into one synthetic paragraph with the given alignment. The
		/// paragraph is built from ChartManipUtils.getDefaultPar and the first text or expression
		/// font found in the cell. Returns null when no paragraph in the cell yields any text.
		/// </summary>
		private static genrap.reportschema.document.RSPar tryGetParFromCell(genrap.reportschema.document.RSContentElems elems, genrap.reportschema.document.RSTextAlign textAlign)
		{
			genrap.reportschema.document.RSFont font = getFontFromContentElems(elems);
			genrap.reportschema.document.RSParElems pelems = getParElemsFromCell(elems, font);

			genrap.reportschema.document.RSPar retVal;
			if (pelems.size() == 0)
			{
				retVal = null;
			}
			else
			{
				genrap.reportschema.document.RSPar dummyPar = genrap.manip.impl.chart.ChartManipUtils.getDefaultPar(null, font);
				dummyPar = dummyPar.setAlign(textAlign);
				retVal = dummyPar.setElems(pelems);
			}
			return retVal;
		}

		/// <summary>
		/// Turns each paragraph with non-empty text into one text element in font; other element
		/// kinds are skipped and unknown kinds throw. A space is appended unless the paragraph is
		/// the cell's last content element, so paragraphs 'Net' and 'Sales' give 'Net ' and
		/// 'Sales'.
		/// </summary>
		private static genrap.reportschema.document.RSParElems getParElemsFromCell(genrap.reportschema.document.RSContentElems elems, genrap.reportschema.document.RSFont font)
		{
			genrap.reportschema.document.RSParElems retVal = genrap.reportschema.document.RSParElems.EMPTY;
			for (int i = 0; i < elems.size(); i++)
			{
				genrap.reportschema.document.RSContentElem elem = elems.get(i);
				if (elem.isPar())
				{
					string ss = getStringFromPar(elem.asPar());
					if (!ss.Equals(""))
					{
						if (i != (elems.size() - 1))
						{
							ss = ss + " ";
						}
						retVal = retVal.add(genrap.reportschema.document.RSParElem.create(font, genrap.reportschema.document.RSParElemKind.createText(ss)));
					}
				}
				//ignore all other
				else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
				{
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns the font of the first paragraph that has a text or expression element, passing
		/// over tables, grids, page breaks and charts. If none is found it falls back to the
		/// default font, and an unknown element kind throws.
		/// </summary>
		private static genrap.reportschema.document.RSFont getFontFromContentElems(genrap.reportschema.document.RSContentElems elems)
		{
			for (int i = 0; i < elems.size(); i++)
			{
				genrap.reportschema.document.RSContentElem elem = elems.get(i);
				if (elem.isPar())
				{
					genrap.reportschema.document.RSFont font = tryGetFontFromPar(elem.asPar());
					if (font != null)
					{
						return font;
					}
				}
				//ignore all kind of non-str reps
				else if (elem.isTable())
				{
				}
				else if (elem.isGrid())
				{
				}
				else if (elem.isPageBr())
				{
				}
				else if (elem.isChart())
				{
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}

			return genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT;
		}

		/// <summary>
		/// Text and expression elements give the font used for labels. Line breaks, tabs,
		/// non-breaking spaces, images, anchors and barcodes are skipped, so a paragraph that is
		/// empty or holds only these kinds yields null.
		/// </summary>
		private static genrap.reportschema.document.RSFont tryGetFontFromPar(genrap.reportschema.document.RSPar par)
		{
			genrap.reportschema.document.RSParElems elems = par.getElems();

			for (int i = 0; i < elems.size(); i++)
			{
				genrap.reportschema.document.RSParElem elem = elems.get(i);
				genrap.reportschema.document.RSParElemKind kind = elem.getKind();

				if (kind.isText())
				{
					return elem.getFont();
				}
				else if (kind.isExpr())
				{
					return elem.getFont();
				}
				else if (kind.isBr())
				{
				}
				else if (kind.isHTab())
				{
				}
				else if (kind.isNbsp())
				{
				}
				else if (kind.isImage())
				{
				}
				else if (kind.isAnchor() || kind.isBarcode())
				{
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return null;
		}

		/// <summary>
		/// Concatenates the readable text of all elements, so Text 'Q', Br, Text 'A' gives 'Q A'.
		/// An empty paragraph gives the empty string.
		/// </summary>
		private static string getStringFromPar(genrap.reportschema.document.RSPar par)
		{
			genrap.reportschema.document.RSParElems elems = par.getElems();
			string retVal = "";

			for (int i = 0; i < elems.size(); i++)
			{
				genrap.reportschema.document.RSParElemKind kind = elems.get(i).getKind();
				retVal = retVal + getStringFromElem(kind);
			}

			return retVal;
		}

		/// <summary>
		/// Only text contributes its own characters. Line breaks and tabs become a single space,
		/// and expressions, non-breaking spaces, images, anchors and barcodes contribute nothing.
		/// </summary>
		private static string getStringFromElem(genrap.reportschema.document.RSParElemKind elem)
		{
			string retVal;

			if (elem.isText())
			{
				retVal = elem.asText();
			}
			else if (elem.isExpr())
			{
				retVal = "";
			}
			else if (elem.isBr())
			{
				retVal = " ";
			}
			else if (elem.isHTab())
			{
				retVal = " ";
			}
			else if (elem.isNbsp())
			{
				retVal = "";
			}
			else if (elem.isImage())
			{
				retVal = "";
			}
			else if (elem.isAnchor())
			{
				retVal = "";
			}
			else if (elem.isBarcode())
			{
				retVal = "";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}

			return retVal;
		}

		/// <summary>
		/// Returns the font of the first paragraph element, or the paragraph's own font when it has
		/// no elements. For paragraphs built by tryGetParFromCell, this is the cell's first text or
		/// expression font.
		/// </summary>
		private static genrap.reportschema.document.RSFont getFontElemFromPar(genrap.reportschema.document.RSPar par)
		{
			genrap.reportschema.document.RSFont parFont;

			if (par.getElems().size() > 0)
			{
				parFont = par.getElems().get(0).getFont();
			}
			else
			{
				parFont = par.getFont();
			}

			return parFont;
		}

		/// <summary>
		/// Maps a grid background onto a chart background of the same kind: a solid fill becomes a
		/// colour, a gradient stays a gradient, and an image goes through ImageConverter. Any other
		/// style throws.
		/// </summary>
		private static genrap.reportschema.document.RSChartBackground gridToChartBackground(genrap.reportschema.document.BackgroundStyle bgStyle)
		{
			genrap.reportschema.document.RSChartBackground retVal;

			if (bgStyle.isSolidFill())
			{
				retVal = genrap.reportschema.document.RSChartBackground.createColor(bgStyle.asSolidFill());
			}
			else if (bgStyle.isGradientFill())
			{
				retVal = genrap.reportschema.document.RSChartBackground.createGradient(bgStyle.asGradientFill());
			}
			else if (bgStyle.isImageBackground())
			{
				genrap.reportschema.@base.RSImage image = bgStyle.asImageBackground().getImage();
				retVal = genrap.reportschema.document.RSChartBackground.createImage(genrap.manip.impl.common.helpers.ImageConverter.RSImageToRSChartImage(image));
			}
			else
			{
				throw ocean.common.Err.errM(bgStyle);
			}

			return retVal;
		}

		/// <summary>
		/// Series come from the detail cells of columns beginCol + 1 through endCol, while beginCol
		/// itself supplies the labels. Columns whose cell has no expression are skipped. If nothing
		/// remains, a row-number series is used, so the result always holds at least one series; a
		/// grid without columns throws.
		/// </summary>
		private static genrap.reportschema.document.RSChartSerieArray getChartSeriesFromGrid(genrap.reportschema.document.RSGridColumns columns, genrap.reportschema.document.RSGridHeader headerOrNull, genrap.odl.intf.types.query.ExprDict exprs, int beginCol, int endCol)
		{
			if (columns.size() < 1)
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}

			genrap.reportschema.document.RSChartSerieArray ret = genrap.reportschema.document.RSChartSerieArray.EMPTY;
			if (columns.size() == 1)
			{
				// Here column 0 feeds both the labels and this series. The series copy of its
				// expression receives a new identifier from IdentGenerator.
				genrap.reportschema.document.RSChartSerie e = tryGetChartSerieFromGrid(columns.get(0).getDetail().getContent().getElems(), headerOrNull, 0);
				if (e != null)
				{
					string ident = genrap.manip.impl.common.helpers.IdentGenerator.getIdent("chart", exprs);
					genrap.reportschema.document.Expr newExpr = e.getExpr().getExpr().setId(ident);
					e = e.setExpr(e.getExpr().setExpr(newExpr));
					ret = ret.add(e);
				}
			}

			// For example, beginCol 1 and endCol 3 take columns 2 and 3; when beginCol equals
			// endCol the loop does not run.
			for (int i = beginCol + 1; i < endCol + 1; i++)
			{
				genrap.reportschema.document.RSChartSerie e = tryGetChartSerieFromGrid(columns.get(i).getDetail().getContent().getElems(), headerOrNull, i);
				if (e != null)
				{
					ret = ret.add(e);
				}
			}
			return ret.size() > 0 ? ret : createEmptyExpr(headerOrNull, exprs);
		}

		/// <summary>
		/// Fallback series that counts rows. Its expression is a row-number local, and its name
		/// comes from header cell 0.
		/// </summary>
		private static genrap.reportschema.document.RSChartSerieArray createEmptyExpr(genrap.reportschema.document.RSGridHeader headerOrNull, genrap.odl.intf.types.query.ExprDict exprs)
		{
			genrap.reportschema.document.FormatExpr expr = createRowNrExpr(exprs);
			genrap.reportschema.document.RSChartLabel serieName = getSerieLabelFromHeader(headerOrNull, 0);
			genrap.reportschema.document.RSChartSerie serie = getChartSerieFromGrid(serieName, expr);

			return genrap.reportschema.document.RSChartSerieArray.EMPTY.add(serie);
		}

		/// <summary>
		/// Row-number expression with plain format and no break symbol. Its identifier is generated
		/// from the prefix chart against exprs. It also serves as the X labels when the label
		/// column has no expression.
		/// </summary>
		private static genrap.reportschema.document.FormatExpr createRowNrExpr(genrap.odl.intf.types.query.ExprDict exprs)
		{
			string ident = genrap.manip.impl.common.helpers.IdentGenerator.getIdent("chart", exprs);
			return genrap.reportschema.document.FormatExpr.create(genrap.reportschema.document.Expr.create(ident, genrap.reportschema.document.ExprKind.createLocal(genrap.reportschema.document.NewLocalExpr.createRowNr())), genrap.reportschema.document.Formatting.create(genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createNone())));
		}

		/// <summary>
		/// Series around expr, named serieName, with the default line style and the default colour.
		/// </summary>
		private static genrap.reportschema.document.RSChartSerie getChartSerieFromGrid(genrap.reportschema.document.RSChartLabel serieName, genrap.reportschema.document.FormatExpr expr)
		{
			genrap.reportschema.@base.RSBorderLine serieStyle = genrap.manip.impl.common.ChartConfig.DEFAULT_SERIE_LINESTYLE;
			genrap.reportschema.document.RSChartSerieColor serieColor = genrap.reportschema.document.RSChartSerieColor.createDefault();
			genrap.reportschema.document.RSSerieStyle usageStyle = genrap.reportschema.document.RSSerieStyle.create(serieColor, true, false);
			genrap.reportschema.document.RSChartSerie retVal = genrap.reportschema.document.RSChartSerie.create(expr, serieStyle, usageStyle, serieName, false);

			return retVal;
		}

		/// <summary>
		/// Returns null unless the cell's first content element is a paragraph containing an
		/// expression. Otherwise it returns a default-styled series named from header cell col.
		/// </summary>
		private static genrap.reportschema.document.RSChartSerie tryGetChartSerieFromGrid(genrap.reportschema.document.RSContentElems elems, genrap.reportschema.document.RSGridHeader headerOrNull, int col)
		{
			genrap.reportschema.document.FormatExpr expr = tryGetFirstExprFromCell(elems);
			genrap.reportschema.document.RSChartLabel serieName;
			genrap.reportschema.document.RSChartSerie retVal;

			if (expr == null)
			{
				retVal = null;
			}
			else
			{
				serieName = getSerieLabelFromHeader(headerOrNull, col);
				retVal = getChartSerieFromGrid(serieName, expr);
			}
			return retVal;
		}

		/// <summary>
		/// Collects each column's detail-cell modifiers, remapped with that column's index and kept
		/// in column order. A modifier on column 0 targets the X axis, and one on column k targets
		/// series k - 1.
		/// </summary>
		private static genrap.reportschema.document.RSChartModifierArray getChartModifiersFromGrid(genrap.reportschema.document.RSGridColumns columns, java.lang.Integer posOrNull)
		{
			genrap.reportschema.document.RSChartModifierArray retVal = genrap.reportschema.document.RSChartModifierArray.EMPTY;
			for (int i = 0, cnt = columns.size(); i < cnt; i++)
			{
				genrap.reportschema.document.RSContentModifierArray modArr = columns.get(i).getDetail().getContent().getContentModifiers();
				retVal = retVal.concat(remapModifiers(modArr, i, posOrNull));
			}
			return retVal;
		}

		/// <summary>
		/// Reads the series name from header cell i. With no header, an index past the header's
		/// cells, or a cell without text, it yields an empty name in the default font.
		/// </summary>
		private static genrap.reportschema.document.RSChartLabel getSerieLabelFromHeader(genrap.reportschema.document.RSGridHeader headerOrNull, int i)
		{
			genrap.reportschema.document.RSChartLabel retVal;

			if (headerOrNull != null && i < headerOrNull.getCells().size())
			{
				genrap.reportschema.document.RSPar par = tryGetParFromCell(headerOrNull.getCells().get(i).getContent().getElems(), genrap.manip.impl.common.ChartConfig.DEFAULT_SERIE_NAME_ALIGN);
				if (par != null)
				{
					genrap.reportschema.document.RSFont parFont = getFontElemFromPar(par);
					string serieName = getStringFromPar(par);
					retVal = genrap.reportschema.document.RSChartLabel.create(serieName, parFont);
				}
				else
				{
					retVal = genrap.reportschema.document.RSChartLabel.create("", genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT);
				}
			}
			else
			{
				retVal = genrap.reportschema.document.RSChartLabel.create("", genrap.manip.impl.common.ChartConfig.DEFAULT_RSFONT);
			}

			return retVal;
		}

		/// <summary>
		/// The X labels are the first expression in the detail cell of beginCol, or a new
		/// row-number expression when that cell has none. A grid without columns throws.
		/// </summary>
		private static genrap.reportschema.document.FormatExpr getChartLabelsFromGrid(genrap.reportschema.document.RSGridColumns columns, genrap.odl.intf.types.query.ExprDict exprs, int beginCol)
		{
			genrap.reportschema.document.FormatExpr retVal;

			if (columns.size() > 0)
			{
				genrap.reportschema.document.RSContentElems content = columns.get(beginCol).getDetail().getContent().getElems();
				genrap.reportschema.document.FormatExpr expr = tryGetFirstExprFromCell(content);

				if (expr == null)
				{
					//rowNrExpr
					expr = createRowNrExpr(exprs);
				}

				retVal = expr;
			}
			else
			{
				// wrong(?) grid
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}

			return retVal;
		}

		/// <summary>
		/// Font for the X axis values, taken from the beginCol detail cell with the fallbacks of
		/// getFontFromContentElems.
		/// </summary>
		private static genrap.reportschema.document.RSFont getChartXLabelFontFromGrid(genrap.reportschema.document.RSGridColumns columns, int beginCol)
		{
			genrap.reportschema.document.RSFont retVal;
			if (columns.size() > 0)//column count can not be 0 - this was first check
			{
				genrap.reportschema.document.RSContentElems content = columns.get(beginCol).getDetail().getContent().getElems();
				retVal = getFontFromContentElems(content);
			}
			else
			{
				// wrong(?) grid
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}

			return retVal;
		}

		/// <summary>
		/// The Y axis value font comes from column 1, which is the first series column when the
		/// labels sit in column 0. A one-column grid uses column 0 instead.
		/// </summary>
		private static genrap.reportschema.document.RSFont getChartYLabelFontFromGrid(genrap.reportschema.document.RSGridColumns columns)
		{
			genrap.reportschema.document.RSFont retVal;

			if (columns.size() >= 1)
			{
				int pos;
				if (columns.size() == 1)
				{
					pos = 0;
				}
				else
				{
					pos = 1;
				}
				genrap.reportschema.document.RSContentElems content = columns.get(pos).getDetail().getContent().getElems();
				retVal = getFontFromContentElems(content);
			}
			else
			{
				// wrong(?) grid
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}

			return retVal;
		}

		/// <summary>
		/// Only the cell's first content element is examined, because every branch of the loop body
		/// returns. A paragraph gives its first expression or null, any other known element gives
		/// null, and an unknown element throws. An empty cell gives null.
		/// </summary>
		private static genrap.reportschema.document.FormatExpr tryGetFirstExprFromCell(genrap.reportschema.document.RSContentElems elems)
		{
			int pos = 0;

			while (pos < elems.size())
			{
				genrap.reportschema.document.RSContentElem elem = elems.get(pos);

				if (elem.isPar())
				{
					genrap.reportschema.document.RSParElems pelems = elem.asPar().getElems();
					for (int i = 0; i < pelems.size(); i++)
					{
						genrap.reportschema.document.RSParElemKind kind = pelems.get(i).getKind();
						if (kind.isExpr())
						{
							return kind.asExpr();
						}
						// add all possible kind of non-FormatExpr here
						else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
						{
						}
						else
						{
							throw ocean.common.Err.errM(kind);
						}
					}
					return null;
				}
				else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
				{
					return null;
				}
				else
				{
					throw ocean.common.Err.errM(elem);
				}
			}
			return null;
		}

		/// <summary>
		/// Converts each content modifier whose condition selection maps onto this chart into a
		/// chart modifier with the same title, expression and modifier. Unmappable modifiers are
		/// dropped, grid and table selections never map, and an unknown selection kind throws.
		/// </summary>
		private static genrap.reportschema.document.RSChartModifierArray remapModifiers(genrap.reportschema.document.RSContentModifierArray arr, int colNr, java.lang.Integer posOrNull)
		{
			genrap.reportschema.document.RSChartModifierArray retVal = genrap.reportschema.document.RSChartModifierArray.EMPTY;
			for (int i = 0; i < arr.size(); i++)
			{
				genrap.reportschema.document.RSContentModifier mod = arr.get(i);
				genrap.reportschema.document.RSCondSel sel = mod.getSelection();
				genrap.reportschema.document.RSChartCondSel chartSel;
				if (sel.isNormal())
				{
					chartSel = tryMapGridColToChartCondSel(sel.asNormal(), colNr, posOrNull);
				}
				else if (sel.isGridCells())
				{
					chartSel = tryMapGridCellsToChartCondSel(sel.asGridCells(), posOrNull);
				}
				else if (sel.isGrid() || sel.isTable())
				{
					chartSel = null;
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}

				if (chartSel != null)
				{
					retVal = retVal.add(genrap.reportschema.document.RSChartModifier.create(mod.getTitle(), mod.getExpr(), chartSel, mod.getModifier()));
				}
			}

			return retVal;
		}

		/// <summary>
		/// A normal selection maps only when both its ends lie at the grid's position posOrNull. It
		/// then targets the X axis for column 0, or series colNr - 1 otherwise, so column 2 gives
		/// series 1. A null position maps nothing.
		/// </summary>
		private static genrap.reportschema.document.RSChartCondSel tryMapGridColToChartCondSel(genrap.reportschema.document.RSNormalCondSel nSel, int colNr, java.lang.Integer posOrNull)
		{
			genrap.reportschema.document.RSChartCondSel retVal;

			if (posOrNull != null)
			{
				if (posOrNull.intValue() == nSel.getBegin().getPos() && posOrNull.intValue() == nSel.getEnd().getPos())
				{
					if (colNr == 0)
					{
						retVal = genrap.reportschema.document.RSChartCondSel.createXAxisSel();
					}
					else
					{
						retVal = genrap.reportschema.document.RSChartCondSel.createSerieSel(colNr - 1);
					}
				}
				else
				{
					retVal = null;
				}
			}
			else
			{
				retVal = null;
			}

			return retVal;
		}

		/// <summary>
		/// A grid-cells selection maps when it belongs to the grid at posOrNull, stays within one
		/// column, and has a row range that includes the detail row. Column 3 from header to footer
		/// gives series 2 and column 0 gives the X axis. A two-column block, a range ending before
		/// the detail row, or a different grid position gives null.
		/// </summary>
		private static genrap.reportschema.document.RSChartCondSel tryMapGridCellsToChartCondSel(genrap.reportschema.document.RSGridCondSel gSel, java.lang.Integer posOrNull)
		{
			genrap.reportschema.document.RSChartCondSel retVal;

			if (posOrNull == null)
			{
				retVal = null;
			}
			else if (posOrNull.intValue() != gSel.getPos())
			{
				retVal = null;
			}
			else
			{
				genrap.reportschema.document.RSGridSelPtr begin = gSel.getBegin();
				genrap.reportschema.document.RSGridSelPtr end = gSel.getEnd();

				if (begin.getCol() == end.getCol() && genrap.manip.impl.helpers.SelCompare.isLessOrEqual(begin.getRow(), genrap.reportschema.document.RSIterRow.createDetail()) && genrap.manip.impl.helpers.SelCompare.isGreaterOrEqual(end.getRow(), genrap.reportschema.document.RSIterRow.createDetail()))
				{
					if (begin.getCol() == 0)
					{
						retVal = genrap.reportschema.document.RSChartCondSel.createXAxisSel();
					}
					else
					{
						retVal = genrap.reportschema.document.RSChartCondSel.createSerieSel(begin.getCol() - 1);
					}
				}
				else
				{
					retVal = null;
				}
			}

			return retVal;
		}
	}
}
