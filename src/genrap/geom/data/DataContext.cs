/*
 * Evaluates report expressions against a data accessor and expression environment, producing
 * formatted text, modifier value sets, barcode values and chart data. Each instance builds its own
 * evaluator, formatter and expression formatter from the accessor, the environment and an optional
 * grid iteration identifier. setEnv and setGridIterIdent return new instances instead of changing
 * this one. For charts, getArray yields one context per data row. Series and labels are evaluated
 * row by row in those row contexts, up to a size capped by the chart limit. A "more data" marker
 * in any series then shortens all series and the labels to the smallest cut.
 */
using System;
using genrap.geom.data.types;
using genrap.geom.data.expr;
using genrap.reportschema;
using genrap.reportschema.document;
using ocean.common;
using genrap.geom.data.formating;
using genrap.geom.intf.types;
using genrap.geom.common;
using genrap.reportschema.@base;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.exprformatter;

namespace genrap.geom.data
{
	public class DataContext
	{
		/// <summary>
		/// Also supplies the data mode, which decides show-formulas mode and whether output is for
		/// printing.
		/// </summary>
		private readonly DataAccessor dc;
		private readonly ExprEnv env;
		private readonly ExprEvaluator evaluator;
		private readonly Formatter formatter;
		private readonly ExprFormatter exprFormatter;
		/// <summary>
		/// Null outside grid iteration; it is handed to the evaluator, so contexts with and without
		/// it may evaluate the same expression differently.
		/// </summary>
		private readonly string gridIterIdentOrNull;
		/// <summary>
		/// Sentinel for commonMoreDataLimit, meaning that no series has reported a cut yet.
		/// </summary>
		const int NO_LIMIT = -1;

		private DataContext(DataAccessor dc, ExprEnv env)
		{
			this.gridIterIdentOrNull = null;

			this.env = env;
			this.dc = dc;
			this.evaluator = ExprEvaluator.create(dc, env, null);
			this.formatter = Formatter.create(evaluator);
			this.exprFormatter = ExprFormatter.create(isShowFormulas(dc.dm));
		}

		private DataContext(DataAccessor dc, ExprEnv env, string gridIterIdent)
		{
			this.gridIterIdentOrNull = gridIterIdent;

			this.env = env;
			this.dc = dc;
			this.evaluator = ExprEvaluator.create(dc, env, gridIterIdent);
			this.formatter = Formatter.create(evaluator);
			this.exprFormatter = ExprFormatter.create(isShowFormulas(dc.dm));
		}

		public virtual String tryGetIterIdent()
		{ return gridIterIdentOrNull; }

		public virtual DataMode getDataMode()
		{ return dc.dm; }

		/// <summary>
		/// Only the show-formulas mode yields true; data, error-in-data, more-data and empty-data
		/// yield false, and any other mode body throws.
		/// </summary>
		private static bool isShowFormulas(DataMode dm)
		{
			DataModeBody body = dm.getMode();
			if (body.isData())
				return false;
			if (body.isShowFormulas())
				return true;
			if (body.isErrorInData())
				return false;
			if (body.isMoreData() || body.isEmptyData())
				return false;

			throw Err.errM(body);
		}

		public static DataContext create(DataMode dm)
		{ return new DataContext(DataAccessor.create(dm), ExprEnv.createEmpty()); }

		public static DataContext create(DataMode dm, ExprEnv env)
		{ return new DataContext(DataAccessor.create(dm), env); }

		public static DataContext create(DataAccessor da, ExprEnv env)
		{ return new DataContext(da, env); }

		public virtual DataContextArray getArray(String baseRef)
		{
			return new DataContextArray(dc.getArray(baseRef), env);
		}

		/// <summary>
		/// Carries the grid iteration identifier over, so a context made by setGridIterIdent stays
		/// in grid iteration after its environment is replaced.
		/// </summary>
		public virtual DataContext setEnv(ExprEnv env)
		{
			String gridIter = gridIterIdentOrNull;
			if (gridIter == null)
				return new DataContext(dc, env);
			else
				return new DataContext(dc, env, gridIter);
		}

