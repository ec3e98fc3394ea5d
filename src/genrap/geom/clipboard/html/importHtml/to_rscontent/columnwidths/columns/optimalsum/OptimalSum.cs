/*
 * Combines a row of column widths and percentages into one table content width. Columns without a
 * percentage, or with zero percent, contribute absolute widths. Percentage columns carry both a
 * percentage and the width they need. With no percentages, the result is the plain sum. Absolute
 * widths combined with percentages totalling 100 or more give a potentially infinite result.
 * Otherwise, a finite table width is grown until every percentage column gets at least its needed
 * width.
 */
using Utils = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip.Utils;
using ColOptTableContentWidth = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableContentWidth;
using ColOptWidthOrPct = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPct;
using ColOptWidthOrPctArray = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray;
using ColPct = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct;
using ColWidth = genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum
{
	public class OptimalSum
	{
		public static ColOptTableContentWidth computeOptSum(ColOptWidthOrPctArray colOptWidthOrPctArray)
		{
			ColPct pctSum = Utils.summarizePcts(colOptWidthOrPctArray);
			ColWidth nonPctOrZeroPctSum = Utils.summarizeNonPctOrZeroPct(colOptWidthOrPctArray);
			ColOptTableContentWidth result;
			// No percentages at all: the result is simply the sum of the absolute widths.
			if (Utils.equalsZero(pctSum))
			{
				result = ColOptTableContentWidth.createContentWidth(nonPctOrZeroPctSum);
			}
			else if (!Utils.equalsZero(nonPctOrZeroPctSum) && !Utils.lesser(pctSum, ColPct.create(100)))
			{
				ColWidth infiniteWidth = OptimalSum.computePotentiallyInfinite(colOptWidthOrPctArray);
				result = ColOptTableContentWidth.createContentWidthPotentiallyInfinite(infiniteWidth);
			}
			else
			{
				ColWidth finiteWidth = OptimalSum.computeFinite(colOptWidthOrPctArray, nonPctOrZeroPctSum, pctSum);
				result = ColOptTableContentWidth.createContentWidth(finiteWidth);
			}
			return result;
		}
		
		/// <summary>
		/// Starts from an estimated table width, then repeatedly widens it by the shortfall of the
		/// first percentage column that is too narrow, until no column is short.
		/// </summary>
		private static ColWidth computeFinite(ColOptWidthOrPctArray optWidthsOrPcts, ColWidth nonPctOrZeroPctSum, ColPct pctSum)
		{
			ColWidth widthForPctSum = Utils.summarizeWidthsForPct(optWidthsOrPcts);
			ColWidth tableWidth = computeTableWidth(nonPctOrZeroPctSum, pctSum, widthForPctSum);
			ColWidth result;
			while (true)
			{
				ColWidth diffOfAColumnTooNarrow = tryFindingDiffOfAColumnTooNarrow(tableWidth, optWidthsOrPcts);
				if (diffOfAColumnTooNarrow == null)
				{
					result = tableWidth;
					break;
				}
				// The check starts again from the first column against the new width, because
				// after one step this column or another can still be short.
				tableWidth = Utils.addWidths(tableWidth, diffOfAColumnTooNarrow);
			}
			return result;
		}
		/// <summary>
		/// Returns how much the first nonzero percentage column's share of tableWidth falls below
		/// its needed width, or null when every such column fits. Zero-percent columns are skipped
		/// because they already count among the absolute widths.
		/// </summary>
		private static ColWidth tryFindingDiffOfAColumnTooNarrow(ColWidth tableWidth, ColOptWidthOrPctArray optWidthsOrPcts)
		{
			for (int i = 0; i < optWidthsOrPcts.size(); i++)
			{
				ColOptWidthOrPct optWidthsOrPct = optWidthsOrPcts.get(i);
				if (optWidthsOrPct.isContentWidth())
				{
					continue;
				}
				else if (optWidthsOrPct.isExplicitWidth())
				{
					continue;
				}
				else if (optWidthsOrPct.isExplicitPct())
				{
					ColPct pct = optWidthsOrPct.asExplicitPct().getPct();
					if (!Utils.equalsZero(pct))
					{
						ColWidth contextualizedPct = Utils.contextualizeColPct(tableWidth, pct);
						ColWidth expWidth = optWidthsOrPct.asExplicitPct().getWidth();
						if (Utils.lesser(contextualizedPct, expWidth))
						{
							return Utils.substractWidths(expWidth, contextualizedPct);
						}
					}
				}
				else
				{
					throw ocean.common.Err.errM(optWidthsOrPct);
				}
			}
			return null;
		}
		private static ColWidth computeTableWidth(ColWidth nonPctOrZeroPctSum, ColPct pctSum, ColWidth widthForPctSum)
		{
			ColWidth result;
			// With no absolute columns, the estimate is just the sum of the widths the percentage
			// columns need.
			if (Utils.equalsZero(nonPctOrZeroPctSum))
			{
				result = widthForPctSum;
			}
			else
			{
				// The share left for absolute columns is 100 minus the percentage sum, so
				// percentages totalling 60 leave 40. The absolute sum is scaled against that
				// share.
				ColPct substractedPct = Utils.substractColPcts(ColPct.create(100), pctSum);
				ColWidth decontextualized = Utils.decontextualizeColWidth(nonPctOrZeroPctSum, substractedPct);
				result = decontextualized;
			}
			return result;
		}
		/// <summary>
		/// Returns the sum of the absolute widths plus the widths the percentage columns need.
		/// </summary>
		private static ColWidth computePotentiallyInfinite(ColOptWidthOrPctArray colOptWidthOrPctArray)
		{
			ColWidth nonPctSum = Utils.summarizeNonPct(colOptWidthOrPctArray);
			ColWidth widthForPctSum = Utils.summarizeWidthsForPct(colOptWidthOrPctArray);
			return Utils.addWidths(nonPctSum, widthForPctSum);
		}
	}
}
