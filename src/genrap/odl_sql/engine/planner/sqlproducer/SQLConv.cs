/*
 * Maps planner-side enumerations (arithmetic operators, comparison kinds, aggregate functions and
 * date parts) onto their SQL-model counterparts, with one static method per enumeration. Each
 * method tests the input's predicates in a fixed order and builds the matching SQL value with its
 * factory. An input that matches none of the tested cases raises an exception rather than getting
 * a default.
 */
using genrap.odl.intf.types.expr;
using genrap.odl_sql.common;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.planner.sqlproducer
{
    public class SQLConv
    {
        /// <summary>
        /// Handles exactly four kinds: add, divide, multiply and subtract. Any other BinaryExprKind
        /// reaches the else branch and throws.
        /// </summary>
        public static SqlArithOp toSQLArith(BinaryExprKind kind)
        {
            SqlArithOp op;

            if (kind.isAdd())
            {
                op = SqlArithOp.createAdd();
            }
            else if (kind.isDiv())
            {
                op = SqlArithOp.createDivide();
            }
            else if (kind.isMul())
            {
                op = SqlArithOp.createMultiply();
            }
            else if (kind.isSub())
            {
                op = SqlArithOp.createSubtract();
            }
            else
            {
                throw err();
            }

            return op;
        }

        /// <summary>
        /// Shared error factory for the arithmetic, comparison and aggregate conversions. The
        /// date-part conversion uses a different one that receives the offending value.
        /// </summary>
        private static java.lang.RuntimeException err()
        {
            return ODLSqlErr.err();
        }

        /// <summary>
        /// Covers the six comparisons eq, geq, gt, leq, lt and neq. Anything else throws through
        /// err().
        /// </summary>
        public static CmpKind toSQL(CmpExprKind kind)
        {
            CmpKind k;

            if (kind.isEq())
            {
                k = CmpKind.createEq();
            }
            else if (kind.isGeq())
            {
                k = CmpKind.createGeq();
            }
            else if (kind.isGt())
            {
                k = CmpKind.createGt();
            }
            else if (kind.isLeq())
            {
                k = CmpKind.createLeq();
            }
            else if (kind.isLt())
            {
                k = CmpKind.createLt();
            }
            else if (kind.isNeq())
            {
                k = CmpKind.createNeq();
            }
            else
            {
                throw err();
            }

            return k;
        }

        /// <summary>
        /// Only avg, max, min and sum are mapped. SqlProducer reaches this through getAggrList, so
        /// an unmapped function fails before any select list is built.
        /// </summary>
        public static SqlAggrKind toSQL(AggrFunction func)
        {
            SqlAggrKind kind;

            if (func.isAvg())
            {
                kind = SqlAggrKind.createAvg();
            }
            else if (func.isMax())
            {
                kind = SqlAggrKind.createMax();
            }
            else if (func.isMin())
            {
                kind = SqlAggrKind.createMin();
            }
            else if (func.isSum())
            {
                kind = SqlAggrKind.createSum();
            }
            else
            {
                throw err();
            }

            return kind;
        }

        /// <summary>
        /// Ten date parts map one-to-one. An unmatched value is passed to Err.errM so that the
        /// exception carries it.
        /// </summary>
        public static ClientSideDatePart convert(DatePart datePart)
        {
            ClientSideDatePart sqlExpr;
            if (datePart.isYear())
                sqlExpr = ClientSideDatePart.createYear();
            else if (datePart.isQuarter())
                sqlExpr = ClientSideDatePart.createQuarter();
            else if (datePart.isMonth())
                sqlExpr = ClientSideDatePart.createMonth();
            else if (datePart.isDayofyear())
                sqlExpr = ClientSideDatePart.createDayofyear();
            else if (datePart.isDay())
                sqlExpr = ClientSideDatePart.createDay();
            else if (datePart.isWeek())
                sqlExpr = ClientSideDatePart.createWeek();
            else if (datePart.isHour())
                sqlExpr = ClientSideDatePart.createHour();
            else if (datePart.isMinute())
                sqlExpr = ClientSideDatePart.createMinute();
            else if (datePart.isSecond())
                sqlExpr = ClientSideDatePart.createSecond();
            else if (datePart.isMilis())
                sqlExpr = ClientSideDatePart.createMilis();
            else
                throw ocean.common.Err.errM(datePart);
            return sqlExpr;
        }
    }
}