		/// <summary>
		/// Converts the evaluated DataString into the expression formatter's own type so that its
		/// kind (normal, info, error) can steer the output together with the format kind.
		/// </summary>
		public virtual String getValue(FormatExpr expr)
		{
			return exprFormatter.format(convert(evaluator.getString(expr.getExpr())), expr.getFormatting().getFormat().getKind());
		}

		/// <summary>
		/// Returns the raw value text whatever its kind, with no formatting applied.
		/// </summary>
		public virtual String getValue(Expr expr)
		{
			return evaluator.getString(expr).getVal();
		}

		public virtual FormattedParElem format(TextMetrics tm, RSParElem elem, RSContentModifierArray sel, ExprValues selValues)
		{ return formatter.format(tm, elem, sel, selValues); }

		public virtual Boolean haveHiddenEfect(RSContentModifierArray modifiers, ExprValues selValues)
		{ return ModifiersHelper.haveHiddenEfect(modifiers, evaluator, selValues); }

		public virtual ExprEnv getEnv()
		{ return env; }

		public virtual Boolean isShowFormulasMode()
		{ return isShowFormulas(dc.dm); }

		public virtual FormattedParElems formatText(TextMetrics tm, String text, RSFont font, ParSelAccessor sel, int charPos)
		{ return formatter.formatText(tm, text, font, sel, charPos); }

		public virtual DataContext setGridIterIdent(String ident)
		{
			return new DataContext(dc, env, ident);
		}

		private DataString evaluateExpr(Expr expr)
		{ return evaluator.getString(expr); }
		
		/// <summary>
		/// Collects values only for modifiers whose selection is not grid cells, keyed by
		/// expression id; put returns the updated collection, so the result is reassigned each
		/// time.
		/// </summary>
		public virtual ExprValues getExprValues(RSContentModifierArray modifiers)
		{
			ExprValues values = ExprValues.EMPTY;
			for (int i = 0; i < modifiers.size(); i++)
			{
				Expr expr = modifiers.get(i).getExpr();
				if (!isGridCells(modifiers.get(i).getSelection()))
				{
					String exprId = expr.getId();
					values = values.put(exprId, evaluateExpr(expr));
				}
			}
			return values;
		}

		/// <summary>
		/// Complement of getExprValues: only grid-cell selections are evaluated, so between them
		/// every modifier is covered exactly once.
		/// </summary>
		public virtual ExprValues getGridCellExprValues(RSContentModifierArray modifiers)
		{
			ExprValues values = ExprValues.EMPTY;
			for (int i = 0; i < modifiers.size(); i++)
			{
				Expr expr = modifiers.get(i).getExpr();
				if (isGridCells(modifiers.get(i).getSelection()))
				{
					String exprId = expr.getId();
					values = values.put(exprId, evaluateExpr(expr));
				}
			}
			return values;
		}

		/// <summary>
		/// Any selection kind other than grid cells, grid, normal or table throws.
		/// </summary>
		private Boolean isGridCells(RSCondSel sel)
		{
			if (sel.isGridCells())
				return true;
			if (sel.isGrid() || sel.isNormal() || sel.isTable())
				return false;

			throw GeomErr.err();
		}

