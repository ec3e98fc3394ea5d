/*
 * Works out the output columns of a query expression for the virtual driver, each as a name plus a
 * type. Each method starts from ColsWithType.EMPTY and reassigns the result of each add. A select
 * gets one column per select item, in list order. A union uses its first branch's columns, after
 * checking that every branch has the same column count and pairwise matching types. A RetColOrder
 * is copied entry by entry from the sql.types column class into the virtualdriver one.
 */
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;
using ocean.common;
using ColWithType = genrap.odl_sql.engine.impl.virtualdriver.types.ColWithType;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
	public class ColNameHelper
	{
		public const string CONST_COL_NAME = "constcol";
		private const string UNKNOWN_COL_NAME = "unknown";
		public static ColsWithType getColNames(RetColOrder order)
		{
			ColsWithType colsWithType = ColsWithType.EMPTY;
			int num = order.size();
			for (int i = 0; i < num; i++)
			{
				genrap.odl_sql.sql.types.ColWithType colWithType = order.get(i);
				colsWithType = colsWithType.add(ColWithType.create(colWithType.getName(), colWithType.getType()));
			}
			return colsWithType;
		}
		public static ColsWithType getColNames(QueryExpr queryExpr)
		{
			ColsWithType result;
			if (queryExpr.isSelect())
			{
				result = ColNameHelper.getColNames(queryExpr.asSelect().getSelectList());
			}
			else
			{
				if (!queryExpr.isUnion())
				{
					// Only select and union expressions are supported; any other shape throws.
					throw Err.errM(queryExpr);
				}
				result = ColNameHelper.getColNames(queryExpr.asUnion().getQueries());
			}
			return result;
		}
		/// <summary>
		/// An empty union returns EMPTY. Otherwise the names come from the first branch only. Any
		/// branch whose column types differ from that branch, as judged by sameColsTypes, raises an
		/// internal error.
		/// </summary>
		private static ColsWithType getColNames(UnionQueries unionQueries)
		{
			ColsWithType colsWithType = ColsWithType.EMPTY;
			if (unionQueries.size() > 0)
			{
				colsWithType = ColNameHelper.getColNames(unionQueries.get(0));
				for (int i = 0; i < unionQueries.size(); i++)
				{
					ColsWithType cols = ColNameHelper.getColNames(unionQueries.get(i));
					bool flag = ColNameHelper.sameColsTypes(colsWithType, cols);
					if (!flag)
					{
						throw Err.err("internal error");
					}
				}
			}
			return colsWithType;
		}
		/// <summary>
		/// Compares only the column count and each positional type through
		/// DatatypeComparator.isMatchingType, ignoring names. For example, (a, INT) and (b, INT)
		/// match whenever isMatchingType accepts the two types. It stops at the first mismatch.
		/// </summary>
		private static bool sameColsTypes(ColsWithType cols1, ColsWithType cols2)
		{
			bool result;
			if (cols1.size() != cols2.size())
			{
				result = false;
			}
			else
			{
				for (int i = 0; i < cols1.size(); i++)
				{
					if (!DatatypeComparator.isMatchingType(cols1.get(i).getType(), cols2.get(i).getType()))
					{
						result = false;
						return result;
					}
				}
				result = true;
			}
			return result;
		}
		public static ColsWithType getColNames(SelectList selectList)
		{
			ColsWithType colsWithType = ColsWithType.EMPTY;
			int num = selectList.size();
			for (int i = 0; i < num; i++)
			{
				SelectItem selectItem = selectList.get(i);
				colsWithType = colsWithType.add(ColNameHelper.getName(selectItem));
			}
			return colsWithType;
		}
		/// <summary>
		/// A plain column reference takes the referenced column's name, any other unaliased item the
		/// fixed name "unknown", while an aliased item takes its alias. The column type always comes
		/// from the select item. Any other kind of item body throws.
		/// </summary>
		private static ColWithType getName(SelectItem selectItem)
		{
			SelectItemBody item = selectItem.getItem();
			ColWithType result;
			if (item.isColumn())
			{
				ColumnItem columnItem = item.asColumn();
				bool isColRef = columnItem.isExpr() && columnItem.asExpr().isColumn();
				result = ColWithType.create(isColRef ? columnItem.asExpr().asColumn().getName() : UNKNOWN_COL_NAME, selectItem.getType());
			}
			else
			{
				if (!item.isColAlias())
				{
					throw Err.errM(item);
				}
				ColumnAliasItem columnAliasItem = item.asColAlias();
				result = ColWithType.create(columnAliasItem.getAlias(), selectItem.getType());
			}
			return result;
		}
	}
}
