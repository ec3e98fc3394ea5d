/*
 * Computes the widths of a table's or grid's columns for a given available width, leaving hidden
 * columns at zero. Both public methods collect the declared widths of the visible columns and let
 * calcWidths resolve them. Columns without a width get an equal share of what remains, and
 * everything is scaled down when the sum exceeds the available width. A zero length is then put
 * back for each hidden column, so the result lines up with the original column positions. Widths
 * are worked out in logical pixels and returned as point lengths.
 */
namespace genrap.geom.converter.evdom.helpers
{
		
		using RSGrid = genrap.reportschema.document.RSGrid;
		using RSTable = genrap.reportschema.document.RSTable;
		using BoolList = genrap.geom.arrays.types.BoolList;
		using Length = genrap.reportschema.@base.Length;
		using LengthArray = genrap.reportschema.LengthArray;
		using LengthHelper = genrap.reportschema.@base.LengthHelper;
		public class ColumnWidths
		{
			/// <summary>
			/// Lower bound, in logical pixels, for each resolved column width before any scaling.
			/// </summary>
			private static readonly long MIN_WIDTH = 10;

            /// <summary>
            /// cellVisible is indexed by column position, and the output has one entry per
            /// cellVisible entry. For example, visibility (true, false, true) gives (w0, 0, w1),
            /// where w0 and w1 come from the two visible columns.
            /// </summary>
            public static LengthArray calcCellWidths(RSTable table, long width, BoolList cellVisible)
            {
                int colSize = table.getCols().size();
                int colCount = colSize;
                for (int i = 0; i < cellVisible.size(); ++i)
                {
                    if (!cellVisible.get(i))
                    {
                        --colCount;
                    }
                }

                Length[] arr = new Length[colCount];

                int j = 0;
                for (int i = 0; i < colSize; i++)
                {
                    if (cellVisible.get(i))
                    {
                        arr[j++] = table.getCols().get(i).tryGetWidth();
                    }
                }

                LengthArray calcWidths = ColumnWidths.calcWidths(arr, width);

                LengthArray calcWidths2 = LengthArray.EMPTY;

                j = 0;
                for (int i = 0; i < cellVisible.size(); ++i)
                {
                    if (cellVisible.get(i))
                    {
                        calcWidths2 = calcWidths2.add(calcWidths.get(j++));
                    }
                    else
                    {
                        calcWidths2 = calcWidths2.add(LengthHelper.createZero());
                    }
                }
                return calcWidths2;
            }

            /// <summary>
            /// Same algorithm as calcCellWidths, but the widths are read from the grid's columns.
            /// </summary>
            public static LengthArray calcColWidths(RSGrid grid, long width, BoolList cellVisible)
            {
                int colSize = grid.getColumns().size();
                int colCount = colSize;
                for (int i = 0; i < cellVisible.size(); ++i)
                {
                    if (!cellVisible.get(i))
                    {
                        --colCount;
                    }
                }
                
                Length[] arr = new Length[colCount];

                int j = 0;
                for (int i = 0; i < colSize; i++)
                {
                    if (cellVisible.get(i))
                    {
                        arr[j++] = grid.getColumns().get(i).tryGetWidth();
                    }
                }

                LengthArray calcWidths = ColumnWidths.calcWidths(arr, width);

                LengthArray calcWidths2 = LengthArray.EMPTY;

                j = 0;
                for (int i = 0; i < cellVisible.size(); ++i)
                {
                    if (cellVisible.get(i))
                    {
                        calcWidths2 = calcWidths2.add(calcWidths.get(j++));
                    }
                    else
                    {
                        calcWidths2 = calcWidths2.add(LengthHelper.createZero());
                    }
                }
                return calcWidths2;
            }
			
			/// <summary>
			/// Declared widths are resolved relative to the full width, raised to MIN_WIDTH and
			/// subtracted from the remaining total. Columns with a null width share that remainder
			/// equally. For example, width 300 with one column resolving to 100 and two null
			/// columns gives 100 each. With width 100, one column at 90 and two null ones, the
			/// share 10/2 = 5 is raised to 10, so trimWidth receives a sum of 110.
			/// </summary>
			private static LengthArray calcWidths(Length[] arr, long width)
			{
				int arrLen = arr.Length;
				long[] w = new long[arrLen];
				
				long total = width;
				int nullWidths = 0;
				for (int i = 0; i < arrLen; ++i)
				{
					if (!(arr[i] == null))
					{
						Length itemWidth = arr[i];
						long logPx = LengthHelper.calcLogPxRelative(itemWidth, width);
						if (logPx < MIN_WIDTH)
						{
							logPx = MIN_WIDTH;
						}
						w[i] = logPx;
						total -= logPx;
					}
					else
					{
						++nullWidths;
					}
				}
				
				if (nullWidths > 0)
				{
					// Integer division drops the remainder, so 301 left over for two columns gives
					// 150 each. A remainder that is zero or negative gives MIN_WIDTH to each null
					// column.
					long nullWidth = total / nullWidths;
					if (nullWidth < MIN_WIDTH)
					{
						nullWidth = MIN_WIDTH;
					}
					for (int i = 0; i < arrLen; ++i)
					{
						if (arr[i] == null)
						{
							w[i] = nullWidth;
						}
					}
				}
				
				return ColumnWidths.trimWidth(w, width);
			}
			
			/// <summary>
			/// The sum is taken after a round trip through point lengths. If it exceeds width,
			/// every column is scaled by width / sum, so the example sum of 110 against width 100
			/// scales 90, 10 and 10 by about 0.909, to roughly 82, 9 and 9. Sums at or under width
			/// are returned without scaling.
			/// </summary>
			private static LengthArray trimWidth(long[] w, long width)
			{
				long tsum = totalSum(asPtLength(w));
				if (tsum > width)
				{
					double rate = width / (double)tsum;
					for (int i = 0; i < w.Length; ++i)
					{
						w[i] = com.ms.vjsharp.util.Utilities.doubleToLong(rate * w[i]);
					}
				}
				return asPtLength(w);
			}
			
			private static long totalSum(LengthArray dims)
			{
				long[] logPx = asLogPx(dims);
				long total = 0;
				for (int i = 0; i < logPx.Length; ++i)
				{
					total += logPx[i];
				}
				long result = total;
				return result;
			}
			
			private static long asLogPx(Length width)
			{
				long logPx = LengthHelper.calcLogPx(width);
				return logPx;
			}
			
			private static long[] asLogPx(LengthArray widths)
			{
				long[] w = new long[widths.size()];
				for (int i = 0; i < widths.size(); ++i)
				{
					w[i] = asLogPx(widths.get(i));
				}
				return w;
			}
			
			private static Length asPtLength(long logPx)
			{
				return LengthHelper.createPt(LengthHelper.calcPt(logPx));
			}
			
			private static LengthArray asPtLength(long[] widths)
			{
				LengthArray result = new LengthArray();
				for (int i = 0; i < widths.Length; ++i)
				{
					result = result.add(asPtLength(widths[i]));
				}
				return result;
			}
		}
}