		/// <summary>
		/// Example: 500 rows, limit 100, not printing gives size 100 flagged as limited. If one
		/// series meets a more-data row at index 40, seriesLimit is 40, so only 40 labels are
		/// built. Because 100 &gt; 40, the limited flag is then set.
		/// </summary>
		public virtual ChartDataOpt evaluateChart(RSChart chart, ChartDataSizeLimit limit)
		{
			DataContextArray dataArr = getArray(chart.getBaseRef().getIdent());
			ChartDataSize dataSize = getDataSize(limit, dataArr.size());

			ChartDataLimitSerieArray series = tryEvaluateChartSeries(chart.getSeries(), dataArr, this.dc.getSdd(), dataSize.getSize(), chart.getModifiers());
			// Null only when the chart has no series at all.
			if (series == null)
				return ChartDataOpt.createError(dc.getSdd().getError());

			int size = dataSize.getSize();
			Limit seriesLimit = series.getLimit();
			// No series limit leaves size as computed by getDataSize.
			if (seriesLimit.isNoLimit())
			{ }
			else if (seriesLimit.isLimit())
				size = MathHelper.min(size, seriesLimit.asLimit());
			else
				throw Err.errM(seriesLimit);

			ChartDataLabels labels = evaluateChartLabels(chart.getXLabels(), dataArr, size, chart.getAxes().getX().getValueLabelStyle(), getChartLabelsModifiers(chart.getModifiers()),chart.getAxes().getX().getValueLabelFormat());

			// Marks the data as truncated when a series cut made the size smaller than the
			// evaluated row count.
			if (dataSize.getSize() > size)
				dataSize = dataSize.setIsLimit(true);
			return ChartDataOpt.mkData(labels, series.getData(), dataSize.getIsLimit(), false);
		}

		/// <summary>
		/// The limit is ignored for printing. Example: 250 rows, limit 100 gives (100, true) on
		/// screen and (250, false) when printing.
		/// </summary>
		private ChartDataSize getDataSize(ChartDataSizeLimit limit, int size)
		{
			if (limit.isNolimit())
			{ }
			else if (limit.isLimit())
			{
				Boolean isPrint = dc.isForPrinting();
				if (!isPrint && size > limit.asLimit())
					return ChartDataSize.create(limit.asLimit(), true);
			}
			else
				throw Err.errM(limit);

			return ChartDataSize.create(size, false);
		}

		/// <summary>
		/// Each series receives only the modifiers selecting its index. Each series limit found
		/// lowers the common limit to the smallest one. Example: limits 40 and 25 give 25, and
		/// every series is cut to 25 points.
		/// </summary>
		private ChartDataLimitSerieArray tryEvaluateChartSeries(RSChartSerieArray rsSeries, DataContextArray dataArr, SimpleDataDict sdd, int dataSize, RSChartModifierArray modifiers)
		{
			Boolean hasUnlimitedMoreData = false;
			int commonMoreDataLimit = NO_LIMIT;

			ChartDataSerieArray series = ChartDataSerieArray.EMPTY;
			for (int i = 0; i < rsSeries.size(); i++)
			{
				RSChartModifierArray serieModifiers = getChartSerieModifiers(modifiers, i);
				ChartDataLimitedSerie serieLimited = evaluateChartSerie(rsSeries.get(i), dataArr, sdd, dataSize, serieModifiers);
				series = series.add(serieLimited.getSerie());

				Limit serieLimit = serieLimited.getLimit();
				if (serieLimit.isNoLimit())
					continue;
				if (serieLimit.isLimit())
				{
					hasUnlimitedMoreData = true;
					if (commonMoreDataLimit == NO_LIMIT)
						commonMoreDataLimit = serieLimit.asLimit();
					else
						commonMoreDataLimit = MathHelper.min(commonMoreDataLimit, serieLimit.asLimit());
				}
				else
					throw Err.errM(serieLimit);
			}
			if (series.size() == 0)
				return null;
			if (hasUnlimitedMoreData)
			{
				series = cutSeries(series, commonMoreDataLimit);
				return ChartDataLimitSerieArray.create(series, Limit.createLimit(commonMoreDataLimit));
			}
			else
				return ChartDataLimitSerieArray.create(series, Limit.createNoLimit());
		}

		/// <summary>
		/// Series longer than min are truncated; error and show-formulas entries are left
		/// unchanged, and any other kind throws.
		/// </summary>
		private static ChartDataSerieArray cutSeries(ChartDataSerieArray series, int min)
		{
			for (int i = 0; i < series.size(); i++)
			{
				ChartDataSerie dataS = series.get(i);
				if (dataS.isSerie())
				{
					if (dataS.asSerie().size() > min)
					{
						SerieDataArray serie = cutSerie(dataS.asSerie(), min);
						series = series.put(i, ChartDataSerie.createSerie(serie));
					}
				}
				else
				{
					if (dataS.isError() || dataS.isShowFormulas())
						continue;

					throw Err.errM(dataS);
				}
			}
			return series;
		}

