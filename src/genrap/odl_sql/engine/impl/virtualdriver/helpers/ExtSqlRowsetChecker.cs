/*
 * Helpers for inspecting and comparing rowsets held in memory. The print methods render rowsets,
 * rows and table aliases as text. eq decides whether two rowset elements hold the same columns,
 * alias and rows. Row comparison ignores order but counts duplicates, matching each row of the
 * first rowset to a distinct unused row of the second. Scalars compare by text, and numeric text
 * is also compared by value.
 */
using com.ms.vjsharp.lang;
using genrap;
using ocean.common;
using genrap.odl_sql.engine;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
public class ExtSqlRowsetChecker
{
    public static ExtSqlRowsetElem check(ExtSqlRowsetElem rowset)
    {
        return rowset;
    }
    public static void write(ColsWithType cols)
    {
    }
    /// <summary>
    /// Each row becomes one line, ending in a newline.
    /// </summary>
    public static string print(SqlRowset ret)
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        int retSize = ret.size();
        for (int i = 0; i < retSize; ++i)
        {
            print(ret.get(i), buf);
            buf.append("\n");
        }

        return buf.ToString();
    }
    private static void print(SqlRow row, java.lang.StringBuffer sb)
    {
        int rowSize = row.size();
        for (int i = 0; i < rowSize; ++i)
        {
            sb.append(row.get(i).tryGetValue());
            // Values are joined by a space, tab, bar and space, with no trailing separator, so a
            // row of 1 and abc prints as 1, space, tab, bar, space, abc.
            if (i + 1 < rowSize)
                sb.append(" \t| ");
        }
    }
    public static string print(SqlRow row)
    {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        print(row, sb);
        return sb.ToString();
    }
    public static string print(TableAliasExpr tableExpr)
    {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        // The alias line comes first; a plain table name returns right after its own line, while
        // the other kinds fall through to the shared return.
        sb.append(new java.lang.StringBuffer().append("Alias: ").append(tableExpr.tryGetAlias()).append("\n").ToString());
        TableExpr table = tableExpr.getTable();
        if (table.isTableName())
        {
            sb.append(new java.lang.StringBuffer().append("Table: ").append((object)table.asTableName()).ToString());
            return sb.ToString();
        }
        else if (table.isWhereTable())
        {
            WhereTable whereTable = table.asWhereTable();
            sb.append(new java.lang.StringBuffer().append("Where table:").append((object)whereTable.getTableName()).ToString());
        }
        else if (table.isDerivedTable())
        {
            SelectStmt derivedTable = table.asDerivedTable();
            sb.append(new java.lang.StringBuffer().append("Supquery: ").append(SqlFormatter.getStandardSqlString(derivedTable)).ToString());
        }
        else if (table.isUserFunction())
        {
            sb.append(new java.lang.StringBuffer().append("User function: ").append(table.asUserFunction().getName()).ToString());
        }
        else
        {
            // Any other table kind is rejected by throwing what Err.errM returns.
            throw Err.errM(table);
        }

        return sb.ToString();
    }
    public static void write(TableSource ts)
    {
    }
    public static void printStmt(QuerySpec querySpec)
    {
    }
    public static bool eq(ExtSqlRowsetElem rowset, ExtSqlRowsetElem rowset2)
    {
        // Columns and table alias must both match before any rows are compared.
        if (!rowset.getCols().eq(rowset2.getCols()) || !StringImpl.equals(rowset.getTableAlias(), rowset2.getTableAlias()))
        {
            return false;
        }

        return eq(rowset.getRowset(), rowset2.getRowset());
    }
    public static bool eq(SqlRowset rowset, SqlRowset rowset2)
    {
        if (rowset.size() != rowset2.size())
            return false;
        int rowsetSize = rowset2.size();
        // used marks rows of the second rowset that are already matched, so each can pair with
        // only one row of the first; {A, A, B} against {A, B, B} fails when the second A finds no
        // free match.
        bool[] used = new bool[rowset2.size()];
        for (int i = 0; i < rowset2.size(); ++i)
        {
            used[i] = false;
        }

        for (int i = 0; i < rowsetSize; ++i)
        {
            SqlRow row = rowset.get(i);
            int j = findRow(rowset2, row, used);
            if (j == -1)
                return false;
            used[j] = true;
        }

        return true;
    }
    private static int findRow(SqlRowset rowset, SqlRow row, bool[] used)
    {
        int rowsetSize = rowset.size();
        for (int i = 0; i < rowsetSize; ++i)
        {
            if (!used[i] && eq(rowset.get(i), row))
            {
                return i;
            }
        }

        return -1;
    }
    private static bool eq(SqlRow row1, SqlRow row2)
    {
        if (row1.size() != row2.size())
            return false;
        int row1Size = row1.size();
        for (int i = 0; i < row1Size; ++i)
        {
            SqlScalar scalar1 = row1.get(i);
            SqlScalar scalar2 = row2.get(i);
            if (!eq(scalar1, scalar2))
                return false;
        }

        return true;
    }
    private static bool eq(SqlScalar scalar1, SqlScalar scalar2)
    {
        // A string and a non-string never compare equal, even when their text is the same.
        if (scalar1.getIsString() != scalar2.getIsString())
            return false;
        string val1 = scalar1.tryGetValue();
        string val2 = scalar2.tryGetValue();
        // A null value equals only another null.
        if (val1 == null)
        {
            if (val2 == null)
                return true;
            return false;
        }
        else if (val2 == null)
            return false;
        else
        {
            if (scalar1.getIsString())
                return StringImpl.equals(val1, val2);
            if (StringImpl.equals(val1, val2))
                return true;
            BigNum num1 = BigNum.tryParseDecimal(val1);
            BigNum num2 = BigNum.tryParseDecimal(val2);
            // Non-string values with different text can still match when both parse as decimals,
            // are equal in value, and both have or both lack a decimal point: 1.0 and 1.00 match,
            // but 1 and 1.0 do not.
            if (num1 != null && num2 != null)
                return BigNum.cmp(num1, num2) == 0 && isDecimal(val1) == isDecimal(val2);
            return false;
        }

    }
    private static bool isDecimal(string val1)
    {
        // Only the presence of a dot counts; the digits after it are not examined.
        return StringImpl.indexOf(val1, ".") != -1;
    }
} // end of class ExtSqlRowsetChecker
} // end of namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
