/*
 * Supports the driver's scrollable and updatable result sets. It maps JDBC result-set type and
 * concurrency pairs to type codes 1 to 6, builds the wrapper result set a code calls for, and
 * answers per-code questions such as whether a row identifier or a row cache is needed. It also
 * rewrites query text: it prefixes the select list with rowid and strips a FOR UPDATE clause,
 * using a light scanner that skips quoted strings and comments. The s_allRsetTypes table, filled
 * by the static constructor, is the mapping between codes and JDBC constants.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.sql;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
	[JavaFlags(32)]
	internal class ResultSetUtil
	{
		[JavaFlags(24)]
		internal static readonly int[][] s_allRsetTypes;

		[JavaFlags(8)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal static OracleResultSet createScrollResultSet(ScrollRsetStatement stmt, OracleResultSet resultSet, int typeCode)
		{
			// Code 1 returns the base set unchanged. Codes 3 and 5 wrap it in a scrollable or
			// sensitive scrollable layer. Code 2 adds an updatable layer, and codes 4 and 6 stack
			// an updatable layer on the scrollable or sensitive one. Other codes report error 23.
			switch (typeCode)
			{
			case 1:
				return resultSet;
			case 2:
			{
				UpdatableResultSet updatable = new UpdatableResultSet(stmt, (OracleResultSetImpl)resultSet, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				return updatable;
			}
			case 3:
			{
				ScrollableResultSet scrollable = new ScrollableResultSet(stmt, (OracleResultSetImpl)resultSet, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				return scrollable;
			}
			case 4:
			{
				ScrollableResultSet scrollable = new ScrollableResultSet(stmt, (OracleResultSetImpl)resultSet, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				UpdatableResultSet updatable = new UpdatableResultSet(stmt, scrollable, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				return updatable;
			}
			case 5:
			{
				SensitiveScrollableResultSet sensitive = new SensitiveScrollableResultSet(stmt, (OracleResultSetImpl)resultSet, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				return sensitive;
			}
			case 6:
			{
				SensitiveScrollableResultSet sensitive = new SensitiveScrollableResultSet(stmt, (OracleResultSetImpl)resultSet, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				UpdatableResultSet updatable = new UpdatableResultSet(stmt, sensitive, getScrollType(typeCode), getUpdateConcurrency(typeCode));
				return updatable;
			}
			default:
				DBError.check_error(23, null);
				return null;
			}
		}

		[JavaFlags(8)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal static string addIdentifierToSql(string sql)
		{
			// Lowercased only to find the keyword, and the returned text keeps the original
			// casing. The first "select" anywhere is used, even inside a string or comment, and
			// any text before it is dropped. Example: "SELECT a FROM t" gives "select rowid, a
			// FROM t".
			string text = StringImpl.toLowerCase(sql);
			int num = StringImpl.indexOf(text, "select");
			if (num == -1)
			{
				DBError.throwSqlException(88);
			}
			return "select rowid," + StringImpl.substring(sql, num + StringImpl.length("select"));
		}

		[JavaFlags(8)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal static string removeForUpdate(string sql)
		{
			string text = StringImpl.toUpperCase(sql);
			int num = StringImpl.lastIndexOf(text, "UPDATE");
			if (num == -1)
			{
				return sql;
			}
			// The appended sentinel holds each terminator the inner loops search for, so an
			// unclosed string or comment ends inside the copy instead of running off the end. num2
			// keeps the original length.
			text = text + " '\"*/\n";
			int num2 = StringImpl.length(sql);
			// flag is true when the previous character ended a token, so FOR is matched only at a
			// word start and not inside a word such as BEFORE.
			bool flag = true;
			int num3 = -1;
			int num4 = -1;
			int i = 0;
			while (i <= num)
			{
				int num5 = skipWhitespace(text, i, num2);
				if (i < num5)
				{
					flag = true;
					i = num5;
					if (i > num)
					{
						break;
					}
				}
				int num6 = StringImpl.charAt(text, i++);
				if (num6 == 39)
				{
					do
					{
						num6 = StringImpl.charAt(text, i++);
					}
					while (num6 != 39);
				}
				else if (num6 == 34)
				{
					do
					{
						num6 = StringImpl.charAt(text, i++);
					}
					while (num6 != 34);
					flag = true;
				}
				else if (!isSqlIdentifierChar((char)num6))
				{
					flag = true;
				}
				else
				{
					if (flag && num6 == 70 && StringImpl.charAt(text, i) == 79 && StringImpl.charAt(text, ++i) == 82)
					{
						int num7 = i - 2;
						int num8 = skipWhitespace(text, ++i, num);
						if (i == num8)
						{
							continue;
						}
						i = num8;
						// The gap after FOR reaches the last UPDATE. The cut happens only if the
						// character after UPDATE is not an identifier character, and it runs to
						// the end of UPDATE. Example: "select * from t for update" has FOR at 16
						// and UPDATE at 20, so 16 to 26 is removed, leaving "select * from t ".
						if (i == num)
						{
							if (isSqlIdentifierChar(StringImpl.charAt(text, i + 6)))
							{
								break;
							}
							i = java.lang.Math.min(num2, i + 6);
							num3 = num7;
							num4 = i;
							break;
						}
						// An earlier FOR UPDATE is recorded too, but scanning continues, so a
						// later match overwrites it and only one clause is removed.
						if (StringImpl.charAt(text, i) == 85 && StringImpl.charAt(text, ++i) == 80 && StringImpl.charAt(text, ++i) == 68 && StringImpl.charAt(text, ++i) == 65 && StringImpl.charAt(text, ++i) == 84 && StringImpl.charAt(text, ++i) == 69 && !isSqlIdentifierChar(StringImpl.charAt(text, ++i)))
						{
							num3 = num7;
							num4 = i;
							flag = true;
						}
						else
						{
							flag = (isSqlIdentifierChar(StringImpl.charAt(text, i)) ? false : true);
						}
					}
					else
					{
						flag = false;
					}
				}
			}
			string result;
			if (num3 > -1)
			{
				result = StringImpl.substring(sql, 0, num3) + StringImpl.substring(sql, num4, num2);
			}
			else
			{
				result = sql;
			}
			return result;
		}

		[JavaFlags(8)]
		internal static bool isSqlIdentifierChar(char c)
		{
			int num;
			// Java identifier parts plus $, #, . and @ count, so in a qualified name like T.FOR
			// the FOR is not a word start.
			if (!java.lang.Character.isJavaIdentifierPart(c) && c != 36 && c != 35 && c != 46 && c != 64)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		[JavaFlags(8)]
		internal static int skipWhitespace(string text, int start, int end)
		{
			int num = start;
			while (num < end)
			{
				int num2 = StringImpl.charAt(text, num);
				if (!java.lang.Character.isWhitespace((char)num2))
				{
					if (num2 == 47 && StringImpl.charAt(text, num + 1) == 42)
					{
						num++;
						do
						{
							num2 = StringImpl.charAt(text, num++);
						}
						while (num2 != 42 || StringImpl.charAt(text, num) != 47);
						num++;
						continue;
					}
					if (num2 == 45 && StringImpl.charAt(text, num + 1) == 45)
					{
						num += 2;
						do
						{
							num2 = StringImpl.charAt(text, num++);
						}
						while (num2 != 10);
						return num;
					}
					break;
				}
				num++;
			}
			return num;
		}

		[JavaFlags(8)]
		internal static int getScrollType(int typeCode)
		{
			return s_allRsetTypes[typeCode][0];
		}

		[JavaFlags(8)]
		internal static int getUpdateConcurrency(int typeCode)
		{
			return s_allRsetTypes[typeCode][1];
		}

		[JavaFlags(8)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal static int getRsetTypeCode(int type, int concurrency)
		{
			// Linear search of the table; a pair not in it raises SQL error 68. Example: (1004,
			// 1008) returns 4.
			int num = 0;
			while (num < s_allRsetTypes.Length)
			{
				if (s_allRsetTypes[num][0] == type && s_allRsetTypes[num][1] == concurrency)
				{
					return num;
				}
				num++;
			}
			DBError.throwSqlException(68);
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool needIdentifier(int typeCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 32, 1, "ResultSetUtil.needIdentifier(typeCode=" + typeCode + "): return: " + ((typeCode == 1 || typeCode == 3) ? "false" : "true"));
			}
			int num;
			// Only codes 1 and 3 answer false; every other code needs a row identifier.
			if (typeCode == 1 || typeCode == 3)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool needIdentifier(int type, int concurrency)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 32, 1, "ResultSetUtil.needIdentifier(type=" + type + ", concur=" + concurrency + "): return: " + (needIdentifier(getRsetTypeCode(type, concurrency)) ? "true" : "false"));
			}
			return needIdentifier(getRsetTypeCode(type, concurrency));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool needCache(int typeCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 32, 1, "ResultSetUtil.needCache(typeCode=" + typeCode + "): return: " + ((typeCode >= 3) ? "true" : "false"));
			}
			int num;
			// Codes 3 to 6 need a row cache; forward-only codes 1 and 2 do not.
			if (typeCode >= 3)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool needCache(int type, int concurrency)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 32, 1, "ResultSetUtil.needCache(type=" + type + ", concur=" + concurrency + "); return: " + (needCache(getRsetTypeCode(type, concurrency)) ? "true" : "false"));
			}
			return needCache(getRsetTypeCode(type, concurrency));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool supportRefreshRow(int typeCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 32, 1, "ResultSetUtil.supportRefreshRow(typeCode=" + typeCode + "): return: " + ((typeCode >= 4) ? "true" : "false"));
			}
			int num;
			if (typeCode >= 4)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool supportRefreshRow(int type, int concurrency)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 32, 1, "ResultSetUtil.supportRefreshRow(type=" + type + ", concur=" + concurrency + "): return: " + (supportRefreshRow(getRsetTypeCode(type, concurrency)) ? "true" : "false"));
			}
			return supportRefreshRow(getRsetTypeCode(type, concurrency));
		}

		[JavaFlags(0)]
		internal ResultSetUtil()
		{
		}

		[JavaFlags(8)]
		static ResultSetUtil()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			try
			{
				// Codes 1 and 2 are forward-only (1003), 3 and 4 scroll-insensitive (1004), and 5
				// and 6 scroll-sensitive (1005). Odd codes are read-only (1007) and even codes
				// updatable (1008).
				s_allRsetTypes = new int[7][];
				s_allRsetTypes[0] = new int[2];
				s_allRsetTypes[1] = new int[]
				{
					1003,
					1007
				};
				s_allRsetTypes[2] = new int[]
				{
					1003,
					1008
				};
				s_allRsetTypes[3] = new int[]
				{
					1004,
					1007
				};
				s_allRsetTypes[4] = new int[]
				{
					1004,
					1008
				};
				s_allRsetTypes[5] = new int[]
				{
					1005,
					1007
				};
				s_allRsetTypes[6] = new int[]
				{
					1005,
					1008
				};
			}
			catch (System.Exception ex)
			{
				java.lang.ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(ex));
			}
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