		/// <summary>
		/// The index is not advanced because each remove shifts later items down. Example: size 5,
		/// min 3 removes at index 3 twice, leaving 3 items.
		/// </summary>
		private static SerieDataArray cutSerie(SerieDataArray serie, int min)
		{ for (int i = min; i < serie.size(); ) serie = serie.remove(i); return serie; }

		/// <summary>
		/// Rows are evaluated in their own contexts. A normal value that does not parse as a
		/// number, an error value, or a non-more-data info value ends the series at once. The
		/// result is an error series, or a show-formulas series in that mode.
		/// </summary>
		private ChartDataLimitedSerie evaluateChartSerie(RSChartSerie serie, DataContextArray dataArr, SimpleDataDict sdd, int dataSize, RSChartModifierArray modifiers)
		{
			SerieDataArray series = SerieDataArray.EMPTY;
			Limit limit = Limit.createNoLimit();
			for (int i = 0; i < dataSize; i++)
			{
				DataString value = dataArr.get(i).getChartValue(serie.getExpr().getExpr());
				DataStringKind kind = value.getKind();
				if (kind.isNormal())
				{
					java.lang.Double dValue = tryGetValue(value.getVal());
					if (dValue == null)
						return ChartDataLimitedSerie.create(ChartDataSerie.createError(sdd.getError()), Limit.createNoLimit());

					String label = dataArr.get(i).getChartLabelValue(serie.getExpr().getExpr(), serie.getExpr().getFormatting().getFormat().getKind());
					// The point colour is modified by this row's context, so modifier conditions
					// can differ from row to row.
					series = series.add(SerieData.create(dValue.doubleValue(), label, dataArr.get(i).modifyChartSerieColor(serie.getFillColor(), modifiers)));
				}
				else if (kind.isInfo())
				{
					Info info = kind.asInfo();
					// Records the index of this row; a later more-data row overwrites it. Such
					// rows add no point, so cutting at that index keeps the points before it.
					if (info.isMoredata())
						limit = Limit.createLimit(i);
					else if (info.isOther())
					{
						if (isShowFormulas(dc.dm))
							return createShowFormulas(value.getVal());
						else
							return createError(sdd);
					}
					else
						throw Err.errM(info);
				}
				else if (kind.isErr())
					return createError(sdd);
				else
					throw Err.errM(kind);
			}

			// For example, dataSize 0 or only more-data rows yield an error series instead of an
			// empty one.
			if (series.size() == 0)
				return ChartDataLimitedSerie.create(ChartDataSerie.createError(sdd.getError()), Limit.createNoLimit());

			return ChartDataLimitedSerie.create(ChartDataSerie.createSerie(series), limit);
		}

		private ChartDataLimitedSerie createShowFormulas(String val)
		{ return ChartDataLimitedSerie.create(ChartDataSerie.createShowFormulas(val), Limit.createNoLimit()); }

		private static ChartDataLimitedSerie createError(SimpleDataDict sdd)
		{ return ChartDataLimitedSerie.create(ChartDataSerie.createError(sdd.getError()), Limit.createNoLimit()); }

		private DataString getChartValue(Expr expr)
		{ return evaluator.getString(expr); }

		private String getChartLabelValue(Expr expr, ExprFormatKind format)
		{
			DataString str = evaluator.getString(expr);
			return exprFormatter.format(convert(str), format);
		}

		/// <summary>
		/// Returns null when parsing fails, which evaluateChartSerie turns into an error series.
		/// </summary>
		private static java.lang.Double tryGetValue(String value)
		{
			value = changeCommaIntoPoint(value);
			java.lang.Double d = Conversions.tryParseDouble(value);
			return d;
		}

		/// <summary>
		/// Replaces only the first comma, e.g. "3,25" becomes "3.25"; further commas stay.
		/// </summary>
		private static String changeCommaIntoPoint(String value)
		{
			int i = StringHelper.indexOf(',', value);
			return i != -1 ? value.Substring(0, i) + "." + value.Substring(i + 1) : value;
		}

