/*
 * Translates one compiled expression node into a SQL expression, given operands the caller has
 * already translated. toSql picks a path by operator kind. The constants e and pi are built here.
 * Unary and binary operators go to their own producers, with operand types read from the source
 * expression. Multi-argument operators go to a producer that also receives the stored ODDL. An AND
 * over any number of operands is built here. Aggregates and EXISTS wrap an already built nested
 * query core.
 */
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.sql.types;
using System;

namespace genrap.odl_sql.engine.planner.sqlproducer
{
	/// <summary>
	/// Turns a compiled expression operator and its already translated operands into SQL,
	/// dispatching by operator arity.
	/// </summary>
	public class ExprSqlProducer
	{
		/// <summary>
		/// Set once in the constructor and only passed on to the multi-argument producer.
		/// </summary>
		private readonly ODDL oddl;

		public ExprSqlProducer(ODDL oddl)
		{
            this.oddl = oddl;
		}

        /// <summary>
        /// Assumes sqlExprs holds the operands in the same order as expr.getExprs(), since index 0
        /// and 1 of both lists are paired. An operator of no handled kind raises the error from
        /// Err.errM.
        /// </summary>
        public virtual SqlExpr toSql(CExprOp op, SqlExprs sqlExprs, SimpleCExpr expr, SqlFormatType formatType)
		{
            SqlExpr returnValue;

			if(op.isEmpty())
			{
				returnValue = makeEmptyExpr(op.asEmpty(), formatType);
			}
			else if(op.isUnary())
			{
                SqlDataType type;

                // Operand types are read from the source expression, not from the translated SQL.
                type = ExprTypes.getType(expr.getExprs().get(0));
                returnValue = ExprSqlUnaryProducer.toSql(sqlExprs.get(0), type, op.asUnary(), formatType);
			}
			else if(op.isBinary())
			{
                SqlDataType type1;
                SqlDataType type2;
                
                type1 = ExprTypes.getType(expr.getExprs().get(0));
                type2 = ExprTypes.getType(expr.getExprs().get(1));
                returnValue = ExprSqlBinaryProducer.toSql(sqlExprs.get(0), sqlExprs.get(1), op.asBinary(), formatType, type1, type2);
			}
			else if(op.isMulti())
			{
				returnValue = ExprSqlMultiProducer.toSql(sqlExprs, op.asMulti(), formatType, this.oddl);
			}
			else if(op.isMultiAnd())
			{
                returnValue = mkMultiAnd(sqlExprs);
			}
			else
			{
                throw Err.errM(op);
			}

			return returnValue;
		}

		
		/// <summary>
		/// Only e and pi are handled, and any other empty operator raises an error.
		/// </summary>
		private SqlExpr makeEmptyExpr(EmptyExpr expr, SqlFormatType formatType)
		{
            SqlExpr result;

			if(expr.isE())
			{
				result = createConstExp(formatType);
			}
			else if(expr.isPi())
			{
				result = SqlProducerHelper.createConstPi(formatType);
			}
			else
			{
				throw Err.errM(expr);
			}

			return result;
		}

		private SqlExpr createConstExp(SqlFormatType formatType)
		{
            SqlExpr result;
            SqlExpr postfix;

            // e is computed as EXP(1.0) in SQL.
            postfix = SqlProducerHelper.mkFunc("EXP", SqlExpr.createConstant(SqlConstant.createNumberValue("1.0")));
            // MSSQL and Oracle use EXP(1.0) unchanged.
            if ((formatType.isMssql()) || (formatType.isOracle()))
            {
                result = postfix;
            }
            else if (formatType.isDb2())
            {
                // DB2 result is cast to DECIMAL(15,14), keeping 14 fractional digits.
                result = SqlProducerHelper.mkFunc("DECIMAL", postfix, SqlExpr.createConstant(SqlConstant.createNumberValue("15")), SqlExpr.createConstant(SqlConstant.createNumberValue("14")));
            }
            else if (formatType.isOdbc())
            {
                // ODBC gets no SQL text for e and is given a client-side expression instead.
                result = SqlExpr.createClientSideSqlExpr(ClientSideSqlExpr.createEmpty(ClientSideEmptyValueExpr.createE()));
            }
            else
            {
                // Any other dialect raises an error.
                throw Err.errM(formatType);
            }
            return result;
		}
		
		/// <summary>
		/// Combines all operands as one conjunction; with no operands the predicate list is empty.
		/// </summary>
		private SqlExpr mkMultiAnd(SqlExprs sqlExprs)
		{
			PredicateList preds = PredicateList.EMPTY;

			// Each operand becomes a predicate in input order, so operands a, b, c yield the
			// single conjunction of a, b and c.
			for(int i = 0; i < sqlExprs.size(); i++)
			{
				preds = preds.add(SQL.mkPredicate(sqlExprs.get(i)));
			}

			SqlExpr returnValue = SqlExpr.createPredicate(Predicate.createConjunction(preds));
			
			return returnValue;
		}

		/// <summary>
		/// Generic timestamp cast, while the DB2 variant below uses its own cast helper.
		/// </summary>
		public virtual SqlExpr asSqlTimestamp(SqlExpr datetime)
		{
			SqlExpr returnValue = SqlProducerHelper.mkTimestampCast(datetime);
			return returnValue;
		}
		
		public virtual SqlExpr asDb2SqlTimestamp(SqlExpr datetime)
		{
			SqlExpr returnValue = SqlProducerHelper.mkDb2TimestampCast(datetime);
			return returnValue;
		}

		/// <summary>
		/// When shallow is true, the nested core itself becomes the subquery. Otherwise the
		/// aggregate kind converted from aggrOp and the result type build a deeper nested subquery
		/// around it. Either result gets the SUM wrapping below.
		/// </summary>
		public virtual SqlExpr toSqlAggr(AggrFunction aggrOp, SqlCore sqlNest, bool shallow, SqlDataType type, SqlFormatType formatType)
		{
			SqlAggrKind sqlAggr = SQLConv.toSQL(aggrOp);
            SqlExpr result;

            if (shallow)
            {
                result = SQL.mkSubqueryExpr(sqlNest, formatType);
            }
            else
            {
                // Column alias for the aggregate value inside the nested subquery.
                string aggrValueName = "c";

                result = SQL.mkDeeplyNestedAggrSubquery(sqlAggr, sqlNest, aggrValueName, formatType, type);
            }

            // A sum over no rows yields NULL in SQL, so it is replaced by 0.
            if (isSum(aggrOp))
            {
                result = SQL.mkBinaryExpr(result, SqlProducerHelper.mkInt(0), SqlBinaryOp.createNvl());
            }

            return result;
		}

        private static bool isSum(AggrFunction aggrOp)
        {
            // Compares by eq against a newly created sum function.
            return aggrOp.eq(AggrFunction.createSum());
        }

		/// <summary>
		/// Static, so it needs no ODDL, and it wraps the nested core in an EXISTS test for the
		/// given dialect.
		/// </summary>
		public static SqlExpr toSqlExists(SqlCore sqlNest, SqlFormatType formatType)
		{
			SqlExpr returnValue = SQL.mkExistsExpr(sqlNest, formatType);

			return returnValue;
		}
	}
}
