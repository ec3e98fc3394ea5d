/*
 * Turns already-parsed argument lists of two-argument or three-argument functions into binary
 * value expressions, or into error options when the argument count or shape is wrong. The public
 * createBinary checks for exactly two arguments and dispatches on the BinaryExprKind: some kinds
 * go to dedicated builders that fix the kind themselves, and others go to a generic builder that
 * keeps the caller's kind. Date difference and date addition have their own public entry points,
 * because they take three arguments and their first argument must be a constant naming a date
 * part. Errors are returned as ValueExprOption values, while unsupported kinds throw.
 */
namespace genrap.manip.impl.expr.parser
{
    public class BinaryFunctionParser
    {
        public static genrap.manip.impl.types.ValueExprOption createBinary(genrap.manip.impl.types.ValueExprsWithPos @params, string expr, genrap.odl.intf.types.expr.BinaryExprKind kind)
        {
            // Forwards with a null environment stack, so an argument-count error built by the
            // overload below carries no stack.
            return genrap.manip.impl.expr.parser.BinaryFunctionParser.createBinary(@params, expr, kind, ((genrap.odl.intf.types.query.EnvStack)(null)));
        }

        /// <summary>
        /// Checks the argument count before looking at the kind. A call with the wrong count
        /// therefore yields a PARSE_ERR_EXPECT_EXACT_2_PARS error option even for kinds that would
        /// otherwise throw. Only that error receives stackOrNull; the builders it dispatches to are
        /// not given it.
        /// </summary>
        public static genrap.manip.impl.types.ValueExprOption createBinary(genrap.manip.impl.types.ValueExprsWithPos @params, string expr, genrap.odl.intf.types.expr.BinaryExprKind kind, genrap.odl.intf.types.query.EnvStack stackOrNull)
        {
            genrap.manip.impl.types.ValueExprOption valExprOption;
            if (@params.getValExprs().size() != 2)
            {
                valExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS, stackOrNull);
            }
            else
            {
                // Both operands are read here, but only the generic branch uses left, right and
                // pos. The dedicated builders read the list again from @params.
                genrap.odl.intf.types.expr.ValueExpr left = @params.getValExprs().get(0);
                genrap.odl.intf.types.expr.ValueExpr right = @params.getValExprs().get(1);
                int pos = @params.getIx();
                // Arithmetic, logical, comparison, date-diff and date-add kinds are not built here
                // and raise wrongData instead. Date diff and date add are built by
                // createDateDiffFunc and createDateAddFunc, which take three arguments.
                if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isAnd() || kind.isOr() || kind.isCmp() || kind.isDateDiff() || kind.isDateAdd())
                {
                    throw genrap.manip.impl.err.ManipErrors.wrongData();
                }
                else if (kind.isNvl())
                {
                    valExprOption = genrap.manip.impl.expr.parser.BinaryFunctionParser.createNVLFunc(@params, expr);
                }
                else if (kind.isStrPrefix())
                {
                    valExprOption = genrap.manip.impl.expr.parser.BinaryFunctionParser.createStrPrefixFunc(@params, expr);
                }
                else if (kind.isStrSuffix())
                {
                    valExprOption = genrap.manip.impl.expr.parser.BinaryFunctionParser.createStrSuffixFunc(@params, expr);
                }
                else if (kind.isStrPos())
                {
                    valExprOption = genrap.manip.impl.expr.parser.BinaryFunctionParser.createStrPosFunc(@params, expr);
                }
                else if (kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide() || kind.isMinimum() || kind.isMaximum() || kind.isExtract())
                {
                    valExprOption = genrap.manip.impl.expr.parser.BinaryFunctionParser.createBinary(left, right, kind, pos);
                }
                else
                {
                    // Reached only for a kind matching none of the checks above; it is treated as
                    // a schema inconsistency rather than a parse error.
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return valExprOption;
        }

        /// <summary>
        /// Wraps the two operands in a BinaryValueExpr with the given kind and pairs the result
        /// with the source position. For example, operands a and b of a pow kind at index 12 give a
        /// binary pow(a, b) expression carrying position 12.
        /// </summary>
        private static genrap.manip.impl.types.ValueExprOption createBinary(genrap.odl.intf.types.expr.ValueExpr left, genrap.odl.intf.types.expr.ValueExpr right, genrap.odl.intf.types.expr.BinaryExprKind kind, int pos)
        {
            genrap.odl.intf.types.expr.BinaryValueExpr binaryVal = genrap.odl.intf.types.expr.BinaryValueExpr.create(left, right, kind);
            genrap.odl.intf.types.expr.ValueExpr binaryExpr = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(binaryVal);
            return genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(binaryExpr, pos));
        }

