/*
 * Turns table or grid column widths into widths in points that fit a given total. Visible columns
 * are packed into an array. calcWidths sizes columns with a set width relative to the total and
 * shares the leftover equally among the rest. trimWidth then scales everything down if the sum
 * overshoots, and hidden columns get zero width in their original positions. calcX and totalSum
 * read such arrays back in logical pixels to give column offsets and total width.
 */
using System;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.geom.common;
using genrap.geom.data;
using genrap.geom.arrays.types;
using ocean.common;


namespace genrap.geom.layout.@base
{
    public class ColumnWidths : Object
    {
        /// <summary>
        /// Least column width in logical pixels, as the row and column border tools keep.
        /// </summary>
        private static readonly long MIN_WIDTH = 10;

        /// <summary>
        /// Hidden columns get zero, and unset widths share the leftover. Example: total 300 with
        /// columns [set to 100, hidden, unset] gives [100, 0, 200].
        /// </summary>
        public static LengthArray calcCellWidths(RSTable table, long width, BoolList cellVisible)
        {
            int count = table.getCols().size();
            int visible = count;

            for (int i = 0; i < cellVisible.size(); i++)
            {
                if (!cellVisible.get(i))
                {
                    visible--;
                }
            }

            // Only visible columns are sized, so hidden ones take no share of the width.
            Length[] partial = new Length[visible];

            int k = 0;

            for (int i = 0; i < count; i++)
            {
                if (cellVisible.get(i))
                {
                    partial[(k++)] = table.getCols().get(i).tryGetWidth();
                }
            }

            LengthArray par = calcWidths(partial, width);

            LengthArray result = LengthArray.EMPTY;

            k = 0;

            for (int i = 0; i < cellVisible.size(); i++)
            {
                if (cellVisible.get(i))
                {
                    result = result.add(par.get(k++));
                }
                else
                {
                    result = result.add(LengthHelper.createZero());
                }
            }

            return result;
        }

        /// <summary>
        /// Same as calcCellWidths, applied to grid columns.
        /// </summary>
        public static LengthArray calcColWidths(RSGrid grid, long width, BoolList cellVisible)
        {
            int count = grid.getColumns().size();
            int visible = count;

            for (int i = 0; i < cellVisible.size(); i++)
            {
                if (!cellVisible.get(i))
                {
                    visible--;
                }
            }

            Length[] partial = new Length[visible];

            int k = 0;

            for (int i = 0; i < count; i++)
            {
                if (cellVisible.get(i))
                {
                    partial[(k++)] = grid.getColumns().get(i).tryGetWidth();
                }
            }

            LengthArray par = calcWidths(partial, width);

            LengthArray result = LengthArray.EMPTY;

            k = 0;

            for (int i = 0; i < cellVisible.size(); i++)
            {
                if (cellVisible.get(i))
                {
                    result = result.add(par.get(k++));
                }
                else
                {
                    result = result.add(LengthHelper.createZero());
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps input order. Each set width is computed relative to the total and raised to
        /// MIN_WIDTH. Unset widths split the remaining width equally, also at least MIN_WIDTH, so
        /// the sum can exceed the total before trimming. Example: total 300, widths 200 and 150
        /// plus one unset leaves -50, so the unset one gets 10.
        /// </summary>
        private static LengthArray calcWidths(Length[] arr, long width)
        {
            int count = arr.Length;

            long[] ws = new long[count];
            long curWidth = width;

            int undefinedCnt = 0;

            for (int i2 = 0; i2 < count; i2++)
            {
                Length val = arr[i2];

                if (val != null)
                {
                    long w = LengthHelper.calcLogPxRelative(val, width);
                    if (w < MIN_WIDTH) w = MIN_WIDTH;
                    ws[i2] = w;
                    curWidth -= w;
                }
                else
                {
                    undefinedCnt++;
                }
            }

            if (undefinedCnt > 0)
            {
                // Integer division: 100 left over three unset columns gives 33 each, with 1 left
                // unassigned.
                long w = curWidth / undefinedCnt;
                if (w < MIN_WIDTH) w = MIN_WIDTH;

                for (int i2 = 0; i2 < count; i2++)
                {
                    if (arr[i2] == null)
                    {
                        // Each undefined width keeps its column's place.
                        ws[i2] = w;
                    }
                }
            }

            LongList arr2 = LongList.EMPTY;
            for (int i2 = 0; i2 < count; i2++) arr2 = arr2.add(ws[i2]);

            return trimWidth(arr2, width);
        }

        /// <summary>
        /// The sum is measured after converting to points and back. If it exceeds the total, every
        /// width is scaled by total/sum. Example: 200, 150 and 10 at total 300 scale by 300/360 to
        /// about 166.7, 125 and 8.3 before conversion to whole values, so results can drop below
        /// MIN_WIDTH.
        /// </summary>
        private static LengthArray trimWidth(LongList w, long width)
        {
            LongList arr;
            long sum = totalSum(asPtLength(w));

            if (sum > width)
            {
                arr = LongList.EMPTY;

                double mul = width / (double)sum;

                for (int i = 0; i < w.size(); i++)
                {
                    arr = arr.add(com.ms.vjsharp.util.Utilities.doubleToLong(mul * w.get(i)));
                }
            }
            else
            {
                arr = w;
            }

            return asPtLength(arr);
        }

        /// <summary>
        /// Returns one more offset than there are widths, starting at 0, each the running sum in
        /// logical pixels. Example: 100, 0, 200 gives 0, 100, 100, 300.
        /// </summary>
        public static LongList calcX(LengthArray dims)
        {
            LongList logPx = asLogPx(dims);

            int x = 0;
            LongList arr2 = LongList.EMPTY.add(x);

            for (int i = 0; i < logPx.size(); i++)
            {
                x += (int)logPx.get(i);
                arr2 = arr2.add(x);
            }

            return arr2;
        }

        public static long totalSum(LengthArray dims)
        {
            LongList logPx = asLogPx(dims);
            long sum = 0;

            for (int i = 0; i < logPx.size(); i++)
            {
                sum += logPx.get(i);
            }

            long result = sum;
            return result;
        }

        public static long asLogPx(Length width)
        {
            long result = LengthHelper.calcLogPx(width);
            return result;
        }

        public static LongList asLogPx(LengthArray widths)
        {
            LongList arr = LongList.EMPTY;

            for (int i = 0; i < widths.size(); i++)
            {
                arr = arr.add(asLogPx(widths.get(i)));
            }

            return arr;
        }

        public static Length asPtLength(long logPx)
        {
            return LengthHelper.createPt(LengthHelper.calcPt(logPx));
        }

        public static LengthArray asPtLength(LongList widths)
        {
            LengthArray arr = new LengthArray();

            for (int i = 0; i < widths.size(); i++)
            {
                arr = arr.add(asPtLength(widths.get(i)));
            }

            LengthArray result = arr;

            return result;
        }

        /// <summary>
        /// These overloads treat every column as visible.
        /// </summary>
        public static LengthArray calcColWidths(RSGrid grid, long width)
        {
            return calcColWidths(grid, width, getAllVisible(grid.getColumns().size()));
        }

        public static LengthArray calcCellWidths(RSTable table, long width)
        {
            return calcCellWidths(table, width, getAllVisible(table.getCols().size()));
        }

        public static BoolList getAllVisible(int size)
        {
            BoolList arr = BoolList.EMPTY;

            for (int i = 0; i < size; i++)
            {
                arr = arr.add(true);
            }

            return arr;
        }
    }
}
