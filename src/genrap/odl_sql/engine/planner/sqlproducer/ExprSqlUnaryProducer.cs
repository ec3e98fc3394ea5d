/*
 * Turns one unary operation, already paired with its translated operand, into a SQL expression
 * tree for whichever target format the SqlFormatType reports through isMssql, isOracle, isDb2 or
 * isOdbc. toSql is the only entry point: it tests the UnaryExprKind predicates in a fixed order
 * and hands the operand, and where needed the data type or date part, to one private builder per
 * kind. Most builders then branch on the format and emit a dialect function call, cast, CONVERT or
 * arithmetic node through SqlProducerHelper, SQL and the SqlExpr factories. For the isOdbc format
 * they instead wrap the operand in a client-side unary node through mkClientSide. In their format
 * branches, builders throw Err.errM(formatType) for a format none of their tests match, and toSql
 * throws ODLSqlErr.err() for an unmatched kind. No state is kept between calls, so calls do not
 * depend on each other or on their order.
 */
namespace genrap.odl_sql.engine.planner.sqlproducer {
    
    /// <summary>
    /// Stateless holder of static builders; every method takes the operand as a finished SqlExpr
    /// and returns a new expression built around it, so callers translate the operand first and
    /// pass the result in.
    /// </summary>
    public class ExprSqlUnaryProducer {
        
