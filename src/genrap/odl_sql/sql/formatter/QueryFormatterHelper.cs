/*
 * Maps a MultiKind or aggregate kind to a yes/no answer for the formatter. Any kind that none of
 * the listed checks match throws the exception built by Err.errM.
 */
using ocean.common;
using genrap.odl_sql.sql.types;
namespace genrap.odl_sql.sql.formatter
{
public class QueryFormatterHelper
	{
		public static bool isDistinct(MultiKind kind)
			{
				bool distinct;
				if (kind.isAll())
				{
					distinct = false;
				}
				else if (kind.isDistinct())
				{
					distinct = true;
				}
				else
				{
					throw Err.errM(kind);
				}
				return distinct;
			}

			public static bool isAll(MultiKind kind)
			{
				bool all;
				if (kind.isAll())
				{
					all = true;
				}
				else if (kind.isDistinct())
				{
					all = false;
				}
				else
				{
					throw Err.errM(kind);
				}
				return all;
			}

			/// <summary>
			/// True for AVG and AVG DISTINCT; the formatter uses this to add 0.0 to the argument.
			/// </summary>
			public static bool isAvg(SqlAggrKind kind)
			{
				bool avg;
				if (kind.isAvg() || kind.isAvgDistinct())
				{
					avg = true;
				}
				else if (kind.isCount() || kind.isCountDistinct() || kind.isMax() || kind.isMin() || kind.isSum() || kind.isSumDistinct())
				{
					avg = false;
				}
				else
				{
					throw Err.errM(kind);
				}
				return avg;
			}

			/// <summary>
			/// Only AVG, COUNT and SUM have distinct variants here; MAX and MIN always give false.
			/// </summary>
			public static bool isDistinct(SqlAggrKind kind)
			{
				bool distinct;
				if (kind.isAvgDistinct() || kind.isCountDistinct() || kind.isSumDistinct())
				{
					distinct = true;
				}
				else if (kind.isAvg() || kind.isCount() || kind.isMax() || kind.isMin() || kind.isSum())
				{
					distinct = false;
				}
				else
				{
					throw Err.errM(kind);
				}
				return distinct;
			}
	}
}
