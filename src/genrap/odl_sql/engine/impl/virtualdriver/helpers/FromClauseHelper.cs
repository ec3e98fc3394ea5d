/*
 * Treats a FROM clause as a list of table-source trees whose nodes share one flat numbering:
 * within each tree the left subtree comes first, then the right subtree, then the join node
 * itself, and the trees follow in list order. getSize counts nodes, and getTableSource,
 * setTableSource and getRootNodes use those counts to turn a flat position into a node. They agree
 * only while every walk keeps the same left, right, node order. A replacement rebuilds the path
 * from the changed node up through the join setters and writes the new root back with put.
 */
using java.lang;
using ocean.common;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.engine.impl.virtualdriver.types;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
	public class FromClauseHelper
	{
		/// <param name="querySpec">QuerySpec</param>
		/// <returns>inplace: not null. FromClause</returns>
		public static FromClause getFrom(QuerySpec querySpec)
		{
			// A query with no FROM gives the empty clause instead of null, so callers can loop
			// over it directly.
			FromClause tmp = querySpec.tryGetFrom();
			return (tmp != null) ? tmp : FromClause.EMPTY;
		}
		public static QuerySpec setFrom(QuerySpec querySpec, FromClause fromOrNull)
		{
			return querySpec.setFrom(fromOrNull);
		}
		/// <summary>
		/// Counts nodes: one per table, plus one for each join or cross join on top of its two
		/// sides. For example, (a JOIN b) CROSS JOIN c gives 3 for the join, 1 for c and 1 for the
		/// cross join, which is 5.
		/// </summary>
		public static int getSize(TableSource source)
		{
			if (source.isTable())
			{
				return 1;
			}
			else
			{
				if (source.isJoinedTable())
				{
					JoinedTable jt = source.asJoinedTable();
					return getSize(jt.getLeft()) + getSize(jt.getRight()) + 1;
				}
				else
				{
					if (source.isCrossJoin())
					{
						CrossJoinedTable cj = source.asCrossJoin();
						return getSize(cj.getLeft()) + getSize(cj.getRight()) + 1;
					}
					else
					{
						throw Err.errM(source);
					}
				}
			}
		}
		/// <summary>
		/// The sum over all roots is one more than the highest valid position.
		/// </summary>
		public static int getSize(FromClause from)
		{
			int size = 0;
			for (int i = 0 , n = (from).size(); i < n; i++)
			{
				size += getSize(((TableSource)from.get(i)));
			}
			int result = size;
			return result;
		}
		/// <param name="from">FromClause</param>
		/// <param name="pos">int</param>
		/// <returns>inplace: not null. TableSource</returns>
		public static TableSource getTableSource(FromClause from, int pos)
		{
			// Finds the root whose running count first goes past pos, then recurses into it with
			// pos taken relative to that root's first node (start). With FROM a JOIN b, c the
			// sizes are 3 and 1. For pos 3, the first root fails the test because tmp 3 is not
			// greater than 3, so start becomes 3 and c is reached with relative position 0.
			Err.ensure(pos >= 0);
			int tmp = 0;
			int start = 0;
			for (int i = 0 , n = (from).size(); i < n; i++)
			{
				tmp += getSize(((TableSource)from.get(i)));
				if (tmp > pos)
				{
					return getTableSource(((TableSource)from.get(i)), pos - start);
				}
				else
				{
					start = tmp;
				}
			}
			// Reached when pos is at or past the total node count, which includes every pos for an
			// empty clause.
			throw Err.err("pos out of bound");
		}
		/// <summary>
		/// The left subtree holds positions 0 to size-1 and the right subtree the next
		/// getSize(right) positions. The last position is the join node itself. A leaf table is
		/// returned for whatever pos it receives.
		/// </summary>
		private static TableSource getTableSource(TableSource source, int pos)
		{
			if (source.isTable())
			{
				return source;
			}
			else
			{
				if (source.isJoinedTable())
				{
					JoinedTable jt = source.asJoinedTable();
					int size = getSize(jt.getLeft());
					if (pos < size)
					{
						return getTableSource(jt.getLeft(), pos);
					}
					else
					{
						int newPos = size + getSize(jt.getRight());
						if (pos < newPos)
						{
							return getTableSource(jt.getRight(), pos - size);
						}
						else
						{
							Err.ensure(pos == newPos);
							return source;
						}
					}
				}
				else
				{
					if (source.isCrossJoin())
					{
						CrossJoinedTable cj = source.asCrossJoin();
						int size = getSize(cj.getLeft());
						if (pos < size)
						{
							return getTableSource(cj.getLeft(), pos);
						}
						else
						{
							int newPos = size + getSize(cj.getRight());
							if (pos < newPos)
							{
								return getTableSource(cj.getRight(), pos - size);
							}
							else
							{
								Err.ensure(pos == newPos);
								return source;
							}
						}
					}
					else
					{
						throw Err.errM(source);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same search as getTableSource, but the chosen root is rebuilt and written back
		/// at index i.
		/// </summary>
		public static FromClause setTableSource(FromClause from, TableSource expr, int pos)
		{
			Err.ensure(pos >= 0);
			int tmp = 0;
			int start = 0;
			for (int i = 0 , n = (from).size(); i < n; i++)
			{
				tmp += getSize(((TableSource)from.get(i)));
				if (tmp > pos)
				{
					return from.put(i, setTableSource(((TableSource)from.get(i)), expr, pos - start));
				}
				else
				{
					start = tmp;
				}
			}
			throw Err.err("pos out of bound");
		}
		/// <summary>
		/// A pos equal to the left size plus the right size replaces the whole join subtree with
		/// expr. Any other pos rebuilds only the side that contains it, and the join is wrapped
		/// again so its other side is kept.
		/// </summary>
		private static TableSource setTableSource(TableSource source, TableSource expr, int pos)
		{
			if (source.isTable())
			{
				// A leaf accepts only relative position 0.
				Err.ensure(pos == 0);
				return expr;
			}
			else
			{
				if (source.isJoinedTable())
				{
					JoinedTable jt = source.asJoinedTable();
					int size = getSize(jt.getLeft());
					if (pos < size)
					{
						return TableSource.createJoinedTable(jt.setLeft(setTableSource(jt.getLeft(), expr, pos)));
					}
					else
					{
						int newPos = size + getSize(jt.getRight());
						if (pos < newPos)
						{
							return TableSource.createJoinedTable(jt.setRight(setTableSource(jt.getRight(), expr, pos - size)));
						}
						else
						{
							Err.ensure(pos == newPos);
							return expr;
						}
					}
				}
				else
				{
					if (source.isCrossJoin())
					{
						CrossJoinedTable cj = source.asCrossJoin();
						int size = getSize(cj.getLeft());
						if (pos < size)
						{
							return TableSource.createCrossJoin(cj.setLeft(setTableSource(cj.getLeft(), expr, pos)));
						}
						else
						{
							int newPos = size + getSize(cj.getRight());
							if (pos < newPos)
							{
								return TableSource.createCrossJoin(cj.setRight(setTableSource(cj.getRight(), expr, pos - size)));
							}
							else
							{
								Err.ensure(pos == newPos);
								return expr;
							}
						}
					}
					else
					{
						throw Err.errM(source);
					}
				}
			}
		}

		/// <summary>
		/// Compares by reference, so an equal but separately built source does not count as a root.
		/// </summary>
		public static bool isRootTableSource(FromClause from, TableSource source)
		{
			for (int i = 0 , n = (from).size(); i < n; i++)
			{
				if ((object)((TableSource)from.get(i)) == (object)source)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Each root is the last node of its tree in the numbering, so its position is the running
		/// count minus one. For sizes 3 and 1 the roots are 2 and 3.
		/// </summary>
		public static RootNodes getRootNodes(FromClause from)
		{
			RootNodes tmp = RootNodes.EMPTY;
			int pos = 0;
			for (int i = 0 , n = (from).size(); i < n; i++)
			{
				pos += getSize(((TableSource)from.get(i)));
				tmp = tmp.add(pos - 1);
			}
			return tmp;
		}
		public static StringMap getTableAliases(FromClause from)
		{
			StringMap map = StringMap.EMPTY;
			for (int i = 0 , n = (from).size(); i < n; i++)
			{
				map = getTableAliases(map, ((TableSource)from.get(i)));
			}
			return map;
		}
		/// <summary>
		/// A table adds its alias if it has one, or else its plain name or its user query text. A
		/// derived table or user function without an alias adds nothing. Join sides are visited
		/// left first, then right.
		/// </summary>
		private static StringMap getTableAliases(StringMap map, TableSource source)
		{
			if (source.isTable())
			{
				TableAliasExpr expr = source.asTable();
				string tmp = expr.tryGetAlias();
				if (tmp != null)
				{
					// Each entry maps a name to itself.
					map = map.put(tmp, tmp);
				}
				else
				{
					TableExpr tExpr = expr.getTable();
					if (tExpr.isTableName())
					{
						TableName name = tExpr.asTableName();
						map = put(map, name);
					}
					else
					{
						if (tExpr.isWhereTable())
						{
							TableName name = tExpr.asWhereTable().getTableName();
							map = put(map, name);
					} else if (tExpr.isDerivedTable() ||
					           tExpr.isUserFunction())
					{
						//noop
					}
						else
						{
							throw Err.errM(tExpr);
						}
					}
				}
			}
			else
			{
				if (source.isJoinedTable())
				{
					JoinedTable joinedTable = source.asJoinedTable();
					map = getTableAliases(map, joinedTable.getLeft());
					map = getTableAliases(map, joinedTable.getRight());
				}
				else
				{
					if (source.isCrossJoin())
					{
						CrossJoinedTable cj = source.asCrossJoin();
						map = getTableAliases(map, cj.getLeft());
						map = getTableAliases(map, cj.getRight());
					}
					else
					{
						throw Err.errM(source);
					}
				}
			}
			return map;
		}
		private static StringMap put(StringMap map, TableName tName)
		{
			if (tName.isName())
			{
				string name = tName.asName();
				map = map.put(name, name);
		} else if (tName.isUserQuery())
		{
			string query = tName.asUserQuery().getQuery();
			map = map.put(query, query);
		}
			else
			{
				throw Err.errM(tName);
			}
			return map;
		}
		/// <summary>
		/// Accepts only leaf tables. A join or cross join raises "internal error" instead of the
		/// Err.errM error.
		/// </summary>
		public static TableAliasExpr getTable(TableSource ts)
		{
			TableAliasExpr result;
			if (ts.isTable())
			{
				result = ts.asTable();
		} else
		{
			if (ts.isJoinedTable() || ts.isCrossJoin())
			{
				throw Err.err("internal error");
			}
			else
			{
				throw Err.errM(ts);
			}
		}
			return result;
		}
	}
}