		/// <summary>
		/// Each label is formatted with the X-axis value format, then has its font and hidden state
		/// adjusted by the X-axis modifiers whose conditions hold for that row.
		/// </summary>
		private static ChartDataLabels evaluateChartLabels(RSChartLabels labels, DataContextArray dataArr, int dataSize, RSFont font, RSChartModifierArray modifiers, ExprFormatKind format)
		{
			ChartDataLabels dataLabels = ChartDataLabels.EMPTY;
			for (int i = 0; i < dataSize; i++)
			{
				String value = dataArr.get(i).getChartLabelValue(labels.getExpr(), format);
				ChartLabel chartLabel = ChartLabel.create(value, font, false);
				dataLabels = dataLabels.add(dataArr.get(i).modifyChartLabel(chartLabel, modifiers));
			}
			return dataLabels;
		}

		/// <summary>
		/// Evaluates every given modifier without filtering by selection; the values serve as input
		/// for the boolean conditions in modifyChartSerieColor.
		/// </summary>
		private ExprValues getChartExprValues(RSChartModifierArray modifiers)
		{
			ExprValues values = ExprValues.EMPTY;
			for (int i = 0; i < modifiers.size(); i++)
			{
				Expr expr = modifiers.get(i).getExpr();
				String exprId = expr.getId();
				values = values.put(exprId, evaluateExpr(expr));
			}
			return values;
		}

		/// <summary>
		/// Keeps only X-axis selections; an unknown selection kind throws inside isXAxisSel.
		/// </summary>
		private static RSChartModifierArray getChartLabelsModifiers(RSChartModifierArray modifiers)
		{
			RSChartModifierArray labelsModifiers = RSChartModifierArray.EMPTY;
			for (int i = 0, n = modifiers.size(); i < n; i++)
			{
				RSChartCondSel sel = modifiers.get(i).getSelection();
				if (isXAxisSel(sel))
					labelsModifiers = labelsModifiers.add(modifiers.get(i));
			}
			return labelsModifiers;
		}

		/// <summary>
		/// serieNr is the zero-based loop index from tryEvaluateChartSeries, matched against the
		/// selection's series number.
		/// </summary>
		private static RSChartModifierArray getChartSerieModifiers(RSChartModifierArray modifiers, int serieNr)
		{
			RSChartModifierArray labelsModifiers = RSChartModifierArray.EMPTY;
			for (int i = 0, n = modifiers.size(); i < n; i++)
			{
				RSChartCondSel sel = modifiers.get(i).getSelection();
				if (isSerieSel(sel, serieNr))
					labelsModifiers = labelsModifiers.add(modifiers.get(i));
			}
			return labelsModifiers;
		}

		private static Boolean isXAxisSel(RSChartCondSel sel)
		{
			if (sel.isXAxisSel())
				return true;
			if (sel.isYAxisSel() || sel.isSerieSel())
				return false;

			throw Err.errM(sel);
		}

		private static Boolean isSerieSel(RSChartCondSel sel, int serieNr)
		{
			if (sel.isSerieSel())
				return sel.asSerieSel() == serieNr;
			if (sel.isYAxisSel() || sel.isXAxisSel())
				return false;

			throw Err.errM(sel);
		}

		/// <summary>
		/// Every modifier whose condition is true applies its font style in order, so later ones
		/// apply on top of earlier ones. A true hidden flag hides the label, and a false flag never
		/// unhides it.
		/// </summary>
		private ChartLabel modifyChartLabel(ChartLabel baseLabel, RSChartModifierArray modifiers)
		{
			RSFont font = baseLabel.getFont();
			Boolean isHidden = baseLabel.getIsHidden();

			for (int i = 0; i < modifiers.size(); i++)
			{
				RSChartModifier mod = modifiers.get(i);
				if (getBooleanValue(getChartValue(mod.getExpr())))
				{
					font = formatter.modify(font, mod.getModifier().getFontStyle());
					java.lang.Boolean _isHidden = mod.getModifier().tryGetIsHidden();
					if (_isHidden != null && _isHidden.booleanValue())
						isHidden = true;
				}
			}
			return baseLabel.setFont(font).setIsHidden(isHidden);
		}

