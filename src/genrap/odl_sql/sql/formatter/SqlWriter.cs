/*
 * Builds SQL text in a StringBuilder with soft line wrapping and indentation, and offers static
 * helpers that quote strings and wrap date and timestamp literals per dialect. pos counts
 * characters written since the last break. echo breaks first when a string would pass LINE, while
 * echoNobr never breaks. incIndent and decIndent set how many two-space units br writes after each
 * newline.
 */
using System;
using System.Text;

namespace genrap.odl_sql.sql.formatter
{
public class SqlWriter
{
    private const char APOS = '\'';
    private const int LINE = 100;

    private readonly StringBuilder sb = new StringBuilder();

    private int pos = 0;
    private int indent = 0;

    public String getString()
    {
        return sb.ToString();
    }

    public void echo(String str)
    {
        int strLength = str.Length;
        // The break comes before the string, which is then written whole; a string longer than 100
        // characters gets a break even at the start of a line.
        if (pos + strLength > LINE)
        {
            br();
        }
        sb.Append(str);
        pos += strLength;
    }

    public void echoNobr(String str)
    {
        sb.Append(str);
        pos += str.Length;
    }

    public void br()
    {
        sb.Append('\n');
        // pos is reset before the indent is written, so indent spaces never count toward LINE.
        pos = 0;
        for (int i = 0; i < indent; i++)
        {
            sb.Append("  ");
        }
    }

    public void incIndent()
    {
        indent++;
    }

    public void decIndent()
    {
        indent--;
    }

    /// <summary>
    /// Wraps the text in apostrophes and doubles each inner one, so it's becomes 'it''s'.
    /// </summary>
    public static String quoteApos(String s)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(APOS);
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (c == APOS)
            {
                sb.Append(c); // double the apostrophes, i.e., quote them
            }
            sb.Append(c);
        }
        sb.Append(APOS);
        return sb.ToString();
    }

    public static String getStandardTimestampConst(String s)
    {
        return "{ts '" + s + "' }";
    }

    public static String getStandardDateConst(String s)
    {
        return "{d '" + s + "' }";
    }

    public static String getOracleTimestampConst(String s)
    {
        return "TO_TIMESTAMP('" + s + "', 'YYYY-MM-DD HH24:MI:SS.FF3')";
    }

    public static String getOracleDateConst(String s)
    {
        return "TO_TIMESTAMP('" + s + "', 'YYYY-MM-DD')";
    }

    public static String getDb2TimestampConst(String s)
    {
        return "TIMESTAMP('" + s + "')";
    }

    public static String getDb2DateConst(String s)
    {
        // A fixed midnight time is passed as the second argument.
        return "TIMESTAMP('" + s + "', '00:00:00')";
    }

    public void echoInt(int i)
    {
        echo("" + i);
    }

    public void echoString(String @string)
    {
        echo(quoteApos(@string));
    }

    public void echoChar(char c)
    {
        echo(quoteApos("" + c));
    }
}

}
