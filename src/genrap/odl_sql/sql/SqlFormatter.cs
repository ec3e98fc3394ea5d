/*
 * Static entry point that forwards SQL text generation to SqlStmtFormatter, SqlWriter and
 * ExprFormatter. The "Standard" variants fix the dialect to MSSQL; the others take the caller's
 * SqlFormatType.
 */
using System;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.sql.formatter;
using ocean.common;

namespace genrap.odl_sql.sql
{
    public class SqlFormatter
    {
        /// <summary>
        /// "Standard" here means the MSSQL format; no generic dialect is used.
        /// </summary>
        public static string getStandardSqlString(SelectStmt stmt)
        {
            return SqlStmtFormatter.getSqlString(stmt, SqlFormatType.createMssql());
        }

        public static string getSqlString(SelectStmt stmt, SqlFormatType formatType)
        {
            return SqlStmtFormatter.getSqlString(stmt, formatType);
        }

        public static string getSqlString(Predicate pred, SqlFormatType formatType)
        {
            return SqlStmtFormatter.getSqlString(pred, formatType);
        }

        /// <summary>
        /// Same statement, but rendered as a JDBCQuery value rather than a plain string.
        /// </summary>
        public static JDBCQuery getJDBCQuery(SelectStmt stmt, SqlFormatType formatType)
        {
            return SqlStmtFormatter.getJDBCQuery(stmt, formatType);
        }

        public static string getExecString(ProcExecStmt stmt, SqlFormatType formatType)
        {
            return SqlStmtFormatter.getExecString(stmt, formatType);
        }

        /// <summary>
        /// MSSQL counterpart of getExecString.
        /// </summary>
        public static string getStandardExecString(ProcExecStmt stmt)
        {
            return SqlStmtFormatter.getExecString(stmt, SqlFormatType.createMssql());
        }

        public static string quoteApos(string val)
        {
            return SqlWriter.quoteApos(val);
        }

        public static string getTimestampConst(string val, SqlFormatType formatType)
        {
            return ExprFormatter.getTimestampConst(val, formatType);
        }
    }
}
