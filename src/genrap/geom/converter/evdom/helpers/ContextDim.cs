/*
 * Works out the size, in logical pixels, of the area that report content is laid out in. The
 * report-level method starts from the page size less its margins. When a maximum dimension is
 * given and the page exceeds it on an axis, that axis is scaled down from the maximum instead. The
 * other methods narrow an existing dimension by margins, by a chart's indent, or by a maximum
 * length.
 */
namespace genrap.geom.converter.evdom.helpers
{
    using RSReportLayout = genrap.reportschema.document.ReportSchema;
    using Length = genrap.reportschema.@base.Length;
    using LengthHelper = genrap.reportschema.@base.LengthHelper;
    using RSChart = genrap.reportschema.document.RSChart;
    using RSMargin = genrap.reportschema.document.RSMargin;
    using Dim = genrap.geom.converter.evdom.helpers.types.Dim;
    public class ContextDim
    {
        /// <summary>
        /// Each axis is handled on its own. A page dimension at or below the maximum gives the page
        /// less its margins, and a larger one goes through getRealWidth or getRealHeight. A null
        /// maximum means page less margins on both axes.
        /// </summary>
        public static Dim getContextDim(RSReportLayout report, Length maxContextDimOrNull)
        {
            Dim result;
            if (maxContextDimOrNull != null)
            {
                Length maxContextDim = maxContextDimOrNull;

                long width;
                if (LengthHelper.cmp(report.getPageSize().getWidth(), maxContextDimOrNull) <= 0)
                {
                    width = getReportWidth(report);
                }
                else
                {
                    width = getRealWidth(report, maxContextDim);
                }
                
                long height;                
                if (LengthHelper.cmp(report.getPageSize().getHeight(), maxContextDimOrNull) <= 0)
                {
                    height = getReportHeight(report);
                }
                else
                {
                    height = getRealHeight(report, maxContextDim);
                }
                
                result = Dim.create(width, height);
            }
            else
            {
                result = getContextDim(report);
            }
            return result;
        }

        private static Dim getContextDim(RSReportLayout report)
        {
            long width = getReportWidth(report);
            long height = getReportHeight(report);
            return Dim.create(width, height);
        }

        private static long getReportWidth(RSReportLayout report)
        {
            long width = LengthHelper.calcLogPx(LengthHelper.aSubBSubC(report.getPageSize().getWidth(), report.getMargin().getLeft(), report.getMargin().getRight()));
            return width;
        }

        private static long getReportHeight(RSReportLayout report)
        {
            long height = LengthHelper.calcLogPx(LengthHelper.aSubBSubC(report.getPageSize().getHeight(), report.getMargin().getTop(), report.getMargin().getBottom()));
            return height;
        }

        /// <summary>
        /// Takes the share of the page width left after the margins and applies it to the maximum
        /// less the same margins. For example, in logical pixels, a page 800 wide with margins 50
        /// and 50 and a maximum of 600 gives a rate of 700/800 = 0.875. That rate times 500 is
        /// 437.5 before conversion to long.
        /// </summary>
        private static long getRealWidth(RSReportLayout report, Length maxContextDim)
        {
            long pageSizeWLogPx = LengthHelper.calcLogPx(report.getPageSize().getWidth());
            Length left = report.getMargin().getLeft();
            Length right2 = report.getMargin().getRight();
            double rate = LengthHelper.calcLogPx(LengthHelper.aSubBSubC(report.getPageSize().getWidth(), left, right2)) / (double)pageSizeWLogPx;
            long result = com.ms.vjsharp.util.Utilities.doubleToLong(rate * LengthHelper.calcLogPx(LengthHelper.aSubBSubC(maxContextDim, left, right2)));
            return result;
        }

        /// <summary>
        /// Height counterpart of getRealWidth, using the top and bottom margins.
        /// </summary>
        private static long getRealHeight(RSReportLayout report, Length maxContextDim)
        {
            long pageSizeHLogPx = LengthHelper.calcLogPx(report.getPageSize().getHeight());
            Length top = report.getMargin().getTop();
            Length bottom = report.getMargin().getBottom();
            double rate = LengthHelper.calcLogPx(LengthHelper.aSubBSubC(report.getPageSize().getHeight(), top, bottom)) / (double)pageSizeHLogPx;
            long result = com.ms.vjsharp.util.Utilities.doubleToLong(rate * LengthHelper.calcLogPx(LengthHelper.aSubBSubC(maxContextDim, top, bottom)));
            return result;
        }

        /// <summary>
        /// Shrinks a given dimension by the margins on each side; for example, 600 × 400 with
        /// margins of 20 all round gives 560 × 360.
        /// </summary>
        public static Dim getContextDim(Dim contextDim, RSMargin margins)
        {
            long width = LengthHelper.calcLogPx(LengthHelper.aSubBSubC(LengthHelper.createLogPx(contextDim.getW()), margins.getLeft(), margins.getRight()));
            long height = LengthHelper.calcLogPx(LengthHelper.aSubBSubC(LengthHelper.createLogPx(contextDim.getH()), margins.getTop(), margins.getBottom()));
            return Dim.create(width, height);
        }

        /// <summary>
        /// Only the width is reduced, by the chart's indent; the height passes through unchanged.
        /// </summary>
        public static Dim getContextDim(RSChart chart, Dim contextDim)
        {
            long width = LengthHelper.calcLogPx(LengthHelper.sub(LengthHelper.createLogPx(contextDim.getW()), chart.getIndent()));
            long height = contextDim.getH();
            return Dim.create(width, height);
        }

        /// <summary>
        /// Clamps each axis to the maximum length on its own, so 900 × 300 against a maximum of 600
        /// gives 600 × 300. A null maximum returns the given dimension itself.
        /// </summary>
        public static Dim getContextDim(Dim contextDim, Length maxContextDimOrNull)
        {
            Dim result;
            if (maxContextDimOrNull != null)
            {
                long width;
                if (LengthHelper.cmp(LengthHelper.createLogPx(contextDim.getW()), maxContextDimOrNull) <= 0)
                {
                    width = contextDim.getW();
                }
                else
                {
                    width = LengthHelper.calcLogPx(maxContextDimOrNull);
                }

                long height;
                if (LengthHelper.cmp(LengthHelper.createLogPx(contextDim.getH()), maxContextDimOrNull) <= 0)
                {
                    height = contextDim.getH();
                }
                else
                {
                    height = LengthHelper.calcLogPx(maxContextDimOrNull);
                }
                
                result = Dim.create(width, height);
            }
            else
            {
                result = contextDim;
            }
            
            return result;
        }
    }
}
