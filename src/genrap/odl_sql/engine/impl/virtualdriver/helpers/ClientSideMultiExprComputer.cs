/*
 * Evaluates multi-argument SQL functions on constant arguments on the client side: substring, date
 * and time construction, concatenation, replace and padding. Every evaluator except concatenation
 * reads its arguments by position from the SqlConstantOpts list and converts them through
 * SqlConstsHelper. It returns an SQL null constant as soon as one conversion yields null.
 * Otherwise the values are wrapped as StringOrNull or StringNullOrError and passed to TextComputer
 * or DateOperationsComputer, and getSqlConstOpt turns that result back into a constant of the
 * given SQL type. Concatenation instead skips null arguments.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
	using genrap;
	using genrap.odl;
	using genrap.odl.intf.types.datatypes;
	using genrap.odl_common;
	using genrap.odl_common.types;
	using genrap.odl_sql.engine.impl.virtualdriver.types;
	using ocean.common;

	public class ClientSideMultiExprComputer
	{
		/// <summary>
		/// Takes three arguments: the text, then two numbers. The numbers are read as BigNumVal and
		/// passed on in string form through getBigNum, so the substring rules themselves live in
		/// TextComputer.
		/// </summary>
		public static SqlConstantOpt substring(SqlConstantOpts exprs)
		{
			string str = SqlConstsHelper.tryToString(exprs.get(0));
			if (str == null)
			{
				return SqlConstantOpt.createNull();
			}
			BigNumVal val = SqlConstsHelper.tryGetBigNumVal(exprs.get(1));
			if (val == null)
			{
				return SqlConstantOpt.createNull();
			}
			BigNumVal val2 = SqlConstsHelper.tryGetBigNumVal(exprs.get(2));
			if (val2 == null)
			{
				return SqlConstantOpt.createNull();
			}
			return SqlConstsHelper.getSqlConstOpt(TextComputer.substring(StringOrNull.createString(str), StringNullOrError.createString(val.getBigNum()), StringNullOrError.createString(val2.getBigNum())), SqlDataType.createString());
		}

		/// <summary>
		/// Takes three arguments read as strings, in order, and yields a datetime. An argument that
		/// does not convert short-circuits to null before DateOperationsComputer is called.
		/// </summary>
		public static SqlConstantOpt createDate(SqlConstantOpts exprs)
		{
			string str = SqlConstsHelper.tryToString(exprs.get(0));
			if (str == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str2 = SqlConstsHelper.tryToString(exprs.get(1));
			if (str2 == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str3 = SqlConstsHelper.tryToString(exprs.get(2));
			if (str3 == null)
			{
				return SqlConstantOpt.createNull();
			}
			return SqlConstsHelper.getSqlConstOpt(DateOperationsComputer.computeCreateDate(str, str2, str3), SqlDataType.createDatetime());
		}

		/// <summary>
		/// Same pattern as createDate but with four string arguments, still typed as datetime.
		/// </summary>
		public static SqlConstantOpt createTime(SqlConstantOpts exprs)
		{
			string str = SqlConstsHelper.tryToString(exprs.get(0));
			if (str == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str2 = SqlConstsHelper.tryToString(exprs.get(1));
			if (str2 == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str3 = SqlConstsHelper.tryToString(exprs.get(2));
			if (str3 == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str4 = SqlConstsHelper.tryToString(exprs.get(3));
			if (str4 == null)
			{
				return SqlConstantOpt.createNull();
			}
			return SqlConstsHelper.getSqlConstOpt(DateOperationsComputer.computeCreateTime(str, str2, str3, str4), SqlDataType.createDatetime());
		}

		/// <summary>
		/// Appends the string form of each argument in order, skipping those that convert to null;
		/// arguments 'a', null, 'b' give 'ab'.
		/// </summary>
		public static SqlConstantOpt infixStrCat(SqlConstantOpts exprs)
		{
			bool flag = false;
			int num = exprs.size();
			StringBuild build = new StringBuild();
			for (int i = 0; i < num; i++)
			{
				SqlConstantOpt opt = exprs.get(i);
				string str = SqlConstsHelper.tryToString(opt);
				if (str != null)
				{
					build.append(str);
					flag = true;
				}
			}
			// The flag is set only if some argument converted, so an empty list or all-null
			// arguments give SQL null rather than an empty string.
			if (flag)
			{
				return SqlConstantOpt.createStringVal(build.dispose());
			}
			return SqlConstantOpt.createNull();
		}

		/// <summary>
		/// Clamps value into the range min to max: getNum(12, 0, 10) gives 10, getNum(-3, 0, 10)
		/// gives 0, and getNum(5, 0, 10) gives 5.
		/// </summary>
		private static int getNum(int value, int min, int max)
		{
			if (value < min)
			{
				return min;
			}
			if (value > max)
			{
				return max;
			}
			return value;
		}

		/// <summary>
		/// Takes three string arguments in order. Any null argument makes the whole result null, so
		/// a null never reaches TextComputer.computeReplace.
		/// </summary>
		public static SqlConstantOpt replace(SqlConstantOpts exprs)
		{
			string str = SqlConstsHelper.tryToString(exprs.get(0));
			if (str == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str2 = SqlConstsHelper.tryToString(exprs.get(1));
			if (str2 == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str3 = SqlConstsHelper.tryToString(exprs.get(2));
			if (str3 == null)
			{
				return SqlConstantOpt.createNull();
			}
			return SqlConstsHelper.getSqlConstOpt(TextComputer.computeReplace(StringNullOrError.createString(str), StringNullOrError.createString(str2), StringNullOrError.createString(str3)), SqlDataType.createString());
		}

		/// <summary>
		/// All three arguments are read with tryToString, unlike substring, whose counts are read
		/// as BigNumVal. A null from any of them returns null.
		/// </summary>
		public static SqlConstantOpt lPad(SqlConstantOpts exprs)
		{
			string str = SqlConstsHelper.tryToString(exprs.get(0));
			if (str == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str2 = SqlConstsHelper.tryToString(exprs.get(1));
			if (str2 == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str3 = SqlConstsHelper.tryToString(exprs.get(2));
			if (str3 == null)
			{
				return SqlConstantOpt.createNull();
			}
			return SqlConstsHelper.getSqlConstOpt(TextComputer.computeLpad(StringNullOrError.createString(str), StringNullOrError.createString(str2), StringNullOrError.createString(str3)), SqlDataType.createString());
		}

		/// <summary>
		/// Mirrors lPad but delegates to TextComputer.computeRpad, with the same null
		/// short-circuiting.
		/// </summary>
		public static SqlConstantOpt rPad(SqlConstantOpts exprs)
		{
			string str = SqlConstsHelper.tryToString(exprs.get(0));
			if (str == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str2 = SqlConstsHelper.tryToString(exprs.get(1));
			if (str2 == null)
			{
				return SqlConstantOpt.createNull();
			}
			string str3 = SqlConstsHelper.tryToString(exprs.get(2));
			if (str3 == null)
			{
				return SqlConstantOpt.createNull();
			}
			return SqlConstsHelper.getSqlConstOpt(TextComputer.computeRpad(StringNullOrError.createString(str), StringNullOrError.createString(str2), StringNullOrError.createString(str3)), SqlDataType.createString());
		}
	}
}
