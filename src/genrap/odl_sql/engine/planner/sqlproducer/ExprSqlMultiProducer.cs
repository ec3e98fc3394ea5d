/*
 * Turns a multi-argument expression kind and its already-translated argument list into one SQL
 * expression for the target dialect. toSql looks at the kind and sends it to a builder. Each
 * builder then picks SQL for MSSQL, Oracle or Db2. For ODBC, most builders wrap the arguments in a
 * client-side expression instead of writing SQL; the today kind throws. For string padding on
 * MSSQL and Db2, the builders compose repeat, substring and length calls, because those branches
 * do not use a native pad call. Dates and times are built as text and then cast by asDateCast. Any
 * format type other than the four named ones throws.
 */
using System;

using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.sql.types;
using ocean.common;
namespace genrap.odl_sql.engine.planner.sqlproducer
{
	public class ExprSqlMultiProducer
	{
		/// <summary>
		/// Chooses a builder by testing the kind one predicate after another and returns its
		/// result. Arguments are read by position: if-else uses the first three in order, and
		/// replace uses the first three as REPLACE's arguments. A user function is looked up in
		/// oddl, which supplies its SQL name and declared return type. Both string-concatenation
		/// kinds share one builder. The today kind throws, and so does any kind that is not handled
		/// here.
		/// </summary>
		public static SqlExpr toSql(SqlExprs sqlExprs, MultiExprKind kind, SqlFormatType formatType, ODDL oddl)
		{
            SqlExpr returnValue;
            if (kind.isSubstring())
            {
                returnValue = mkSubStr(sqlExprs, formatType);
            }
            else if (kind.isInList())
            {
                returnValue = SQL.mkInListSqlExpr(sqlExprs.get(0), sqlExprs.remove(0));
            }
            else if (kind.isIfElse())
            {
                returnValue = SQL.mkIfElse(sqlExprs.get(0), sqlExprs.get(1), sqlExprs.get(2));
            }
            else if (kind.isUserFunc())
            {
                SQLFunction sqlFunc;

                sqlFunc = oddl.getSqlFunct(kind.asUserFunc());
                returnValue = mkUserFuncSqlExpr(sqlFunc.getName(), sqlExprs, sqlFunc.getDef().getReturnType(), formatType);
            }
            else if (kind.isToday())
            {
                throw Err.err();
            }
            else if (kind.isCreateDate())
            {
                returnValue = createCreateDate(sqlExprs, formatType);
            }
            else if (kind.isCreateTime())
            {
                returnValue = createCreateTime(sqlExprs, formatType);
            }
            else if (kind.isStrCat() || kind.isInfixStrCat())
            {
                returnValue = mkStrCat(0, sqlExprs, formatType);
            }
            else if (kind.isReplace())
            {
                // isOdbc throws for unknown format types, so replace rejects them before any SQL
                // is built.
                if (isOdbc(formatType))
                {
                    returnValue = mkClientSide(sqlExprs, ClientSideMultiExprKind.createReplace());
                }
                else
                {
                    returnValue = SqlProducerHelper.mkFunc("REPLACE", sqlExprs.get(0), sqlExprs.get(1), sqlExprs.get(2));
                }
            }
            else if (kind.isLpad())
            {
                returnValue = mkLpad(sqlExprs, formatType);
            }
            else if (kind.isRpad())
            {
                returnValue = mkRpad(sqlExprs, formatType);
            }
            else
            {
                throw Err.errM(kind);
            }

            return returnValue;
			
		}

