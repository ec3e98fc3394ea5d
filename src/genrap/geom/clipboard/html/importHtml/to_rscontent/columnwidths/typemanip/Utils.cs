/*
 * Converts report `Length` values into column sizes, either absolute `ColWidth` or percentage
 * `ColPct`, and converts widths back into pixel lengths and table columns. It also does
 * arithmetic, comparisons and rounding on those sizes. The `summarize*` methods each walk a
 * `ColOptWidthOrPctArray` of content widths, explicit widths and explicit percentages. Each one
 * adds only the kinds it is meant to count and throws through `Err.errM` on any entry of another
 * kind. All methods are static and share no state, so they can be called in any order.
 */
using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip
{
    public class Utils
    {
        /// <summary>
        /// A percentage has no absolute size without a context, so it maps to width 0 here. Any
        /// other length is turned into pixels by `calcPx`.
        /// </summary>
        public static ColWidth lengthToColWidth(Length len)
        {
            ColWidth w;
            if (LengthHelper.isPercentage(len))
            {
                w = ColWidth.create(0);
            }
            else
            {
                w = ColWidth.create(LengthHelper.calcPx(len));
            }
            return w;
        }

        /// <summary>
        /// The percentage conversion runs first. Only when it returns null does the length go to
        /// `lengthToColWidth`, so that method's zero-for-percentage branch is never reached from
        /// here.
        /// </summary>
        public static ColWidthOrPct lengthToColWidthOrPct(Length len)
        {
            ColPct colPct = tryLengthToColPct(len);
            ColWidthOrPct res;
            if (colPct != null)
            {
                res = ColWidthOrPct.createPct(colPct);
            }
            else
            {
                ColWidth colWidth = lengthToColWidth(len);
                res = ColWidthOrPct.createWidth(colWidth);
            }
            return res;
        }

        /// <summary>
        /// Returns null for any length that is not a percentage, and callers read null as "not a
        /// percentage". For a percentage, the value comes from `calcLogPxRelative` with 100 as the
        /// reference.
        /// </summary>
        public static ColPct tryLengthToColPct(Length len)
        {
            ColPct res;
            if (!LengthHelper.isPercentage(len))
            {
                res = null;
            }
            else
            {
                long calcLogPxRelative = LengthHelper.calcLogPxRelative(len, 100L);
                res = ColPct.create(calcLogPxRelative);
            }
            return res;
        }

        /// <summary>
        /// A null input still gives a wrapper object, one that holds a null `ColWidthOrPct`.
        /// Callers therefore get a wrapper even when no length was given.
        /// </summary>
        public static NonReqColWidthOrPct lengthToNonReqColWidthOrPct(Length lenOrNull)
        {
            NonReqColWidthOrPct res;
            if (lenOrNull == null)
            {
                res = NonReqColWidthOrPct.create((ColWidthOrPct)null);
            }
            else
            {
                ColWidthOrPct colWidthOrPct = lengthToColWidthOrPct(lenOrNull);
                res = NonReqColWidthOrPct.create(colWidthOrPct);
            }
            return res;
        }

        /// <summary>
        /// Compares the raw lengths with no rounding or tolerance. Equal widths are not lesser.
        /// </summary>
        public static Boolean lesser(ColWidth a, ColWidth b)
        {
            return a.getLen() < b.getLen();
        }

        public static Boolean lesser(ColPct a, ColPct b)
        {
            return a.getPct() < b.getPct();
        }

        public static Boolean greater(ColPct a, ColPct b)
        {
            return a.getPct() > b.getPct();
        }

        /// <summary>
        /// Starts from `EMPTY` and keeps the value returned by each `add`, so columns keep array
        /// order. An empty array gives `EMPTY`.
        /// </summary>
        public static RSTableCols colWidthsToRSTableCol(ColWidthArray w)
        {
            RSTableCols res = RSTableCols.EMPTY;

            for (int i = 0; i < w.size(); i++)
            {
                Length len = colWidthToLength(w.get(i));
                res = res.add(RSTableCol.create(len));
            }
            return res;
        }

        /// <summary>
        /// The stored length is read as pixels when it is turned back into a `Length`.
        /// </summary>
        public static Length colWidthToLength(ColWidth colWidth)
        {
            return LengthHelper.createPx(colWidth.getLen());
        }

        public static ColWidth addWidths(ColWidth a, ColWidth b)
        {
            return ColWidth.create(a.getLen() + b.getLen());
        }

        /// <summary>
        /// No clamping is done. If b is longer than a, the difference is negative and goes to
        /// `ColWidth.create` as is.
        /// </summary>
        public static ColWidth substractWidths(ColWidth a, ColWidth b)
        {
            return ColWidth.create(a.getLen() - b.getLen());
        }

        public static ColPct addPcts(ColPct a, ColPct b)
        {
            return ColPct.create(a.getPct() + b.getPct());
        }

        public static ColPct substractPcts(ColPct a, ColPct b)
        {
            return ColPct.create(a.getPct() - b.getPct());
        }

        public static Double dividePcts(ColPct a, ColPct b)
        {
            Double w = a.getPct() / b.getPct();
            return w;
        }

        public static Double divideWidths(ColWidth a, ColWidth b)
        {
            // Both lengths are cast to double so the quotient is not truncated. For example, 3 and
            // 4 give 0.75 rather than 0. A b of 0 gives infinity or NaN instead of throwing.
            Double w = (double)a.getLen() / (double)b.getLen();
            return w;
        }

        public static ColWidth multiplyWidth(ColWidth a, Double factor)
        {
            Double product = a.getLen() * factor;
            // Rounds half up by adding 0.5 before `Floor`. For example, a length of 10 times 0.25
            // is 2.5, and `Floor(3.0)` gives 3.
            return ColWidth.create((long)Math.Floor((double)product + 0.5));
        }

        public static bool equalsZero(ColWidth a)
        {
            return a.getLen() == 0;
        }

        public static bool equalsZero(ColPct a)
        {
            return a.getPct() == 0;
        }

        public static bool colWidthsEqual(ColWidth a, ColWidth b)
        {
            return a.getLen() == b.getLen();
        }

        public static ColPct substractColPcts(ColPct a, ColPct b)
        {
            return ColPct.create(a.getPct() - b.getPct());
        }

        public static ColWidth summarizeWidths(ColWidthArray w)
        {
            return summarizeWidths(w, 0, w.size());
        }

        /// <summary>
        /// Sums the entries from index `from` up to, but not including, `from + size`. For example,
        /// from 1 with size 2 adds entries 1 and 2. A size of 0 gives a width of 0.
        /// </summary>
        public static ColWidth summarizeWidths(ColWidthArray w, int from, int size)
        {
            long sum = 0L;
            for (int i = from; i < from + size; i++)
            {
                sum += w.get(i).getLen();
            }
            return ColWidth.create(sum);
        }

        public static ColWidth imageWidthToColWidth(int imgWidth)
        {
            // The image width is taken as pixels and passes through the same conversion as any
            // other absolute length.
            return lengthToColWidth(LengthHelper.createPx(imgWidth));
        }

        public static ColWidth textMetricsToColWidth(long tmLen)
        {
            // The text-metrics value is taken as logical pixels before it is converted.
            return lengthToColWidth(LengthHelper.createLogPx(tmLen));
        }

        public static ColWidth contextualizeColPct(ColWidth context, ColPct pct)
        {
            // Takes the percentage share of the context width, rounded half up. For example, 25
            // percent of 400 gives 0.25 × 400 = 100.
            Double dLen = pct.getPct() / 100 * context.getLen();
            return ColWidth.create((long)Math.Floor((double)dLen + 0.5));
        }

        public static ColWidth decontextualizeColWidth(ColWidth spec, ColPct pct)
        {
            // The inverse of `contextualizeColPct`: it finds the whole width of which `spec` is
            // the given percentage. For example, a width of 100 at 25 percent gives 100 / 0.25 =
            // 400.
            Double dLen = spec.getLen() / (pct.getPct() / 100);
            return ColWidth.create((long)Math.Floor((double)dLen + 0.5));
        }

        /// <summary>
        /// Adds only explicit-percentage entries. Content and explicit widths are skipped, and any
        /// other kind of entry throws. With no percentage entries, the result is 0.
        /// </summary>
        public static ColPct summarizePcts(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            Double sumPct = 0;
            for (int i = 0; i < colOptWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = colOptWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {                   
                    continue;
                }
                if (optWidthOrPct.isExplicitWidth())
                {
                    continue;
                }
                if(optWidthOrPct.isExplicitPct())
                {
                    sumPct = sumPct + optWidthOrPct.asExplicitPct().getPct().getPct();
                    continue;
                }   
                throw Err.errM(optWidthOrPct);
            }
            return ColPct.create(sumPct);
        }

        /// <summary>
        /// Adds only explicit widths. Content widths and percentage entries are skipped, and any
        /// other kind throws.
        /// </summary>
        public static ColWidth summarizeExplicit(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long sum = 0;
            for (int i = 0; i < colOptWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = colOptWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {
                    continue;
                }
                if (optWidthOrPct.isExplicitWidth())
                {
                    sum = sum + optWidthOrPct.asExplicitWidth().getLen();
                    continue;
                }
                if (optWidthOrPct.isExplicitPct())
                {
                    continue;
                }
                throw Err.errM(optWidthOrPct);
            }
            return ColWidth.create(sum);
        }

        /// <summary>
        /// Adds only content widths. Explicit widths and percentage entries are skipped, and any
        /// other kind throws.
        /// </summary>
        public static ColWidth summarizeContent(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long sum = 0L;
            for (int i = 0; i < colOptWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = colOptWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {
                    sum = sum + optWidthOrPct.asContentWidth().getLen();
                    continue;
                }
                if (optWidthOrPct.isExplicitWidth())
                {
                    continue;
                }
                if (optWidthOrPct.isExplicitPct())
                {
                    continue;
                }
                throw Err.errM(optWidthOrPct);
            }
            return ColWidth.create(sum);
        }

        /// <summary>
        /// Adds both content widths and explicit widths. Percentage entries are left out, and any
        /// other kind throws.
        /// </summary>
        public static ColWidth summarizeNonPct(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long sum = 0L;
            for (int i = 0; i < colOptWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = colOptWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {
                    sum = sum + optWidthOrPct.asContentWidth().getLen();
                    continue;
                }
                if (optWidthOrPct.isExplicitWidth())
                {
                    sum = sum + optWidthOrPct.asExplicitWidth().getLen();
                    continue;
                }
                if (optWidthOrPct.isExplicitPct())
                {
                    continue;
                }
                throw Err.errM(optWidthOrPct);
            }
            return ColWidth.create(sum);
        }

        /// <summary>
        /// Works like `summarizeNonPct`, but a percentage entry whose percentage is zero also adds
        /// the width it carries. A 0% column is therefore counted like a fixed-width one. For
        /// example, content 50, explicit 30 and a 0% entry carrying 20 give 100.
        /// </summary>
        public static ColWidth summarizeNonPctOrZeroPct(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long sum = 0L;
            for (int i = 0; i < colOptWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = colOptWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {
                    sum = sum + optWidthOrPct.asContentWidth().getLen();
                    continue;
                }
                if (optWidthOrPct.isExplicitWidth())
                {
                    sum = sum + optWidthOrPct.asExplicitWidth().getLen();
                    continue;
                }
                if (optWidthOrPct.isExplicitPct())
                {
                    if (equalsZero(optWidthOrPct.asExplicitPct().getPct()))
                    {
                        sum = sum + optWidthOrPct.asExplicitPct().getWidth().getLen();
                    }
                    continue;
                }
                throw Err.errM(optWidthOrPct);
            }
            return ColWidth.create(sum);
        }

        /// <summary>
        /// Adds the width carried inside each explicit-percentage entry, not its percentage.
        /// Content and explicit widths are skipped, and any other kind throws.
        /// </summary>
        public static ColWidth summarizeWidthsForPct(ColOptWidthOrPctArray colOptWidthsOrPcts)
        {
            long sum = 0L;
            for (int i = 0; i < colOptWidthsOrPcts.size(); i++)
            {
                ColOptWidthOrPct optWidthOrPct = colOptWidthsOrPcts.get(i);
                if (optWidthOrPct.isContentWidth())
                {
                    continue;
                }
                if (optWidthOrPct.isExplicitWidth())
                {
                    continue;
                }
                if (optWidthOrPct.isExplicitPct())
                {
                    sum = sum + optWidthOrPct.asExplicitPct().getWidth().getLen();
                    continue;
                }
                throw Err.errM(optWidthOrPct);
            }
            return ColWidth.create(sum);
        }

        /// <summary>
        /// Finds half of one pixel in logical-pixel units. The integer division rounds odd counts
        /// down: if one pixel were 15 logical pixels, the result would be 7.
        /// </summary>
        public static long textMetricsCorrection()
        {
            Length len = LengthHelper.createPx(1L);
            long oneLogPx = LengthHelper.calcLogPx(len);
            long res = oneLogPx / 2;
            return res;
        }
    }
}