        /// <summary>
        /// Dispatches on kind and returns the SQL form of the unary operation applied to sqlExpr.
        /// The checks run top to bottom and the first predicate that holds picks the builder, so if
        /// a kind ever answered true to two predicates the earlier one would win. type is read only
        /// by the ToString, ExtractDate and ExtractTime builders, and formatType is passed to every
        /// builder except the Not and IsNull ones.
        /// </summary>
        public static genrap.odl_sql.sql.types.SqlExpr toSql(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl.intf.types.datatypes.SqlDataType type, genrap.odl.intf.types.expr.UnaryExprKind kind, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            // Exactly one branch below assigns c; the final else throws instead, so c is always
            // set when the method reaches its return.
            genrap.odl_sql.sql.types.SqlExpr c;
            
            // Logical NOT is checked first and built without formatType, so its output has the
            // same shape for all four formats.
            if (kind.isNot()) {
                c = createNot(sqlExpr);
            }
            else {
                if (kind.isNeg()) {
                    // Arithmetic negation; the three SQL formats get a unary minus node and isOdbc
                    // gets a client-side node.
                    c = createNeg(sqlExpr, formatType);
                }
                else {
                    if (kind.isStrLen()) {
                        // String length goes through the public mkStrLen, the same builder other
                        // callers can use directly.
                        c = mkStrLen(sqlExpr, formatType);
                    }
                    else {
                        if (kind.isToString()) {
                            // ToString needs the operand's data type because the conversion chosen
                            // depends on whether the value is numeric or text, boolean, or a date
                            // or datetime.
                            c = createToString(sqlExpr, type, formatType);
                        }
                        else {
                            if (kind.isRound()) {
                                c = createRound(sqlExpr, formatType);
                            }
                            else {
                                if (kind.isToDecimal()) {
                                    // ToDecimal has no builder in this class; SQL.createToDecimal
                                    // receives the operand and format directly, and the MSSQL
                                    // branches of several builders below reuse the same call to
                                    // prepare their operand.
                                    c = SQL.createToDecimal(sqlExpr, formatType);
                                }
                                else {
                                    if (kind.isToInteger()) {
                                        c = createToInteger(sqlExpr, formatType);
                                    }
                                    else {
                                        if (kind.isDatePart()) {
                                            // The date part to extract is carried by the kind
                                            // itself, so asDatePart() is read only after
                                            // isDatePart() has confirmed this case.
                                            c = createDatePart(sqlExpr, kind.asDatePart(), formatType);
                                        }
                                        else {
                                            if (kind.isIsNull()) {
                                                // IsNull is delegated to SQL.mkIsNull without a
                                                // format argument, so this kind never hits the
                                                // per-format error path.
                                                c = SQL.mkIsNull(sqlExpr);
                                            }
                                            else {
                                                if (kind.isExtractDate()) {
                                                    // ExtractDate and ExtractTime both receive type as
                                                    // well as the format.
                                                    c = createExtractDate(sqlExpr, type, formatType);
                                                }
                                                else {
                                                    if (kind.isExtractTime()) {
                                                        c = createExtractTime(sqlExpr, type, formatType);
                                                    }
                                                    else {
                                                        if (kind.isExp()) {
                                                            // From here down each numeric and string function
                                                            // has its own builder with the same shape:
                                                            // SQL-format branches first, then isOdbc as a
                                                            // client-side node, then a throw.
                                                            c = createExp(sqlExpr, formatType);
                                                        }
                                                        else {
                                                            if (kind.isAbs()) {
                                                                c = createAbs(sqlExpr, formatType);
                                                            }
                                                            else {
                                                                if (kind.isLn()) {
                                                                    c = createLn(sqlExpr, formatType);
                                                                }
                                                                else {
                                                                    if (kind.isSqrt()) {
                                                                        c = createSqrt(sqlExpr, formatType);
                                                                    }
                                                                    else {
                                                                        if (kind.isSign()) {
                                                                            c = createSign(sqlExpr, formatType);
                                                                        }
                                                                        else {
                                                                            if (kind.isSin()) {
                                                                                c = createSin(sqlExpr, formatType);
                                                                            }
                                                                            else {
                                                                                if (kind.isCos()) {
                                                                                    c = createCos(sqlExpr, formatType);
                                                                                }
                                                                                else {
                                                                                    if (kind.isTan()) {
                                                                                        c = createTan(sqlExpr, formatType);
                                                                                    }
                                                                                    else {
                                                                                        if (kind.isCot()) {
                                                                                            // The cotangent builder reuses the cosine and sine
                                                                                            // builders for one format, so a change to createCos
                                                                                            // or createSin also changes that cotangent output.
                                                                                            c = createCot(sqlExpr, formatType);
                                                                                        }
                                                                                        else {
                                                                                            if (kind.isToDegrees()) {
                                                                                                c = createToDegrees(sqlExpr, formatType);
                                                                                            }
                                                                                            else {
                                                                                                if (kind.isToRadians()) {
                                                                                                    c = createToRadians(sqlExpr, formatType);
                                                                                                }
                                                                                                else {
                                                                                                    if (kind.isLog2()) {
                                                                                                        c = createLog2(sqlExpr, formatType);
                                                                                                    }
                                                                                                    else {
                                                                                                        if (kind.isLog10()) {
                                                                                                            c = createLog10(sqlExpr, formatType);
                                                                                                        }
                                                                                                        else {
                                                                                                            if (kind.isSqr()) {
                                                                                                                c = createSqr(sqlExpr, formatType);
                                                                                                            }
                                                                                                            else {
                                                                                                                if (kind.isCube()) {
                                                                                                                    c = createCube(sqlExpr, formatType);
                                                                                                                }
                                                                                                                else {
                                                                                                                    if (kind.isCbrt()) {
                                                                                                                        // The kind predicate is isCbrt while the builder is
                                                                                                                        // named createCubeRoot; both refer to the cube root
                                                                                                                        // built further down.
                                                                                                                        c = createCubeRoot(sqlExpr, formatType);
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if (kind.isTrim()) {
                                                                                                                            c = createTrim(sqlExpr, formatType);
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if (kind.isLower()) {
                                                                                                                                c = createLower(sqlExpr, formatType);
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if (kind.isUpper()) {
                                                                                                                                    c = createUpper(sqlExpr, formatType);
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if (kind.isCeil()) {
                                                                                                                                        c = createCeil(sqlExpr, formatType);
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        if (kind.isFloor()) {
                                                                                                                                            c = createFloor(sqlExpr, formatType);
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            // Reached only when kind matched none of the
                                                                                                                                            // predicates tested above; a new UnaryExprKind needs
                                                                                                                                            // a branch added here or it ends in this error.
                                                                                                                                            throw genrap.odl_sql.common.ODLSqlErr.err();
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // c holds the single expression built by the branch that matched.
            return c;
        }
        
        /// <summary>
        /// Builds integer conversion. isMssql and isDb2 cast straight to bigint. isOracle first
        /// truncates with TRUNC(x, 0) and then casts to int, so 7.9 becomes 7 and -7.9 becomes -7,
        /// because TRUNC drops the fraction toward zero. isOdbc gets a client-side ToInteger node,
        /// and any other format throws.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createToInteger(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isDb2()) {
                result = genrap.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "bigint");
            }
            else {
                if (formatType.isOracle()) {
                    // The second TRUNC argument is a number constant with text 0, meaning zero
                    // decimal places are kept before the cast to int.
                    result = genrap.odl_sql.sql.types.SqlExpr.mkCast(SqlProducerHelper.mkFunc("TRUNC", sqlExpr, genrap.odl_sql.sql.types.SqlExpr.createConstant(genrap.odl_sql.sql.types.SqlConstant.createNumberValue("0"))), "int");
                }
                else {
                    if (formatType.isOdbc()) {
                        result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createToInteger());
                    }
                    else {
                        throw ocean.common.Err.errM(formatType);
                    }
                }
            }
            // result is assigned on every non-throwing path above.
            return result;
        }
        
        /// <summary>
        /// Builds FLOOR, e.g. 2.7 gives 2 and -2.5 gives -3. Unlike most builders here,
        /// SQL.decimalCast is applied before the format is tested, so the isOdbc client-side node
        /// also receives the cast operand.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createFloor(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            sqlExpr = SQL.decimalCast(sqlExpr, formatType);
            genrap.odl_sql.sql.types.SqlExpr result;
            // MSSQL, Oracle and Db2 share the same function name here, so one branch covers all
            // three.
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                result = SqlProducerHelper.mkFunc("FLOOR", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createFloor());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds ceiling, e.g. 2.1 gives 3 and -2.9 gives -2. The function name differs by format:
        /// CEIL for isOracle and isDb2, CEILING for isMssql. Only the MSSQL branch converts the
        /// operand first, through SQL.createToDecimal, and isOdbc receives the operand unchanged.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createCeil(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle() || formatType.isDb2()) {
                result = SqlProducerHelper.mkFunc("CEIL", sqlExpr);
            }
            else {
                if (formatType.isMssql()) {
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    result = SqlProducerHelper.mkFunc("CEILING", sqlExpr);
                }
                else {
                    if (formatType.isOdbc()) {
                        result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createCeil());
                    }
                    else {
                        throw ocean.common.Err.errM(formatType);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Upper-cases a string with UPPER on all three SQL formats, e.g. 'abc' gives 'ABC'; isOdbc
        /// defers to a client-side node.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createUpper(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                result = SqlProducerHelper.mkFunc("UPPER", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createUpper());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Lower-cases a string with LOWER on all three SQL formats, e.g. 'ABC' gives 'abc'; isOdbc
        /// defers to a client-side node.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createLower(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                result = SqlProducerHelper.mkFunc("LOWER", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createLower());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Strips leading and trailing spaces, e.g. '  ab  ' gives 'ab'. The result is the same
        /// whichever side is trimmed first; the nesting order differs between formats only in how
        /// the calls are written.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createTrim(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr space;
            genrap.odl_sql.sql.types.SqlExpr result;
            // For isOracle both calls use the two-argument form with an explicit set holding just
            // a space, so only space characters are removed; the one space expression object is
            // passed to both calls.
            if (formatType.isOracle()) {
                space = SqlProducerHelper.mkString(" ");
                result = SqlProducerHelper.mkFunc("LTRIM", SqlProducerHelper.mkFunc("RTRIM", sqlExpr, space), space);
            }
            else {
                if (formatType.isMssql() || formatType.isDb2()) {
                    // For isMssql and isDb2 the single-argument LTRIM runs first and RTRIM wraps
                    // its result.
                    result = SqlProducerHelper.mkFunc("RTRIM", SqlProducerHelper.mkFunc("LTRIM", sqlExpr));
                }
                else {
                    if (formatType.isOdbc()) {
                        result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createTrim());
                    }
                    else {
                        throw ocean.common.Err.errM(formatType);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a cube root as POWER(x, 1.0 / 3.0), where the exponent is a division node left
        /// for the database to evaluate, e.g. 27 gives approximately 3. The operand passes through
        /// SQL.decimalCast only in the SQL-format branch.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createCubeRoot(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                // The exponent is built from two decimal constants rather than one literal, so the
                // SQL text carries 1.0 / 3.0 and the database computes the fraction at its own
                // precision.
                result = SqlProducerHelper.mkFunc("POWER", sqlExpr, genrap.odl_sql.sql.types.SqlExpr.createBinaryExpr(genrap.odl_sql.sql.types.SqlBinaryOpExpr.create(SqlProducerHelper.mkConstDecimal("1.0"), SqlProducerHelper.mkConstDecimal("3.0"), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide()))));
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createCbrt());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the cube as POWER(x, 3.0) after SQL.decimalCast, e.g. 2 gives 8. Using POWER
        /// means the operand expression appears once in the SQL rather than three times as in x * x
        /// * x.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createCube(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("POWER", sqlExpr, SqlProducerHelper.mkConstDecimal("3.0"));
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createCube());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the square as POWER(x, 2.0) after SQL.decimalCast, e.g. 3 gives 9 and -3 also
        /// gives 9; the operand appears once in the output.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createSqr(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("POWER", sqlExpr, SqlProducerHelper.mkConstDecimal("2.0"));
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createSqr());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the base-10 logarithm, e.g. 1000 gives 3. isOracle uses two-argument LOG with the
        /// base first. isMssql converts the operand with SQL.createToDecimal and calls LOG10. isDb2
        /// calls LOG10 without converting.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createLog10(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                // Argument order matters: the constant 10.0 is the base and sqlExpr is the value;
                // swapping them would compute the logarithm of 10 in base x.
                result = SqlProducerHelper.mkFunc("LOG", SqlProducerHelper.mkConstDecimal("10.0"), sqlExpr);
            }
            else {
                if (formatType.isMssql()) {
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    result = SqlProducerHelper.mkFunc("LOG10", sqlExpr);
                }
                else {
                    if (formatType.isDb2()) {
                        result = SqlProducerHelper.mkFunc("LOG10", sqlExpr);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createLog10());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the base-2 logarithm, e.g. 8 gives 3. isOracle uses LOG(2.0, x) with the base
        /// first. isMssql and isDb2 use the change of base LOG(x) / LOG(2.0), where single-argument
        /// LOG is the natural logarithm, so 8 gives ln 8 / ln 2 = 2.079 / 0.693 = 3.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createLog2(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr logValue;
            genrap.odl_sql.sql.types.SqlExpr logTwo;
            genrap.odl_sql.sql.types.SqlExpr db2LogValue;
            genrap.odl_sql.sql.types.SqlExpr db2LogTwo;
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                result = SqlProducerHelper.mkFunc("LOG", SqlProducerHelper.mkConstDecimal("2.0"), sqlExpr);
            }
            else {
                if (formatType.isMssql()) {
                    // Only the MSSQL operand passes through SQL.createToDecimal before the
                    // division; the Db2 branch divides the logarithms of the operand as given.
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    logValue = SqlProducerHelper.mkFunc("LOG", sqlExpr);
                    logTwo = SqlProducerHelper.mkFunc("LOG", SqlProducerHelper.mkConstDecimal("2.0"));
                    // The divisor LOG(2.0) is recomputed in the SQL text each time rather than
                    // folded to a constant here.
                    result = genrap.odl_sql.sql.types.SqlExpr.createBinaryExpr(genrap.odl_sql.sql.types.SqlBinaryOpExpr.create(logValue, logTwo, genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide())));
                }
                else {
                    if (formatType.isDb2()) {
                        db2LogValue = SqlProducerHelper.mkFunc("LOG", sqlExpr);
                        db2LogTwo = SqlProducerHelper.mkFunc("LOG", SqlProducerHelper.mkConstDecimal("2.0"));
                        result = genrap.odl_sql.sql.types.SqlExpr.createBinaryExpr(genrap.odl_sql.sql.types.SqlBinaryOpExpr.create(db2LogValue, db2LogTwo, genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide())));
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createLog2());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Converts degrees to radians, e.g. 180 gives pi. isOracle builds it arithmetically as x /
        /// (180.0 / pi), which equals x * pi / 180, with pi from SqlProducerHelper.createConstPi
        /// for the current format. isMssql calls RADIANS after SQL.createToDecimal. isDb2 calls
        /// RADIANS directly.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createToRadians(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                // The inner node is 180.0 / pi and the outer node divides sqlExpr by it; the
                // nesting order fixes which value is numerator, e.g. 90 / (180 / 3.14159) =
                // 1.5708.
                result = genrap.odl_sql.sql.types.SqlExpr.mkBinaryExpr(sqlExpr, genrap.odl_sql.sql.types.SqlExpr.mkBinaryExpr(SqlProducerHelper.mkConstDecimal("180.0"), SqlProducerHelper.createConstPi(formatType), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide())), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide()));
            }
            else {
                if (formatType.isMssql()) {
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    result = SqlProducerHelper.mkFunc("RADIANS", sqlExpr);
                }
                else {
                    if (formatType.isDb2()) {
                        result = SqlProducerHelper.mkFunc("RADIANS", sqlExpr);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createToRadians());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Converts radians to degrees, e.g. pi gives 180. isOracle builds x / (pi / 180.0), which
        /// equals x * 180 / pi. isMssql calls DEGREES after SQL.createToDecimal. isDb2 calls
        /// DEGREES directly.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createToDegrees(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                // Here pi is the inner numerator and 180.0 the denominator, the mirror of
                // createToRadians, so 1.5708 / (3.14159 / 180) gives about 90.
                result = genrap.odl_sql.sql.types.SqlExpr.mkBinaryExpr(sqlExpr, genrap.odl_sql.sql.types.SqlExpr.mkBinaryExpr(SqlProducerHelper.createConstPi(formatType), SqlProducerHelper.mkConstDecimal("180.0"), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide())), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide()));
            }
            else {
                if (formatType.isMssql()) {
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    result = SqlProducerHelper.mkFunc("DEGREES", sqlExpr);
                }
                else {
                    if (formatType.isDb2()) {
                        result = SqlProducerHelper.mkFunc("DEGREES", sqlExpr);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createToDegrees());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the cotangent. isOracle computes it as COS(x) / SIN(x) through createCos and
        /// createSin, so sqlExpr appears twice in the tree and each copy passes through
        /// SQL.decimalCast inside those builders. At x = 0 the SIN divisor is 0 and the database's
        /// division-by-zero handling applies. isMssql calls COT after SQL.createToDecimal, and
        /// isDb2 calls COT directly.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createCot(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                // Cosine is the numerator and sine the denominator; for x = pi/4 both are about
                // 0.7071, giving 1.
                result = genrap.odl_sql.sql.types.SqlExpr.mkBinaryExpr(createCos(sqlExpr, formatType), createSin(sqlExpr, formatType), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createDivide()));
            }
            else {
                if (formatType.isMssql()) {
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    result = SqlProducerHelper.mkFunc("COT", sqlExpr);
                }
                else {
                    if (formatType.isDb2()) {
                        result = SqlProducerHelper.mkFunc("COT", sqlExpr);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createCot());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the tangent with TAN on all three SQL formats; unlike sine and cosine, the
        /// operand is passed without SQL.decimalCast.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createTan(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                result = SqlProducerHelper.mkFunc("TAN", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createTan());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the cosine with COS after SQL.decimalCast on the three SQL formats, e.g. 0 gives
        /// 1; createCot calls this for its numerator.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createCos(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("COS", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createCos());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the sine with SIN after SQL.decimalCast on the three SQL formats, e.g. 0 gives 0;
        /// createCot calls this for its denominator.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createSin(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("SIN", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createSin());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the sign with SIGN after SQL.decimalCast, so -5 gives -1, 0 gives 0 and 12.3
        /// gives 1.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createSign(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("SIGN", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createSign());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the square root with SQRT after SQL.decimalCast on the three SQL formats, e.g. 16
        /// gives 4.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createSqrt(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("SQRT", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createSqrt());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the natural logarithm, e.g. 1 gives 0 and e gives 1. isOracle and isDb2 call LN.
        /// isMssql calls single-argument LOG, which is its natural logarithm, after
        /// SQL.createToDecimal.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createLn(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                result = SqlProducerHelper.mkFunc("LN", sqlExpr);
            }
            else {
                if (formatType.isMssql()) {
                    sqlExpr = SQL.createToDecimal(sqlExpr, formatType);
                    result = SqlProducerHelper.mkFunc("LOG", sqlExpr);
                }
                else {
                    if (formatType.isDb2()) {
                        result = SqlProducerHelper.mkFunc("LN", sqlExpr);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createLn());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the absolute value with ABS after SQL.decimalCast, so -4.5 gives 4.5 and 0 stays
        /// 0.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createAbs(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("ABS", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createAbs());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds e raised to the operand with EXP after SQL.decimalCast, e.g. 0 gives 1 and 1
        /// gives about 2.71828.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createExp(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                sqlExpr = SQL.decimalCast(sqlExpr, formatType);
                result = SqlProducerHelper.mkFunc("EXP", sqlExpr);
            }
            else {
                if (formatType.isOdbc()) {
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createExp());
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps only the time of day of the operand as a timestamp on a fixed base day. Each SQL
        /// branch turns the time into text and rebuilds a timestamp from it, so every result from
        /// this builder shares the same calendar date and only the time portion differs.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createExtractTime(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl.intf.types.datatypes.SqlDataType type, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            string timeFormat;
            string timestampFormat;
            genrap.odl_sql.sql.types.SqlConstant baseDate;
            genrap.odl_sql.sql.types.SqlExpr timeText;
            genrap.odl_sql.sql.types.SqlConstant db2BaseDate;
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                // For isOracle, the time text from TO_CHAR is appended to the literal base date
                // and parsed back with the timestamp format. This works only if timestampFormat
                // matches exactly the base date text followed by the time text that timeFormat
                // produces.
                timeFormat = SqlProducerHelper.getOracleTimeFormatElement();
                timestampFormat = SqlProducerHelper.getOracleTimestampFormatElement();
                baseDate = genrap.odl_sql.sql.types.SqlConstant.createStringValue("1900-01-01");
                result = SqlProducerHelper.mkFunc("TO_TIMESTAMP", SqlProducerHelper.mkFunc("CONCAT", genrap.odl_sql.sql.types.SqlExpr.createConstant(baseDate), SqlProducerHelper.mkFunc("TO_CHAR", sqlExpr, SqlProducerHelper.mkString(timeFormat))), SqlProducerHelper.mkString(timestampFormat));
            }
            else {
                if (formatType.isMssql()) {
                    // For isMssql the operand is first cast to datetime, then converted to varchar
                    // and back to datetime with the same style code. The round trip keeps only the
                    // fields that style's text carries.
                    sqlExpr = genrap.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "datetime");
                    result = genrap.odl_sql.sql.types.SqlExpr.mkConvert(genrap.odl_sql.sql.types.SqlExpr.mkConvert(sqlExpr, "varchar", "114"), "datetime", "114");
                }
                else {
                    if (formatType.isDb2()) {
                        // For isDb2, TIME(x) isolates the time, CHAR makes it text, and TIMESTAMP
                        // parses the base date string with that text appended.
                        timeText = SqlProducerHelper.mkFunc("CHAR", SqlProducerHelper.mkFunc("TIME", sqlExpr));
                        // The trailing hyphen in this literal separates the date from the appended
                        // time text in the string TIMESTAMP parses; without it the two would run
                        // together.
                        db2BaseDate = genrap.odl_sql.sql.types.SqlConstant.createStringValue("1900-01-01-");
                        result = SqlProducerHelper.mkFunc("TIMESTAMP", SqlProducerHelper.mkFunc("CONCAT", genrap.odl_sql.sql.types.SqlExpr.createConstant(db2BaseDate), timeText));
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createExtractTime());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps only the calendar date of the operand, returned as a timestamp at the start of
        /// that day. Each SQL branch turns the value into text that holds the date and parses it
        /// back.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createExtractDate(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl.intf.types.datatypes.SqlDataType type, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            string dateFormat;
            genrap.odl_sql.sql.types.SqlExpr dateText;
            genrap.odl_sql.sql.types.SqlConstant midnight;
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                dateFormat = SqlProducerHelper.getOracleDateFormatElement();
                // For isOracle the same date format is used for TO_CHAR and TO_TIMESTAMP, so the
                // parse reads exactly what the formatting wrote, and fields not in that format
                // come back at their zero values.
                result = SqlProducerHelper.mkFunc("TO_TIMESTAMP", SqlProducerHelper.mkFunc("TO_CHAR", sqlExpr, SqlProducerHelper.mkString(dateFormat)), SqlProducerHelper.mkString(dateFormat));
            }
            else {
                if (formatType.isMssql()) {
                    // For isMssql the operand is cast to datetime, then converted to varchar and
                    // back to datetime using one style code in both directions. The result holds
                    // only the fields that style's text form carries.
                    sqlExpr = genrap.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "datetime");
                    result = genrap.odl_sql.sql.types.SqlExpr.mkConvert(genrap.odl_sql.sql.types.SqlExpr.mkConvert(sqlExpr, "varchar", "102"), "datetime", "102");
                }
                else {
                    if (formatType.isDb2()) {
                        // For isDb2, DATE(x) drops the time, CHAR turns the date into text, and a
                        // constant midnight suffix is appended so that TIMESTAMP receives a full
                        // date-and-time string.
                        dateText = SqlProducerHelper.mkFunc("CHAR", SqlProducerHelper.mkFunc("DATE", sqlExpr));
                        // The leading space in this constant separates the date text from the time
                        // fields in the concatenated string.
                        midnight = genrap.odl_sql.sql.types.SqlConstant.createStringValue(" 00:00:00.0");
                        result = SqlProducerHelper.mkFunc("TIMESTAMP", SqlProducerHelper.mkFunc("CONCAT", dateText, genrap.odl_sql.sql.types.SqlExpr.createConstant(midnight)));
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createExtractDate());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Extracts one date or time field named by datePart. isOracle and isDb2 delegate to their
        /// SqlProducerHelper routines. isMssql emits DATEPART with the keyword returned by
        /// getMssqlKw. isOdbc first maps datePart through SQLConv.convert, because the client-side
        /// kind takes that converted value rather than the DatePart itself.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createDatePart(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl.intf.types.expr.DatePart datePart, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                result = SqlProducerHelper.oracleDatePart(sqlExpr, datePart);
            }
            else {
                if (formatType.isMssql()) {
                    // The keyword is the first DATEPART argument and the value the second,
                    // matching DATEPART(part, value).
                    result = SqlProducerHelper.mkFunc("DATEPART", SqlProducerHelper.getMssqlKw(datePart), sqlExpr);
                }
                else {
                    if (formatType.isDb2()) {
                        result = SqlProducerHelper.db2DatePart(sqlExpr, datePart);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createDatePart(SQLConv.convert(datePart)));
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rounds to a whole number and returns it as an integer type, e.g. 2.7 gives ROUND 3.0 and
        /// then 3, and -2.2 gives -2. isMssql and isDb2 cast the rounded value to bigint, isOracle
        /// casts it to int, and isOdbc defers to a client-side Round node.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createRound(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr oracleRounded;
            genrap.odl_sql.sql.types.SqlExpr rounded;
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isDb2()) {
                // ROUND with 0 as the second argument rounds to zero decimal places; the cast that
                // follows changes only the type, since the value already has no fraction.
                rounded = SqlProducerHelper.mkFunc("ROUND", sqlExpr, SqlProducerHelper.mkInt(0));
                result = genrap.odl_sql.sql.types.SqlExpr.mkCast(rounded, "bigint");
            }
            else {
                if (formatType.isOracle()) {
                    oracleRounded = SqlProducerHelper.mkFunc("ROUND", sqlExpr, SqlProducerHelper.mkInt(0));
                    result = genrap.odl_sql.sql.types.SqlExpr.mkCast(oracleRounded, "int");
                }
                else {
                    if (formatType.isOdbc()) {
                        result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createRound());
                    }
                    else {
                        throw ocean.common.Err.errM(formatType);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Converts a value to text, choosing by data type first and format second. Integer,
        /// decimal and string use TO_CHAR, a varchar cast, or RTRIM(CHAR(x)). Boolean always goes
        /// to SQL.mkCastBoolean whatever the format. Date and datetime use a formatted conversion.
        /// Any other type throws Err.errM(type). The SQL-format branches return at once; only the
        /// isOdbc branches assign result and fall through to the final return.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createToString(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl.intf.types.datatypes.SqlDataType type, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr result;
            if (type.isInteger() || type.isDecimal() || type.isString()) {
                if (formatType.isOracle()) {
                    return SqlProducerHelper.mkFunc("TO_CHAR", sqlExpr);
                }
                else {
                    if (formatType.isMssql()) {
                        return genrap.odl_sql.sql.types.SqlExpr.createCast(genrap.odl_sql.sql.types.CastExpr.create(sqlExpr, "varchar"));
                    }
                    else {
                        if (formatType.isDb2()) {
                            // For isDb2, RTRIM strips any trailing blanks from CHAR's result, so
                            // the returned text ends at its last non-blank character.
                            return SqlProducerHelper.mkFunc("RTRIM", SqlProducerHelper.mkFunc("CHAR", sqlExpr));
                        }
                        else {
                            if (formatType.isOdbc()) {
                                result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createToString());
                            }
                            else {
                                throw ocean.common.Err.errM(formatType);
                            }
                        }
                    }
                }
            }
            else {
                if (type.isBoolean()) {
                    // This call takes no format, so a boolean operand never reaches the per-format
                    // error below.
                    return SQL.mkCastBoolean(sqlExpr);
                }
                else {
                    if (type.isDatetime() || type.isDate()) {
                        if (formatType.isOracle()) {
                            // For isOracle, date and datetime values are formatted with a
                            // four-digit year, month and day, then a 24-hour time with three
                            // fractional-second digits.
                            return SqlProducerHelper.mkFunc("TO_CHAR", sqlExpr, SqlProducerHelper.mkString("YYYY-MM-DD HH24:MI:SS.FF3"));
                        }
                        else {
                            if (formatType.isMssql()) {
                                // For isMssql the value is converted to varchar with a fixed style
                                // code, so every date and datetime is rendered with that one
                                // style.
                                return genrap.odl_sql.sql.types.SqlExpr.createConvert(genrap.odl_sql.sql.types.ConvertExpr.create(sqlExpr, "varchar", "21"));
                            }
                            else {
                                if (formatType.isDb2()) {
                                    // For isDb2, CHAR is applied to the date or datetime without
                                    // RTRIM, unlike the numeric branch above.
                                    return SqlProducerHelper.mkFunc("CHAR", sqlExpr);
                                }
                                else {
                                    if (formatType.isOdbc()) {
                                        result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createToString());
                                    }
                                    else {
                                        throw ocean.common.Err.errM(formatType);
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Reached for any data type other than integer, decimal, string, boolean,
                        // datetime or date; the error is raised with the type, not the format.
                        throw ocean.common.Err.errM(type);
                    }
                }
            }
            // Only the two isOdbc paths reach this line; every other path has already returned or
            // thrown.
            return result;
        }
        
        /// <summary>
        /// Negates a value, e.g. 5 gives -5 and -5 gives 5. The three SQL formats get a unary
        /// negation node and isOdbc gets a client-side Neg node.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createNeg(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.ClientSideUnaryExprKind negKind;
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2()) {
                result = genrap.odl_sql.sql.types.SqlExpr.createUnaryExpr(genrap.odl_sql.sql.types.SqlUnaryOpExpr.create(sqlExpr, genrap.odl_sql.sql.types.SqlUnaryOp.createNegation()));
            }
            else {
                if (formatType.isOdbc()) {
                    negKind = genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createNeg();
                    result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, negKind);
                }
                else {
                    throw ocean.common.Err.errM(formatType);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds logical NOT. The operand is first turned into a predicate by SQL.mkPredicate,
        /// because negation is applied at the predicate level and then wrapped back into an
        /// expression. No format is taken, so the shape is the same for every format.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr createNot(genrap.odl_sql.sql.types.SqlExpr sqlExpr) {
            genrap.odl_sql.sql.types.Predicate predicate = SQL.mkPredicate(sqlExpr);
            return genrap.odl_sql.sql.types.SqlExpr.createPredicate(genrap.odl_sql.sql.types.Predicate.createNegation(predicate));
        }
        
        /// <summary>
        /// Builds string length, with care for empty strings and trailing spaces on two formats. It
        /// is public, unlike the other builders, and is reached from toSql as well. The isOracle
        /// branch returns at once; the others assign result.
        /// </summary>
        public static genrap.odl_sql.sql.types.SqlExpr mkStrLen(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.SqlFormatType formatType) {
            genrap.odl_sql.sql.types.SqlExpr length;
            genrap.odl_sql.sql.types.SqlExpr result;
            if (formatType.isOracle()) {
                // For isOracle an empty string is NULL, so LENGTH yields NULL and NVL turns it
                // into 0; e.g. '' gives 0 and 'abc' gives 3.
                return SqlProducerHelper.mkFunc("NVL", SqlProducerHelper.mkFunc("LENGTH", sqlExpr), SqlProducerHelper.mkInt(0));
            }
            else {
                if (formatType.isMssql()) {
                    // LEN on isMssql ignores trailing spaces, so a '*' is appended first and 1 is
                    // subtracted afterwards; e.g. 'ab ' becomes 'ab *', LEN gives 4, and 4 - 1 = 3
                    // counts the trailing space. An empty string becomes '*', giving 1 - 1 = 0.
                    sqlExpr = genrap.odl_sql.sql.types.SqlExpr.createBinaryExpr(genrap.odl_sql.sql.types.SqlBinaryOpExpr.create(sqlExpr, SqlProducerHelper.mkString("*"), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createAdd())));
                    length = SqlProducerHelper.mkFunc("LEN", sqlExpr);
                    result = genrap.odl_sql.sql.types.SqlExpr.createBinaryExpr(genrap.odl_sql.sql.types.SqlBinaryOpExpr.create(length, SqlProducerHelper.mkInt(1), genrap.odl_sql.sql.types.SqlBinaryOp.createArith(genrap.odl_sql.sql.types.SqlArithOp.createSubtract())));
                }
                else {
                    if (formatType.isDb2()) {
                        // For isDb2, LENGTH is applied to the operand as given, with no
                        // empty-string or trailing-space adjustment.
                        result = SqlProducerHelper.mkFunc("LENGTH", sqlExpr);
                    }
                    else {
                        if (formatType.isOdbc()) {
                            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind.createStrLen());
                        }
                        else {
                            throw ocean.common.Err.errM(formatType);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Wraps an operand and a ClientSideUnaryExprKind in a client-side unary value node, then
        /// in a ClientSideSqlExpr and finally in an SqlExpr, so the result can stand wherever other
        /// builders return an expression. Every isOdbc branch in this class goes through here, and
        /// it is public so other producers can build the same node shape.
        /// </summary>
        public static genrap.odl_sql.sql.types.SqlExpr mkClientSide(genrap.odl_sql.sql.types.SqlExpr sqlExpr, genrap.odl_sql.sql.types.ClientSideUnaryExprKind unaryKind) {
            return genrap.odl_sql.sql.types.SqlExpr.createClientSideSqlExpr(genrap.odl_sql.sql.types.ClientSideSqlExpr.createUnary(genrap.odl_sql.sql.types.ClientSideUnaryValueExpr.create(sqlExpr, unaryKind)));
        }
    }
}