		/// <summary>
		/// Builds a datetime from three arguments. Each is cast to character and joined as
		/// first-second-third with '-' between them, then a midnight time suffix is added.
		/// asDateCast turns the text into the dialect's timestamp. ODBC hands the arguments to the
		/// client side instead.
		/// </summary>
		private static SqlExpr createCreateDate(SqlExprs sqlExprs, SqlFormatType formatType)
		{
			SqlExpr postfix;

            if ((formatType.isMssql()) || (formatType.isOracle()) || (formatType.isDb2()))
            {
                SqlExpr posStr;
                SqlExpr subPosStr;
                SqlExpr posStrCast;

                posStr = SqlProducerHelper.asCharCast(sqlExprs.get(0), formatType);
                subPosStr = SqlProducerHelper.asCharCast(sqlExprs.get(1), formatType);
                posStrCast = SqlProducerHelper.asCharCast(sqlExprs.get(2), formatType);
                // The concatenation is nested to the right and ends in the literal time part, so
                // the text has the form A-B-C 00:00:00.0 before the cast.
                postfix = asDateCast(cat(cat(posStr, cat(SqlProducerHelper.mkString("-"), cat(subPosStr, cat(SqlProducerHelper.mkString("-"), posStrCast)))), SqlProducerHelper.mkString(" " + "00:00:00.0")), formatType);
            }
            else if (formatType.isOdbc())
            {
                postfix = mkClientSide(sqlExprs, ClientSideMultiExprKind.createCreateDate());
            }
            else
            {
                throw Err.errM(formatType);
            }

			return postfix;
		}

		/// <summary>
		/// Builds a time on a fixed date prefix from four arguments: hour, minute, second and
		/// fraction. Minute and second are zero-padded to two characters and the fraction to three.
		/// The hour is only cast to character, without padding.
		/// </summary>
		private static SqlExpr createCreateTime(SqlExprs sqlExprs, SqlFormatType formatType)
		{
            SqlExpr postfix;
            
            if ((formatType.isMssql()) || (formatType.isOracle()) || (formatType.isDb2()))
            {
                SqlExpr hh;
                SqlExpr min;
                SqlExpr sec;
                SqlExpr nanoSec;

                hh = SqlProducerHelper.asCharCast(sqlExprs.get(0), formatType);
                min = asVarcharCast(sqlExprs.get(1), 2, formatType);
                sec = asVarcharCast(sqlExprs.get(2), 2, formatType);
                nanoSec = asVarcharCast(sqlExprs.get(3), 3, formatType);
                // The joined text has the form prefix hh:mm:ss.fff. The three-digit fraction
                // matches the millisecond precision that asDateCast's Oracle and MSSQL formats
                // expect.
                postfix = asDateCast(cat(SqlProducerHelper.mkString("1900-01-01" + " "), cat(hh, cat(SqlProducerHelper.mkString(":"), cat(min, cat(SqlProducerHelper.mkString(":"), cat(sec, cat(SqlProducerHelper.mkString("."), nanoSec))))))), formatType);
            }
            else if (formatType.isOdbc())
            {
                postfix = mkClientSide(sqlExprs, ClientSideMultiExprKind.createCreateTime());
            }
            else
            {
                throw Err.errM(formatType);
            }

			return postfix;
		}

        /// <summary>
        /// Substring takes the subject, start and length from positions 0, 1 and 2. MSSQL and
        /// Oracle wrap start and length with mkCheckLen. Db2 uses its own helper with both flags
        /// set. ODBC goes to the client side.
        /// </summary>
        private static SqlExpr mkSubStr(SqlExprs sqlExprs, SqlFormatType formatType)
        {
            SqlExpr returnValue;

            if ((formatType.isMssql()) || (formatType.isOracle()))
            {
                returnValue = SqlProducerHelper.mkFunc(SQL.getSubstringFuncName(formatType), sqlExprs.get(0), SqlProducerHelper.mkCheckLen(sqlExprs.get(1)), SqlProducerHelper.mkCheckLen(sqlExprs.get(2)));
            }
            else if (formatType.isDb2())
            {
                returnValue = SqlProducerHelper.mkDb2SubStr(sqlExprs.get(0), sqlExprs.get(1), true, sqlExprs.get(2), true);
            }
            else if (formatType.isOdbc())
            {
                returnValue = mkClientSide(sqlExprs, ClientSideMultiExprKind.createSubstring());
            }
            else
            {
                throw Err.errM(formatType);
            }

            return returnValue;

        }
        