		/// <summary>
		/// Each modifier whose condition holds and that has a non-transparent background colour
		/// replaces the series colour, so the last such modifier wins.
		/// </summary>
		private RSSerieStyle modifyChartSerieColor(RSSerieStyle baseStyle, RSChartModifierArray modifiers)
		{
			ExprValues exprValues = getChartExprValues(modifiers);
			RSSerieStyle modifiedSerieStyle = baseStyle;
			for (int i = 0; i < modifiers.size(); i++)
			{
				RSChartModifier mod = modifiers.get(i);
				if (evaluator.getBoolean(mod.getExpr(), exprValues))
				{
					RSStyleModifier _mod = mod.getModifier();
					String color = tryGetColorValue(_mod.getFontStyle().tryGetBgColor());

					if (color != null)
						modifiedSerieStyle = modifiedSerieStyle.setColor(RSChartSerieColor.createCustom(color));
				}
			}
			return modifiedSerieStyle;
		}

		/// <summary>
		/// Info and error values count as false, so a condition that cannot be evaluated never
		/// triggers a modifier.
		/// </summary>
		private static Boolean getBooleanValue(DataString str)
		{
			DataStringKind kind = str.getKind();
			if (kind.isNormal())
				return BoolHelper.isTrue(str.getVal());
			if (kind.isInfo() || kind.isErr())
				return false;

			throw Err.errM(kind);
		}

		/// <summary>
		/// Null for a missing or transparent colour, which leaves the series colour unchanged;
		/// other kinds throw.
		/// </summary>
		private static String tryGetColorValue(Color colOrNull)
		{
			if (colOrNull == null)
				return null;
			else if (colOrNull.isTransparent())
				return null;
			else if (colOrNull.isColor())
				return colOrNull.asColor();
			else
				throw Err.errM(colOrNull);
		}

		public virtual Color tryFormatBgColor(RSContentModifierArray modifiers, ExprValues selValues)
		{ return formatter.tryFormatBgColor(modifiers, selValues); }

		public virtual RSFont modifyFont(TextMetrics tm, RSFont @base, RSContentModifierArray modifiers, ExprValues selValues)
		{ return formatter.modifyFont(tm, @base, modifiers, selValues); }

		/// <summary>
		/// Both the error text given to the evaluator and the area-too-small message come from the
		/// data mode's dictionary.
		/// </summary>
		public virtual DataStringWithSizeErrInfo getBarcodeValue(Expr expr, RSBarcodeType type)
		{
			SimpleDataDict sdd = dc.dm.getSdd();
			DataString str = evaluator.getStringFromBarcode(expr, type, sdd.getError());
			return DataStringWithSizeErrInfo.create(str, sdd.getAreaTooSmall());
		}

		/// <summary>
		/// Maps each kind one to one onto the expression formatter's types and keeps the value
		/// text; unknown kinds or info variants throw.
		/// </summary>
		private static genrap.geom.exprformatter.types.DataString convert(DataString dataString)
		{
			genrap.geom.exprformatter.types.DataStringKind kind;
			if (dataString.getKind().isNormal())
				kind = genrap.geom.exprformatter.types.DataStringKind.createNormal();
			else if (dataString.getKind().isInfo())
			{
				Info info = dataString.getKind().asInfo();
				genrap.geom.exprformatter.types.Info infoFormat;
				if (info.isMoredata())
					infoFormat = genrap.geom.exprformatter.types.Info.createMoredata();
				else if (info.isOther())
					infoFormat = genrap.geom.exprformatter.types.Info.createOther();
				else
					throw Err.errM(info);

				kind = genrap.geom.exprformatter.types.DataStringKind.createInfo(infoFormat);
			}
			else if (dataString.getKind().isErr())
				kind = genrap.geom.exprformatter.types.DataStringKind.createErr();
			else
				throw Err.errM(dataString.getKind());
			return genrap.geom.exprformatter.types.DataString.create(dataString.getVal(), kind);
		}
	}
}
