/*
 * Renders a query tree as SQL text for one of four dialects (MSSQL, Oracle, DB2, ODBC) chosen at
 * construction. writeQuery walks unions, SELECT clauses, FROM sources and joins itself, sending
 * text and line breaks to the SqlWriter. Predicates, scalar expressions and nested statements go
 * to the SqlFmtHandler. Dialect differences live here: row limits, the FROM used when a query has
 * none, table-function syntax and cross joins. Any node kind or format type that no branch matches
 * throws the exception built by Err.errM.
 */
using System;
using ocean.common;
using genrap.odl_sql.sql.types;
namespace genrap.odl_sql.sql.formatter
{
public class QueryFormatter: QueryFormatterIntf
	{
		/// <summary>
		/// Writes the parts this class does not render itself: predicates, scalar expressions and
		/// derived-table statements.
		/// </summary>
		private readonly SqlFmtHandler handler;
		/// <summary>
		/// Output sink; all text, line breaks and indentation in this class go through it.
		/// </summary>
		private readonly SqlWriter sw;
		/// <summary>
		/// Selects between dialect branches; a value matching none of the four known types throws
		/// at the first dialect-dependent step.
		/// </summary>
		private readonly SqlFormatType formatType;
		
		public QueryFormatter(
			SqlWriter sw, 
			SqlFmtHandler handler, 
			SqlFormatType formatType)
		{
			this.sw = sw;
			this.handler = handler;
			this.formatType = formatType;
		}
		
		private void echo(String str)
		{
			sw.echo(str);
		}

		private void writePredicate(Predicate p)
		{
			handler.writePredicate(p);
		}
		
		private void writeExpr(SqlExpr expr)
		{
			handler.writeExpr(expr);
		}

		private void writeStmt(SelectStmt stmt)
		{
			handler.writeStmt(stmt);
		}

		public virtual void writeQuery(QueryExpr query)
		{
			writeQueryExpr(query);
		}
		
		/// <summary>
		/// Dispatches on the query kind; a union calls back here for each branch, so unions may
		/// nest.
		/// </summary>
		private void writeQueryExpr(QueryExpr expr)
		{
			if (expr.isUnion())
			{
				writeUnionQuery(expr.asUnion());
			}
			else if (expr.isSelect())
			{
				QuerySpec q = expr.asSelect();
				// Resolves by argument type to the private QuerySpec overload, not back to the
				// public writeQuery.
				writeQuery(q);
			}
			else
			{
				throw Err.errM(expr);
			}
		}
		
		/// <summary>
		/// Writes each branch in parentheses followed by a line break, with UNION only between
		/// branches. For three branches with ALL this gives (q1), UNION ALL, (q2), UNION ALL, (q3),
		/// each on its own line. An empty list writes nothing.
		/// </summary>
		private void writeUnionQuery(UnionSpec union)
		{
			UnionQueries queries = union.getQueries();

			for (int i = 0; i < queries.size(); i++)
			{
				echo("(");
				writeQueryExpr(queries.@get(i));
				echo(")");
				sw.br();
				if (i != queries.size() - 1)
				{
					echo("UNION ");
					writeMulti(union.getMulti());
					sw.br();
				}
			}
		}
		
		/// <summary>
		/// ALL adds the keyword; DISTINCT adds nothing, since a bare UNION already removes
		/// duplicates.
		/// </summary>
		private void writeMulti(MultiKind kind)
		{
			if (kind.isAll())
			{
				echo("ALL");
			}
			else if (kind.isDistinct())
			{
				//Skip
			}
			else
			{
				throw Err.errM(kind);
			}
		}
		
