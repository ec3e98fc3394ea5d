/*
 * Produces expression identifiers that are not yet keys in an ExprDict. A free prefix is used as
 * is; otherwise the smallest positive number that frees it is appended. For example, with "sum"
 * and "sum1" taken, the result is "sum2".
 */
using System;

using genrap.odl.intf.types.query;

namespace genrap.manip.impl.common.helpers
{
	public class IdentGenerator
	{
		public static String getIdent(ExprDict existingExpressions)
		{
			return getFullIdent("expression", existingExpressions);
		}
		public static String getIdent(String prefix, ExprDict existingExpressions)
		{
			prefix = IdHelper.prepareLegalId(prefix);
			if (prefix.Equals(""))
			{
				prefix = "expression";
			}
			return getFullIdent(prefix, existingExpressions);
		}
		/// <summary>
		/// Trailing digits are stripped first, so "total12" reuses the prefix "total". An all-digit
		/// ident falls back to "expression".
		/// </summary>
		public static String getSimilarIdent(String ident,
					ExprDict existingExpressions)
		{
			String prefix = getPrefix(ident);
			if (prefix.Equals(""))
			{
				prefix = "expression";
			}
			return getFullIdent(prefix, existingExpressions);
		}
		private static String getPrefix(String ident)
		{
			int i = ident.Length;
			while (i > 0 && isDigit(ident[i - 1]))
			{
				i--;
			}
			return ident.Substring(0, i);
		}
		private static String getFullIdent(String prefix,
					ExprDict existingExpressions)
		{
			if (existingExpressions.tryGet(prefix) == null)
			{
				return prefix;
			}
			int num = 1;
			while (existingExpressions.tryGet(prefix + num) != null)
			{
				num++;
			}
			return prefix + (num);
		}
		private static bool isDigit(char c)
		{
			return '0' <= c && c <= '9';
		}
	}
}