        /// <summary>
        /// Exactly three arguments are required (subject, pad string, target length); any other
        /// count throws before the format is checked.
        /// </summary>
        private static SqlExpr mkRpad(SqlExprs sqlExprs, SqlFormatType formatType)
        {
            if (sqlExprs.size() != 3)
                throw Err.err();
            
            SqlExpr returnValue;
            if (isOdbc(formatType))
            {
                returnValue = mkClientSide(sqlExprs, ClientSideMultiExprKind.createRpad());
            }
            else
            {
                SqlExpr subj;
                SqlExpr astr;
                SqlExpr len;
                SqlExpr subjLen;
                SqlExpr howMuchMore;
                SqlExpr maxAstrLen;
                SqlExpr astrRepeatCount;

                SqlExpr left = null;
                SqlExpr hailMaria = null;

                subj = sqlExprs.get(0);
                astr = sqlExprs.get(1);
                len = sqlExprs.get(2);

                // Builds the shared length arithmetic as SQL expressions. It computes the missing
                // length and the number of pad-string copies to produce, so that a slice of the
                // copies fills the gap.
                subjLen = ExprSqlUnaryProducer.mkStrLen(subj, formatType);
                howMuchMore = SqlExpr.mkBinaryExpr(len, subjLen, SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
                // The pad length is raised to at least 1 so the next division never divides by
                // zero when the pad string is empty.
                maxAstrLen = ExprSqlBinaryProducer.createMaximum(ExprSqlUnaryProducer.mkStrLen(astr, formatType), SQL.ONE_EXPR, formatType);
                // For example, subject 'ab' (length 2), pad 'xy' and target 7 give howMuchMore 5,
                // then 5/2+1 = 3 copies under integer division. The +1 makes up for the remainder
                // that the division drops.
                astrRepeatCount = SqlExpr.mkBinaryExpr(SqlExpr.mkBinaryExpr(howMuchMore, maxAstrLen, SqlBinaryOp.createArith(SqlArithOp.createDivide())), SQL.ONE_EXPR, SqlBinaryOp.createArith(SqlArithOp.createAdd()));

                if (formatType.isMssql())
                {
                    // Continuing the example, REPLICATE gives 'xyxyxy', the subject is appended
                    // before it to give 'abxyxyxy', and LEFT cuts it to 7 characters, giving
                    // 'abxyxyx'.
                    left = SqlProducerHelper.mkFunc("LEFT", SqlExpr.mkBinaryExpr(subj, SqlProducerHelper.mkFunc("REPLICATE", astr, astrRepeatCount), SqlBinaryOp.createStringConcat()), len);
                    // When the subject is already longer than the target, it is simply cut to the
                    // target length instead of padded.
                    returnValue = SQL.mkIfElse(SQL.mkCmpExpr(subjLen, len, CmpKind.createGt()), SqlProducerHelper.mkFunc("LEFT", subj, len), left);
                }
                else if (formatType.isDb2())
                {
                    // The Db2 form of the same padding: repeat the pad string, prepend the
                    // subject, then take a substring from position 1 with the target length.
                    hailMaria = SqlProducerHelper.mkDb2SubStr(SqlExpr.mkBinaryExpr(subj, SqlProducerHelper.mkRepeat(astr, astrRepeatCount, subj), SqlBinaryOp.createStringConcat()), SQL.ONE_EXPR, false, len, true);
                    returnValue = SQL.mkIfElse(SQL.mkCmpExpr(subjLen, len, CmpKind.createGt()), SqlProducerHelper.mkDb2SubStr(subj, SQL.ONE_EXPR, false, len, true), hailMaria);
                }
                else if (formatType.isOracle())
                {
                    // Oracle has a native RPAD, called here in the argument order subject, length,
                    // pad.
                    returnValue = SqlProducerHelper.mkFunc("RPAD", subj, len, astr);
                }
                else if (formatType.isOdbc())
                {
                    throw Err.err();
                }
                else
                {
                    throw Err.errM(formatType);
                }

                // Wraps every dialect's result so that a target length of zero or less yields a
                // string-typed NULL.
                returnValue = SQL.mkIfElse(SQL.mkCmpExpr(len, SQL.ZERO_EXPR, CmpKind.createGt()), returnValue, SqlExpr.createConstant(SqlConstant.createNull(SqlConstantType.createString())));
            }

            return returnValue;
        }
        
        private static bool isOdbc(SqlFormatType formatType)
        {
            bool returnValue;

            if ((formatType.isMssql()) || (formatType.isOracle()) || (formatType.isDb2()))
            {
                returnValue = false;
            }
            else if (formatType.isOdbc())
            {
                returnValue = true;
            }
            else
            {
                throw Err.errM(formatType);
            }

            return returnValue;

        }

		/// <summary>
		/// Left padding uses the same three arguments, the same size check and the same
		/// repeat-count arithmetic as mkRpad. The difference is that the pad slice goes before the
		/// subject and is cut to the missing length, not to the total length.
		/// </summary>
		private static SqlExpr mkLpad(SqlExprs sqlExprs, SqlFormatType formatType)
		{
			if (sqlExprs.size() != 3) throw Err.err();
			
			SqlExpr returnValue;
			if (isOdbc(formatType))
			{
				returnValue = mkClientSide(sqlExprs, ClientSideMultiExprKind.createLpad());
			}
			else
			{
                SqlExpr subj;
                SqlExpr astr;
                SqlExpr len;
                SqlExpr subjLen;
                SqlExpr howMuchMore;
                SqlExpr maxAstrLen;
                SqlExpr astrRepeatCount;

                SqlExpr left = null;
                SqlExpr hailMaria = null;

				subj = sqlExprs.get(0);
				astr = sqlExprs.get(1);
				len = sqlExprs.get(2);
				subjLen = ExprSqlUnaryProducer.mkStrLen(subj, formatType);
				howMuchMore = SqlExpr.mkBinaryExpr(len, subjLen, SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
				maxAstrLen = ExprSqlBinaryProducer.createMaximum(ExprSqlUnaryProducer.mkStrLen(astr, formatType), SQL.ONE_EXPR, formatType);
				astrRepeatCount = SqlExpr.mkBinaryExpr(SqlExpr.mkBinaryExpr(howMuchMore, maxAstrLen, SqlBinaryOp.createArith(SqlArithOp.createDivide())), SQL.ONE_EXPR, SqlBinaryOp.createArith(SqlArithOp.createAdd()));

				if (formatType.isMssql())
				{
					// With subject 'ab', pad 'xy' and target 7, the copies are 'xyxyxy'. LEFT
					// keeps howMuchMore (5) characters, giving 'xyxyx', and the subject is
					// appended to give 'xyxyxab'.
					left = SqlProducerHelper.mkFunc("LEFT", SqlProducerHelper.mkFunc("REPLICATE", astr, astrRepeatCount), howMuchMore);
					SqlExpr lpadConcat = SqlExpr.mkBinaryExpr(left, subj, SqlBinaryOp.createStringConcat());
					returnValue = SQL.mkIfElse(SQL.mkCmpExpr(subjLen, len, CmpKind.createGt()), SqlProducerHelper.mkFunc("LEFT", subj, len), lpadConcat);
				}
				else if (formatType.isDb2())
				{
					// On Db2, the repeated pad string is cut from position 1 to howMuchMore
					// characters and then placed before the subject.
					hailMaria = SqlProducerHelper.mkDb2SubStr(SqlProducerHelper.mkRepeat(astr, astrRepeatCount, subj), SQL.ONE_EXPR, false, howMuchMore, true);
					SqlExpr lpadConcat = SqlExpr.mkBinaryExpr(hailMaria, subj, SqlBinaryOp.createStringConcat());
					returnValue = SQL.mkIfElse(SQL.mkCmpExpr(subjLen, len, CmpKind.createGt()), SqlProducerHelper.mkDb2SubStr(subj, SQL.ONE_EXPR, false, len, true), lpadConcat);
				}
				else if (formatType.isOracle())
				{
					returnValue = SqlProducerHelper.mkFunc("LPAD", subj, len, astr);
				}
				else if (formatType.isOdbc())
				{
					throw Err.err();
				}
				else
				{
					throw Err.errM(formatType);
				}

				// As with right padding, a target length that is not positive yields a
				// string-typed NULL.
				returnValue = SQL.mkIfElse(SQL.mkCmpExpr(len, SQL.ZERO_EXPR, CmpKind.createGt()), returnValue, SqlExpr.createConstant(SqlConstant.createNull(SqlConstantType.createString())));
			}

			return returnValue;
		}

        /// <summary>
        /// Emits a plain scalar call with the given name and arguments. On Oracle, a function whose
        /// declared return type is datetime is also wrapped in a timestamp cast. Db2, MSSQL and
        /// ODBC return the call unchanged, and any other format throws.
        /// </summary>
        private static SqlExpr mkUserFuncSqlExpr(string sqlName, SqlExprs sqlExprs, ReturnType type, SqlFormatType formatType)
        {
            SqlExpr returnValue = SqlExpr.mkScalarFunc(sqlName, sqlExprs);

            if (formatType.isOracle())
            {
                if (isDate(type))
                {
                    returnValue = SqlProducerHelper.mkTimestampCast(returnValue);
                }
            }
            else if ((formatType.isDb2()) || (formatType.isMssql()) || (formatType.isOdbc()))
            {
            }
            else
            {
                throw Err.errM(formatType);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true only for a simple datetime type. The other listed simple types, and table
        /// or unknown return types, give false. Any unlisted data type or return-type kind throws,
        /// so a new type must be added here on purpose.
        /// </summary>
        private static bool isDate(ReturnType type)
        {
            bool returnValue;

            if (type.isSimple())
            {
                genrap.odl.intf.types.datatypes.DataType dataType;

                dataType = type.asSimple();
                if ((dataType.isInteger()) || (dataType.isBoolean()) || (dataType.isDecimal()) || (dataType.isString()) || (dataType.isError()))
                {
                    returnValue = false;
                }
                else if (dataType.isDatetime())
                {
                    returnValue = true;
                }
                else
                {
                    throw Err.errM(dataType);
                }
            }
            else if ((type.isTable()) || (type.isUnknown()))
            {
                returnValue = false;
            }
            else
            {
                throw Err.errM(type);
            }
            return returnValue;
        }

        /// <summary>
        /// MSSQL, Oracle and Db2 chain the arguments with the string-concatenation operator. ODBC
        /// sends them to the client side as an infix concatenation.
        /// </summary>
        private static SqlExpr mkStrCat(int pos, SqlExprs sqlExprs, SqlFormatType formatType)
        {
            SqlExpr returnValue;

            if ((formatType.isMssql()) || (formatType.isOracle()) || (formatType.isDb2()))
            {
                returnValue = mkStrCat(pos, sqlExprs);
            }
            else if (formatType.isOdbc())
            {
                returnValue = mkClientSide(sqlExprs, ClientSideMultiExprKind.createInfixStrCat());
            }
            else
            {
                throw Err.errM(formatType);
            }
            return returnValue;
        }

		/// <summary>
		/// Recurses from pos to the end and nests to the right: for a, b and c it builds a || (b ||
		/// c). It stops when exactly two expressions remain, so it needs at least two arguments;
		/// with fewer, the stop condition is never met.
		/// </summary>
		private static SqlExpr mkStrCat(int pos, SqlExprs sqlExprs)
		{
			SqlExpr returnValue;

			if (pos + 2 == sqlExprs.size())
			{
				returnValue = SQL.mkBinaryExpr(sqlExprs.get(pos), sqlExprs.get(pos + 1), SqlBinaryOp.createStringConcat());
			}
			else
			{
				returnValue = SQL.mkBinaryExpr(sqlExprs.get(pos), mkStrCat(pos + 1, sqlExprs), SqlBinaryOp.createStringConcat());
			}

			return returnValue;
		}

        private static SqlExpr cat(SqlExpr expr1, SqlExpr expr2)
        {
            SqlExpr returnValue = SQL.mkBinaryExpr(expr1, expr2, SqlBinaryOp.createStringConcat());

            return returnValue;
        }

		/// <summary>
		/// Formats a number as text zero-padded to numLen digits, for use inside the time strings.
		/// </summary>
		private static SqlExpr asVarcharCast(SqlExpr expr, int numLen, SqlFormatType formatType)
		{
			SqlExpr result;

			// Oracle's TO_CHAR uses a format mask built from numLen.
			if (formatType.isOracle())
			{
				// TO_CHAR(postfix, '00');
				result = SqlProducerHelper.mkFunc("TO_CHAR", expr, SqlProducerHelper.mkString(SqlProducerHelper.pad(numLen, 0)));
			}
			else if (formatType.isMssql())
			{
				// REPLACE(STR(postfix, 3, 0), ' ', '0')
				result = SqlProducerHelper.mkFunc("REPLACE", SqlProducerHelper.mkFunc("Str", expr, SqlProducerHelper.mkInt(numLen), SqlProducerHelper.mkInt(0)), SqlProducerHelper.mkString(" "), SqlProducerHelper.mkString("0"));
			}
			else if (formatType.isDb2())
			{
                // SUBSTR(RTRIM(CHAR(postfix/1000E0)), 014, 003)
                double w;
                SqlExpr factor;
                SqlExpr div;
                SqlExpr toStr;
                SqlExpr rtrim;
                
                // On Db2, the value is divided by 10 to the power numLen, so 7 with numLen 2 gives
                // 0.07, whose digits after the point are the padded form. SUBSTR takes numLen
                // characters from position 14 of the trimmed CHAR text.
                w = java.lang.Math.pow(10, numLen);
                factor = SqlProducerHelper.mkConstDecimal(java.lang.Double.toString(w));
                div = SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr, factor, SqlBinaryOp.createArith(SqlArithOp.createDivide())));
                toStr = SqlProducerHelper.mkFunc("CHAR", div);
                rtrim = SqlProducerHelper.mkFunc("RTRIM", toStr);
                result = SqlProducerHelper.mkFunc("SUBSTR", rtrim, SqlProducerHelper.mkInt(14), SqlProducerHelper.mkInt(numLen));
			}
			else if (formatType.isOdbc())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(formatType);
			}

			return result;
		}

		/// <summary>
		/// Casts date-time text built in the hyphen, colon and dot layout above into each dialect's
		/// timestamp. ODBC throws here, because callers route ODBC to the client side before they
		/// reach this method.
		/// </summary>
		private static SqlExpr asDateCast(SqlExpr expr, SqlFormatType formatType)
		{
			SqlExpr result;

			if (formatType.isOracle())
			{
				SqlExpr format;

				// The FF3 mask reads three fraction digits, which matches the three-digit padding
				// in createCreateTime.
				format = SqlProducerHelper.mkString("YYYY-MM-DD HH24:MI:SS.FF3");
				result = SqlExpr.mkScalarFunc("TO_TIMESTAMP", SqlExprs.EMPTY.add(expr).add(format));
			}
			else if (formatType.isMssql())
			{
				// CONVERT(datetime, ..., 121) /* yyyy-mm-dd hh:mi:ss.mmm(24h) */
				result = SqlProducerHelper.mkFunc("CONVERT", SqlExpr.createKeyword("datetime"), expr, SqlProducerHelper.mkInt(121));
			}
			else if (formatType.isDb2())
			{
                result = SqlProducerHelper.mkFunc("TIMESTAMP", expr);
			}
			else if (formatType.isOdbc())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(formatType);
			}

			return result;
		}

		/// <summary>
		/// Packs the untranslated argument list and the kind into a client-side expression. This is
		/// the fallback every ODBC path in this class uses except the today kind and user
		/// functions.
		/// </summary>
		private static SqlExpr mkClientSide(SqlExprs sqlExprs, ClientSideMultiExprKind exprKind)
		{
			SqlExpr returnValue = SqlExpr.createClientSideSqlExpr(ClientSideSqlExpr.createMultiExpr(ClientSideMultiValueExpr.create(sqlExprs, exprKind)));

			return returnValue;
		}
	}
}