		/// <summary>
		/// Emits clauses in the fixed order SELECT, DISTINCT, TOP, select list, FROM, WHERE, GROUP
		/// BY, HAVING. Indentation is raised for the body and restored at the end.
		/// </summary>
		private void writeQuery(QuerySpec query)
		{
			echo("SELECT ");
			sw.incIndent();
			if (QueryFormatterHelper.isDistinct(query.getMulti()))
			{
				echo("DISTINCT ");
			}

			SqlFormatType ft = formatType;
			
			//Limit
			if (ft.isMssql())
			{
				java.lang.Integer limit = query.tryGetLimit();
				if (limit != null)
				{
					echo("TOP " + limit.intValue() + " ");
				}
			}
			else if (ft.isOracle())
			{
				//Skip
			}
			else if (ft.isDb2())
			{
				//Skip
			}
			else if (ft.isOdbc())
			{
				//Skip
			}
			else
			{
				throw Err.errM(ft);
			}

			//Select
			writeSelectList(query.getSelectList());
			
			//From
			FromClause clause = query.tryGetFrom();
			// Without a FROM clause, MSSQL and ODBC leave it out, while Oracle and DB2 get their
			// one-row dummy tables dual and SYSIBM.SYSDUMMY1.
			if (clause != null)
			{
				sw.br();
				echo("FROM ");
				writeFromClause(clause);
			}
			else if (ft.isMssql())
			{
				//Table can be omitted
			}
			else if (ft.isOdbc())
			{
				//Table can be omitted
			}
			else if (ft.isOracle())
			{
				sw.br();
				echo("FROM dual ");
			}
			else if (ft.isDb2())
			{
				sw.br();
				echo("FROM SYSIBM.SYSDUMMY1");
			}
			else
			{
				throw Err.errM(ft);
			}
				
			
			Predicate where = query.tryGetWhere();
			if (where != null)
			{
				sw.br();
				echo("WHERE ");
				writePredicate(where);
			}
			
			GroupByClause gbc = query.tryGetGroupBy();
			if (gbc != null)
			{
				sw.br();
				echo("GROUP BY ");
				writeExprList(gbc.getGroupByList());
				// HAVING is read only from the GROUP BY clause, so it is never written without
				// GROUP BY.
				Predicate having = gbc.tryGetHaving();
				if (having != null)
				{
					sw.br();
					echo("HAVING ");
					writePredicate(having);
				}
			}
			sw.decIndent();
		}
		
		/// <summary>
		/// Items are comma-separated with no separator before the first; an empty list writes
		/// nothing after SELECT.
		/// </summary>
		private void writeSelectList(SelectList list)
		{
			for (int i = 0; i < list.size(); i++)
			{
				SelectItemBody item = list.@get(i).getItem();
				if (i > 0)
				{
					echo(", ");
				}
				writeSelectItem(item);
			}
		}
		
		private void writeSelectItem(SelectItemBody item)
		{
			if (item.isColumn())
			{
				writeColumnItem(item.asColumn());
			}
			else if (item.isColAlias())
			{
				ColumnAliasItem alias = item.asColAlias();
				writeColumnItem(alias.getExpr());
				echo(" AS ");
				echo(alias.getAlias());
			}
			else
			{
				throw Err.errM(item);
			}
		}
		
		private void writeColumnItem(ColumnItem item)
		{
			if (item.isCountRows())
			{
				echo("COUNT(*)");
			}
			else if (item.isExpr())
			{
				writeExpr(item.asExpr());
			}
			else if (item.isAggrExpr())
			{
				writeAggrExpr(item.asAggrExpr());
			}
			else
			{
				throw Err.errM(item);
			}
		}

		/// <summary>
		/// Writes forms such as COUNT(DISTINCT x) or SUM(x). The function name comes from SqlFmtLex
		/// and the DISTINCT keyword from the helper, because the kind carries both.
		/// </summary>
		private void writeAggrExpr(SqlAggrExpr expr)
		{
			echo(SqlFmtLex.getAggrKind(expr.getKind()));
			echo("(");
			if (QueryFormatterHelper.isDistinct(expr.getKind()))
			{
				echo("DISTINCT ");
			}
			writeExpr(expr.getExpr());
			// For AVG and AVG DISTINCT, adds 0.0 inside the argument, as in AVG(x + 0.0), so an
			// integer column is averaged as a decimal value rather than an integer one.
			if (QueryFormatterHelper.isAvg(expr.getKind()))
			{
				echo(" + 0.0");
			}
			echo(")");
		}
		