        /// <summary>
        /// Builds NVL from the first and second arguments in that order. The kind comes from
        /// BinaryExprKind.createNvl(), not from the dispatcher's kind object. Unlike the
        /// dispatcher's error, the count error here is created without an environment stack.
        /// </summary>
        private static genrap.manip.impl.types.ValueExprOption createNVLFunc(genrap.manip.impl.types.ValueExprsWithPos @params, string expr)
        {
            int pos = @params.getIx();
            genrap.manip.impl.types.ValueExprOption opt;
            if (@params.getValExprs().size() != 2)
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            else
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), genrap.odl.intf.types.expr.BinaryExprKind.createNvl())), @params.getIx());
            }
            return opt;
        }

        /// <summary>
        /// Same shape as the NVL builder, with argument 0 as the left operand, argument 1 as the
        /// right operand, and a string-prefix kind.
        /// </summary>
        private static genrap.manip.impl.types.ValueExprOption createStrPrefixFunc(genrap.manip.impl.types.ValueExprsWithPos @params, string expr)
        {
            int pos = @params.getIx();
            genrap.manip.impl.types.ValueExprOption opt;
            if (@params.getValExprs().size() != 2)
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            else
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), genrap.odl.intf.types.expr.BinaryExprKind.createStrPrefix())), @params.getIx());
            }
            return opt;
        }

        /// <summary>
        /// Same shape as the NVL builder, with argument 0 as the left operand, argument 1 as the
        /// right operand, and a string-suffix kind.
        /// </summary>
        private static genrap.manip.impl.types.ValueExprOption createStrSuffixFunc(genrap.manip.impl.types.ValueExprsWithPos @params, string expr)
        {
            int pos = @params.getIx();
            genrap.manip.impl.types.ValueExprOption opt;
            if (@params.getValExprs().size() != 2)
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            else
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), genrap.odl.intf.types.expr.BinaryExprKind.createStrSuffix())), @params.getIx());
            }
            return opt;
        }

        /// <summary>
        /// Expects three arguments: a constant date part, then the two operands. For example, with
        /// arguments [c, x, y] at index 5, c must be a constant whose string value createDatePart
        /// accepts. The result is a binary date-diff of x and y that carries the parsed date part.
        /// </summary>
        public static genrap.manip.impl.types.ValueExprOption createDateDiffFunc(genrap.manip.impl.types.ValueExprsWithPos @params, string expr)
        {
            int pos = @params.getIx();
            genrap.manip.impl.types.ValueExprOption opt;
            if (@params.getValExprs().size() != 3)
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            else
            {
                // tryGetConstVal yields null when the first argument is not a constant, which is
                // reported as PARSE_ERR_EXPECT_CONST_1_PAR instead of an exception.
                genrap.odl.intf.types.datatypes.TypedValue constVal = genrap.manip.impl.expr.parser.ParserHelper.tryGetConstVal(@params.getValExprs().get(0));
                if ((object)constVal == null)
                {
                    opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
                }
                else
                {
                    string stringVal = constVal.tryGetValue();
                    // The date-part text is validated with the expression text and position so
                    // that an error option can point at the call. An error from that step is
                    // passed through unchanged as this function's error.
                    genrap.manip.impl.types.DatePartOption datePartOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createDatePart(stringVal, expr, pos);
                    if (datePartOption.isError())
                    {
                        opt = genrap.manip.impl.types.ValueExprOption.createError(datePartOption.asError());
                    }
                    else if (datePartOption.isExpr())
                    {
                        // Only arguments 1 and 2 become operands; the constant is kept solely
                        // inside the kind. The position is taken from the date-part option, not
                        // from @params.
                        opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(@params.getValExprs().get(1), @params.getValExprs().get(2), genrap.odl.intf.types.expr.BinaryExprKind.createDateDiff(datePartOption.asExpr().getDatePart()))), datePartOption.asExpr().getIx());
                    }
                    else
                    {
                        // A DatePartOption that is neither an error nor an expression is treated
                        // as a schema inconsistency.
                        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return opt;
        }

        public static genrap.manip.impl.types.ValueExprOption createDateAddFunc(genrap.manip.impl.types.ValueExprsWithPos @params, string expr)
        {
            genrap.manip.impl.types.ValueExprOption opt;
            if (@params.getValExprs().size() != 3)
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
            }
            else
            {
                // A non-constant first argument yields PARSE_ERR_EXPECT_CONST_1_PAR, just as in
                // createDateDiffFunc.
                genrap.odl.intf.types.datatypes.TypedValue constVal = genrap.manip.impl.expr.parser.ParserHelper.tryGetConstVal(@params.getValExprs().get(0));
                if ((object)constVal == null)
                {
                    opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
                }
                else
                {
                    string stringVal = constVal.tryGetValue();
                    genrap.manip.impl.types.DatePartOption datePartOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createDatePart(stringVal, expr, @params.getIx());
                    if (datePartOption.isError())
                    {
                        opt = genrap.manip.impl.types.ValueExprOption.createError(datePartOption.asError());
                    }
                    else if (datePartOption.isExpr())
                    {
                        // Arguments 1 and 2 become the operands, and the position again comes from
                        // the date-part option.
                        opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(@params.getValExprs().get(1), @params.getValExprs().get(2), genrap.odl.intf.types.expr.BinaryExprKind.createDateAdd(datePartOption.asExpr().getDatePart()))), datePartOption.asExpr().getIx());
                    }
                    else
                    {
                        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return opt;
        }

        /// <summary>
        /// Same shape as the NVL builder, with argument 0 as the left operand, argument 1 as the
        /// right operand, and a string-position kind.
        /// </summary>
        private static genrap.manip.impl.types.ValueExprOption createStrPosFunc(genrap.manip.impl.types.ValueExprsWithPos @params, string expr)
        {
            int pos = @params.getIx();
            genrap.manip.impl.types.ValueExprOption opt;
            if (@params.getValExprs().size() != 2)
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
            }
            else
            {
                opt = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(@params.getValExprs().get(0), @params.getValExprs().get(1), genrap.odl.intf.types.expr.BinaryExprKind.createStrPos())), @params.getIx());
            }
            return opt;
        }

        /// <summary>
        /// All other members are static, so an instance holds no state.
        /// </summary>
        public BinaryFunctionParser()
        {
        }

        /// <summary>
        /// The attributes declare CloneNotSupportedException as thrown.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this object first and discards its result; the returned
            // copy comes from base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            // Delegates the string form to ObjectImpl.jloToString instead of the platform's
            // default ToString.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
