using System;
using Dalnerix.Common.Collections.XmlCollections;
using genrap.geom.common;
using genrap.geom.data;
using Dalnerix.Genrap.Kernel.Geom.Graphics.Impl;


namespace genrap.geom.layout.@base
{
    public class ColumnWidths : Object
    {
        /// <summary>
        /// Never assigned, so it keeps the default value of zero.
        /// </summary>
        private static readonly long MIN_WIDTH;

        public static LengthArray CalcCellWidths(RSTable table, long width, BoolList cellVisible)
        {
            int count = table.GetCols().Size();
            int visible = count;

            // The count of hidden entries comes from the visibility list, which must be at least
            // as long as the column list, or Get fails.
            for (int i = 0; i < cellVisible.Size(); i++)
            {
                if (!cellVisible.Get(i))
                {
                    visible--;
                }
            }

            Length[] partial = new Length[visible];

            int k = 0;

            for (int i = 0; i < count; i++)
            {
                if (cellVisible.Get(i))
                {
                    partial[(k++)] = table.GetCols().Get(i).TryGetWidth();
                }
            }

            LengthArray par = CalcWidths(partial, width);

            LengthArray result = LengthArray.EMPTY;

            k = 0;

            for (int i = 0; i < cellVisible.Size(); i++)
            {
                if (cellVisible.Get(i))
                {
                    // Hidden columns get zero width, so the result matches the visibility list
                    // index for index.
                    result = result.Add(par.Get(k++));
                }
                else
                {
                    result = result.Add(LengthHelper.CreateZero());
                }
            }

            return result;
        }

        public static LengthArray CalcColWidths(RSGrid grid, long width, BoolList cellVisible)
        {
            int count = grid.GetColumns().Size();
            int visible = count;

            for (int i = 0; i < cellVisible.Size(); i++)
            {
                if (!cellVisible.Get(i))
                {
                    visible--;
                }
            }

            Length[] partial = new Length[visible];

            int k = 0;

            for (int i = 0; i < count; i++)
            {
                if (cellVisible.Get(i))
                {
                    partial[(k++)] = grid.GetColumns().Get(i).TryGetWidth();
                }
            }

            LengthArray par = CalcWidths(partial, width);

            LengthArray result = LengthArray.EMPTY;

            k = 0;

            for (int i = 0; i < cellVisible.Size(); i++)
            {
                if (cellVisible.Get(i))
                {
                    result = result.Add(par.Get(k++));
                }
                else
                {
                    result = result.Add(LengthHelper.CreateZero());
                }
            }

            return result;
        }

        private static LengthArray CalcWidths(Length[] arr, long width)
        {
            int count = arr.Length;

            LongList arr2 = LongList.EMPTY;
            long curWidth = width;

            int undefinedCnt = 0;

            for (int i2 = 0; i2 < count; i2++)
            {
                Length val = arr[i2];

                if (val != null)
                {
                    // A defined width is resolved against the full available width, not the width
                    // that remains.
                    long w = LengthHelper.CalcLogPxRelative(val, width);
                    if (w < MIN_WIDTH) w = MIN_WIDTH;
                    arr2 = arr2.Add(w);
                    curWidth -= w;
                }
                else
                {
                    undefinedCnt++;
                }
            }

            if (undefinedCnt > 0)
            {
                // Columns with no width share what the defined ones leave, in equal shares. For
                // example, 600 wide with one column of 200 and two undefined gives 200 each;
                // integer division drops any remainder.
                long w = curWidth / undefinedCnt;
                if (w < MIN_WIDTH) w = MIN_WIDTH;

                for (int i2 = 0; i2 < count; i2++)
                {
                    if (arr[i2] == null)
                    {
                        // Undefined widths are appended after all defined ones, so the output
                        // order differs from the input order when both kinds are present.
                        arr2 = arr2.Add(w);
                    }
                }
            }

            return TrimWidth(arr2, width);
        }

        private static LengthArray TrimWidth(LongList w, long width)
        {
            LongList arr;
            long sum = TotalSum(AsPtLength(w));

            if (sum > width)
            {
                arr = LongList.EMPTY;

                // Widths that add up to more than the available width are scaled down in
                // proportion; 300 and 500 in a width of 400 become 150 and 250.
                double mul = width / (double)sum;

                for (int i = 0; i < w.Size(); i++)
                {
                    arr = arr.Add(MathHelper.DoubleToLong(mul * w.Get(i)));
                }
            }
            else
            {
                arr = w;
            }

            LengthArray result = AsPtLength(arr);
            return result;
        }

        public static LongList CalcX(LengthArray dims)
        {
            LongList logPx = AsLogPx(dims);

            // The running position is an int, so totals beyond the int range overflow.
            int x = 0;
            // The result has one more entry than there are columns: the left edge of each column,
            // then the right edge of the last one.
            LongList arr2 = LongList.EMPTY.Add(x);

            for (int i = 0; i < logPx.Size(); i++)
            {
                x += (int)logPx.Get(i);
                arr2 = arr2.Add(x);
            }

            LongList result = arr2;
            return result;
        }

        public static long TotalSum(LengthArray dims)
        {
            LongList logPx = AsLogPx(dims);
            long sum = 0;

            for (int i = 0; i < logPx.Size(); i++)
            {
                sum += logPx.Get(i);
            }

            long result = sum;
            return result;
        }

        public static long AsLogPx(Length width)
        {
            long result = LengthHelper.CalcLogPx(width);
            return result;
        }

        public static LongList AsLogPx(LengthArray widths)
        {
            LongList arr = LongList.EMPTY;

            for (int i = 0; i < widths.Size(); i++)
            {
                arr = arr.Add(AsLogPx(widths.Get(i)));
            }

            LongList result = arr;
            return result;
        }

        public static Length AsPtLength(long logPx)
        {
            Length result = LengthHelper.CreatePt(LengthHelper.CalcPt(logPx));
            return result;
        }

        public static LengthArray AsPtLength(LongList widths)
        {
            LengthArray arr = new LengthArray();

            for (int i = 0; i < widths.Size(); i++)
            {
                arr = arr.Add(AsPtLength(widths.Get(i)));
            }

            LengthArray result = arr;

            return result;
        }

        public static LengthArray CalcColWidths(RSGrid grid, long width)
        {
            LengthArray result = CalcColWidths(grid, width, GetAllVisible(grid.GetColumns().Size()));
            return result;
        }

        public static LengthArray CalcCellWidths(RSTable table, long width)
        {
            LengthArray result = CalcCellWidths(table, width, GetAllVisible(table.GetCols().Size()));
            return result;
        }

        public static BoolList GetAllVisible(int size)
        {
            BoolList arr = BoolList.EMPTY;

            for (int i = 0; i < size; i++)
            {
                arr = arr.Add(true);
            }

            BoolList result = arr;
            return result;
        }
    }
}