		private void writeExprList( SqlExprs list)
		{
			for (int i = 0; i < list.size(); i++)
			{
				if (i > 0)
				{
					echo(", ");
				}
				writeExpr(list.@get(i));
			}
		}
		
		private void writeFromClause(FromClause clause)
		{
			for (int i = 0; i < clause.size(); i++)
			{
				if (i > 0)
				{
					echo(", ");
				}
				writeTableSource(clause.@get(i));
			}
		}
		
		private void writeTableSource(TableSource source)
		{
			if (source.isTable())
			{
				TableAliasExpr table = source.asTable();
				writeTableAliasExpr(table);
			}
			else if (source.isCrossJoin())
			{
				writeCrossJoinedTable(source.asCrossJoin());
			}
			else if (source.isJoinedTable())
			{
				writeJoinedTableExpr(source.asJoinedTable());
			}
			else
			{
				throw Err.errM(source);
			}
		}
		
		/// <summary>
		/// Writes the table part, then appends the alias after a space if there is one; this holds
		/// for every table kind, including derived tables and functions.
		/// </summary>
		private void writeTableAliasExpr(TableAliasExpr expr)
		{
			TableExpr table = expr.getTable();
			if (table.isTableName())
			{
				echo(table.asTableName());
			}
			else if (table.isDerivedTable())
			{
				echo("(");
				writeStmt(table.asDerivedTable());
				echo(")");
			}
			else if (table.isWhereTable())
			{
				// Wraps the named table in a subquery with the fixed inner alias t, giving (
				// SELECT * FROM orders t WHERE cond ), and the outer alias follows it.
				WhereTable wt = table.asWhereTable();
				echo("( SELECT * FROM ");
				echo(wt.getTableName());
				echo(" t WHERE ");
				writeCondition(wt.getCondition());
				echo(" )");
			}
			else if (table.isUserFunction())
			{
				SqlFormatType ft = formatType;
				UserFunction uf = table.asUserFunction();
				TypedSqlFuncArgs args = uf.getArgs();
				
				// MSSQL and ODBC write name(args) directly, while Oracle and DB2 wrap it as
				// TABLE(name(args)); f with a and b on Oracle gives TABLE(f(a, b)). The closing
				// text below must match the opening chosen here.
				if (ft.isMssql())
				{
					echo(" " + uf.getName() + "(");
				}
				else if (ft.isOdbc())
				{
					echo(" " + uf.getName() + "(");
				}
				else if (ft.isOracle())
				{
					echo(" TABLE(" + uf.getName() + "(");
				}
				else if (ft.isDb2())
				{
					echo(" TABLE(" + uf.getName() + "(");
				}
				else
				{
					throw Err.errM(ft);
				}
				int size = args.size();
				for (int i = 0; i < size; i++)
				{
					writeExpr(args.@get(i).getExpr());
					if (i + 1 < size)
					{
						echo(", ");
					}
				}
				if (ft.isMssql())
				{
					echo(") ");
				}
				else if (ft.isOdbc())
				{
					echo(") ");
				}
				else if (ft.isOracle())
				{
					echo("))");
				}
				else if (ft.isDb2())
				{
					echo("))");
				}
				else
				{
					throw Err.errM(ft);
				}
			}
			else
			{
				throw Err.errM(expr);
			}
			String alias = expr.tryGetAlias();
			if (alias != null)
			{
				echo(" " + alias);
			}
		}

		/// <summary>
		/// A user query name is inserted verbatim inside parentheses, without going through the
		/// handler.
		/// </summary>
		private void echo(TableName name)
		{
			if (name.isName())
			{
				echo(name.asName());
			}
			else if (name.isUserQuery())
			{
				echo("(" + name.asUserQuery().getQuery() + ")");
			}
			else
			{
				throw Err.errM(name);
			}
		}
		
		/// <summary>
		/// Constants are rewritten by writeWhereConst; every other listed expression kind goes to
		/// the handler unchanged.
		/// </summary>
		private void writeCondition(SqlExpr condition)
		{
			if (condition.isConstant())
			{
				writeWhereConst(condition.asConstant());
			}
			else if (condition.isColumn())
			{
				writeExpr(condition);
			}
			else if (condition.isParam())
			{
				writeExpr(condition);
			}
			else if (condition.isScalarFunc())
			{
				writeExpr(condition);
			}
			else if (condition.isCast())
			{
				writeExpr(condition);
			}
			else if (condition.isConvert())
			{
				writeExpr(condition);
			}
			else if (condition.isScalarSubquery())
			{
				writeExpr(condition);
			}
			else if (condition.isUnaryExpr())
			{
				writeExpr(condition);
			}
			else if (condition.isBinaryExpr())
			{
				writeExpr(condition);
			}
			else if (condition.isPredicate())
			{
				writeExpr(condition);
			}
			else if (condition.isCaseSimple())
			{
				writeExpr(condition);
			}
			else if (condition.isCaseSearched())
			{
				writeExpr(condition);
			}
			else if (condition.isKeyword())
			{
				writeExpr(condition);
			}
			else if (condition.isExprWithKeyword())
			{
				writeExpr(condition);
			}
			else if (condition.isClientSideSqlExpr())
			{
				writeExpr(condition);
			}
			else
			{
				throw Err.errM(condition);
			}
		}
		
		/// <summary>
		/// Takes the raw text of the constant and rewraps it as an other-value constant, so each
		/// kind reaches writeExpr as the same constant kind. A null constant becomes the text 1=1,
		/// a condition that keeps every row.
		/// </summary>
		private void writeWhereConst(SqlConstant constant)
		{
			String val;
			if (constant.isStringValue())
			{
				val = constant.asStringValue();
			}
			else if (constant.isNumberValue())
			{
				val = constant.asNumberValue();
			}
			else if (constant.isDatetimeValue())
			{
				val = constant.asDatetimeValue();
			}
			else if (constant.isOtherValue())
			{
				val = constant.asOtherValue();
			}
			else if (constant.isNull())
			{
				val = "1=1";
			}
			else if (constant.isDateValue())
			{
				val = constant.asDateValue();
			}
			else
			{
				throw Err.errM(constant);
			}
			SqlConstant c = SqlConstant.createOtherValue(val);
			SqlExpr e = SqlExpr.createConstant(c);
			writeExpr(e);
		}
		
		/// <summary>
		/// DB2 writes the cross join as JOIN with ON 1=1, which pairs every row the same way; the
		/// other dialects use CROSS JOIN.
		/// </summary>
		private void writeCrossJoinedTable(CrossJoinedTable table)
		{
			SqlFormatType ft = formatType;
			if (ft.isMssql())
			{
				writeTableSource(table.getLeft());
				echo(" CROSS JOIN ");
				writeTableSource(table.getRight());
			}
			else if (ft.isOracle())
			{
				writeTableSource(table.getLeft());
				echo(" CROSS JOIN ");
				writeTableSource(table.getRight());
			}
			else if (ft.isDb2())
			{
				writeTableSource(table.getLeft());
				echo(" JOIN ");
				writeTableSource(table.getRight());
				echo(" ON 1=1");
			}
			else if (ft.isOdbc())
			{
				writeTableSource(table.getLeft());
				echo(" CROSS JOIN ");
				writeTableSource(table.getRight());
			}
			else
			{
				throw Err.errM(ft);
			}
		}
		 
		/// <summary>
		/// Writes left KIND JOIN right ON condition, as in a LEFT JOIN b ON pred. Both sides
		/// recurse through writeTableSource, so joins can nest.
		/// </summary>
		private void writeJoinedTableExpr(JoinedTable table)
		{
			writeTableSource(table.getLeft());
			echo(" " + SqlFmtLex.getJoinKind(table.getJoinKind()) + " JOIN ");
			writeTableSource(table.getRight());
			echo(" ON ");
			writePredicate(table.getSearchCondition());
		}
	}
}
