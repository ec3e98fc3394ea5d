/*
 * Parses function-call syntax from a shared token stream into value expressions or domain (for)
 * expressions. parseFuncCall reads the name token and peeks at the next token. A name with no
 * following "(" becomes a reference to a named expression. Simple functions have their arguments
 * parsed by parseFuncParams and are mapped by name in createFunctionExpr to unary, binary,
 * multi-argument or no-argument builders; aggregation and domain functions go through
 * parseSpecialFunc. Domain bodies after ":" are parsed by CommonParser.parseValueExpr in an
 * environment extended by DataEnvManip.push. Failures come back as option values carrying an
 * environment stack, while an option in none of its expected states throws inconsistentSchema.
 */
namespace genrap.manip.impl.expr.parser;
using System;
using ocean.common;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.err;
using genrap.manip.impl.expr.common;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.odl.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;

/// <summary>
/// Every member is static, and the only fields are two read-only shared values. Calls therefore
/// need no set-up order; each method only needs the stream to be positioned at the token it expects
/// first.
/// </summary>
public class FunctionParser
{
	/// <summary>
	/// Unnamed environment identifier. It is shared by the details iteration domain and by
	/// aggregation domains when they are pushed onto the environment without a name of their own.
	/// </summary>
	public static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();
	/// <summary>
	/// Boolean true used as a placeholder filter. It lets a domain be pushed as the environment
	/// before its own filter is parsed; the domain is then rebuilt with the real filter.
	/// </summary>
	private static readonly ValueExpr TRUE_EXPR = ValueExpr.createConstVal(ConstValExpr.createBoolVal(Bool.TRUE));

	// methods
	public static ValueExprOption parseFuncCall(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		// The caller must leave a function-name token next. Anything else is an internal error,
		// not a user-facing parse error.
		ExprTokenWithPos first = stream.next();
		if (!first.getToken().isFuncCall())
		{
			throw ManipErrors.internalError();
		}

		String func = first.getToken().asFuncCall();

		// This is a one-token lookahead: the token is pushed back so that the parameter and
		// special-function parsers read the "(" themselves.
		ExprTokenWithPos second = stream.next();
		stream.pushBack(second);

		// A name with no "(" after it is a reference to a named expression. For example, in "total
		// + 1" it yields an expression reference to "total", positioned at the index of the
		// following token.
		if (!isLPar(second.getToken()))
		{
			return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createExprRef(func), second.getIx()));
		}

		// ParserHelper.isSimpleFunc splits the names. Simple functions take a plain
		// comma-separated list of values; every other name is parsed by its own grammar in
		// parseSpecialFunc.
		if (ParserHelper.isSimpleFunc(func))
		{
			// simple
			ValueExprsOption paramsOrErr = parseFuncParams(schema, env, stream, ufn, exprs);

			ValueExprOption resultOrErr;
			// A parameter error is forwarded unchanged. An option that is neither an error nor a
			// list is treated as an inconsistent state and throws.
			if (paramsOrErr.isError())
			{
				resultOrErr = ValueExprOption.createError(paramsOrErr.asError());
			}
			else if (paramsOrErr.isExprs())
			{
				// The result is positioned at the function name's token, not at the argument list.
				resultOrErr = createFunctionExpr(schema, env, stream, ufn, exprs, func, paramsOrErr.asExprs(), first.getIx());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return resultOrErr;
		}
		else
		{
			// special
			return parseSpecialFunc(schema, env, func, first.getIx(), stream, ufn, exprs);
		}
	}

	/// <summary>
	/// Turns max(domain, value) into an aggregation value expression. The expression is positioned
	/// at the aggregated value's index, which parseAggregationParams stores. createMinFunc,
	/// createSumFunc and createAvgFunc follow the same shape and differ only in the AggrFunction
	/// passed.
	/// </summary>
	private static ValueExprOption createMaxFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		AggregationExprOption aggrOrErr = parseAggregationParams(schema, env, stream, AggrFunction.createMax(), ufn, exprs);

		ValueExprOption resultOrErr;
		if (aggrOrErr.isError())
		{
			resultOrErr = ValueExprOption.createError(aggrOrErr.asError());
		}
		else if (aggrOrErr.isExpr())
		{
			// The index comes from the aggregation option, which is the index of the aggregated
			// value expression.
			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(
							aggrOrErr.asExpr().getAggregExpr()), aggrOrErr.asExpr().getIx());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	private static ValueExprOption createMinFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		AggregationExprOption aggrOrErr = parseAggregationParams(schema, env, stream, AggrFunction.createMin(), ufn, exprs);

		ValueExprOption resultOrErr;
		if (aggrOrErr.isError())
		{
			resultOrErr = ValueExprOption.createError(aggrOrErr.asError());
		}
		else if (aggrOrErr.isExpr())
		{
			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(
							aggrOrErr.asExpr().getAggregExpr()), aggrOrErr.asExpr().getIx());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	/// <summary>
	/// Names are matched exactly and case-sensitively, with no camel-case aliases as in
	/// createFunctionExpr. On entry the stream is at the "(" that parseFuncCall pushed back. pos is
	/// used only for the unknown-function error.
	/// </summary>
	private static ValueExprOption parseSpecialFunc(ERSchema schema, QueryEnv env, String func, int pos, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		if ("min".Equals(func))
		{
			return createMinFunc(schema, env, stream, ufn, exprs);
		}
		else if ("max".Equals(func))
		{
			return createMaxFunc(schema, env, stream, ufn, exprs);
		}
		else if ("avg".Equals(func))
		{
			return createAvgFunc(schema, env, stream, ufn, exprs);
		}
		else if ("sum".Equals(func))
		{
			return createSumFunc(schema, env, stream, ufn, exprs);
		}
		else if ("exists".Equals(func))
		{
			// exists and count take exactly one domain wrapped in parentheses; parseForExprParam
			// reads it.
			return createExistsFunc(schema, env, stream, ufn, exprs);
		}
		else if ("count".Equals(func))
		{
			return createCountFunc(schema, env, stream, ufn, exprs);
		}
		else if ("groupby".Equals(func))
		{
			// groupby, details and where return a domain wrapped as a value option, not a plain
			// value.
			return createGroupByFunc(schema, env, stream, ufn, exprs);
		}
		else if ("details".Equals(func))
		{
			return createIterDetailsFunc(schema, env, stream, ufn, exprs);
		}
		else if ("where".Equals(func))
		{
			return createWhereFunc(schema, env, stream, ufn, exprs);
		}
		else
		{
			// The unknown-function error points at the function name and quotes the whole input
			// string.
			return ExprCreateHelper.createValueExprOptError(stream.getString(), pos, ErrorMessages.PARSE_ERR_UNKNOWN_FUNCTION);
		}
	}

	/// <summary>
	/// param takes exactly one argument, and that argument must be a constant; its text becomes a
	/// value-parameter expression. For example, two arguments give PARSE_ERR_EXPECT_EXACT_1_PAR,
	/// and one computed argument gives PARSE_ERR_EXPECT_CONST_1_PAR. All results, including errors,
	/// are positioned at the index of the argument list.
	/// </summary>
	private static ValueExprOption createParamFunc(ValueExprsWithPos @params, String expr)
	{
		ValueExprOption resultOrErr;
		if (@params.getValExprs().size() != 1)
		{
			resultOrErr = ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
		}
		else if (!@params.getValExprs().get(0).isConstVal())
		{
			resultOrErr = ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
		}
		else
		{
			ValueExpr paramNoExpr = @params.getValExprs().get(0);
			String value = paramNoExpr.asConstVal().tryGetValue();
			ManipErrors.errN(value);

			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createValueParam(value), @params.getIx());
		}
		return resultOrErr;
	}

	/// <summary>
	/// valueref takes one or two constant arguments, each turned into an int by parseInt. A single
	/// argument uses 0 as the second index. For example, valueref(3) yields mkValueRef(3, 0) and
	/// valueref(3, 2) yields mkValueRef(3, 2). Three arguments give
	/// PARSE_ERR_EXPECT_EXACT_1_OR_2_PAR.
	/// </summary>
	private static ValueExprOption createValueRefFunc(ValueExprsWithPos @params, String expr)
	{
		ValueExprs paramsNo = @params.getValExprs();
		ValueExprOption resultOrErr;
		if (paramsNo.size() != 1 && paramsNo.size() != 2)
		{
			resultOrErr = ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_OR_2_PAR);
		}
		else
		{
			ValueExpr first = paramsNo.get(0);
			if (!first.isConstVal())
			{
				resultOrErr = ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
			}
			else
			{
				String firstVal = first.asConstVal().tryGetValue();
				ManipErrors.errN(firstVal);
				// The first constant is converted before the argument count is examined. If
				// IntegerHelper.tryParse returns null for that text, the index becomes 0 rather
				// than an error.
				int firstP = parseInt(firstVal);
				if (paramsNo.size() == 2)
				{
					ValueExpr second = paramsNo.get(1);
					// The second argument gets its own error message, so the user can tell which
					// of the two arguments was not constant.
					if (!second.isConstVal())
					{
						resultOrErr = ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_2_PAR);
					}
					else
					{
						String secondVal = second.asConstVal().tryGetValue();
						ManipErrors.errN(secondVal);
						int secondP = parseInt(secondVal);
						resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.mkValueRef(firstP, secondP), @params.getIx());
					}
				}
				else
				{
					resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.mkValueRef(firstP, 0), @params.getIx());
				}
			}
		}
		return resultOrErr;
	}

	/// <summary>
	/// IntegerHelper.tryParse yields a boxed java.lang.Integer or null, and null is mapped to 0.
	/// For example, "12" gives 12, and any text for which tryParse returns null gives 0.
	/// </summary>
	private static int parseInt(String value)
	{
		java.lang.Integer one = IntegerHelper.tryParse(value);
		return one == null ? 0 : one.intValue();
	}

	/// <summary>
	/// sql takes exactly one constant argument, whose text becomes a special SQL expression. Both
	/// error cases report the argument list's index.
	/// </summary>
	private static ValueExprOption createSQLFunc(ValueExprsWithPos @params, String expr)
	{
		int pos = @params.getIx();
		ValueExprOption resultOrErr;
		if (@params.getValExprs().size() != 1)
		{
			resultOrErr = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
		}
		else
		{
			ValueExpr paramExpr = @params.getValExprs().get(0);
			if (!paramExpr.isConstVal())
			{
				resultOrErr = ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
			}
			else
			{
				String sql = paramExpr.asConstVal().tryGetValue();
				ManipErrors.errN(sql);
				resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createSpecialSql(sql), @params.getIx());
			}
		}
		return resultOrErr;
	}

	/// <summary>
	/// count(domain): parseForExprParam consumes "(", the domain and ")". The result is a count
	/// over that domain, positioned at the domain's index.
	/// </summary>
	private static ValueExprOption createCountFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ForExprOption forExprOrErr = parseForExprParam(schema, env, stream, ufn, exprs);

		ValueExprOption resultOrErr;
		if (forExprOrErr.isError())
		{
			resultOrErr = ValueExprOption.createError(forExprOrErr.asError());
		}
		else if (forExprOrErr.isExpr())
		{
			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createCountWithRef(forExprOrErr.asExpr().getForExpr()), forExprOrErr.asExpr().getIx());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	/// <summary>
	/// Parses an entity domain: a variable reference or domain-all token, optionally followed by
	/// ":" and a filter. For example, "x" alone yields createForExpr(x, TRUE_EXPR), and "x : a &gt;
	/// 1" yields createForExpr(x, a &gt; 1).
	/// </summary>
	private static ForExprOption parseForEntity(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos first = stream.next();
		ForExprOption resultOrErr;
		if (first.getToken().isError())
		{
			resultOrErr = createForExprError(first.getToken().asError(), env.getStack());
		}
		else if (!first.getToken().isVarref() && !first.getToken().isDomainAll())
		{
			resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_VAR_REF, env.getStack());
		}
		else
		{
			// This first build, with a true filter, checks the reference, and any error from it is
			// returned as is. It also supplies the domain that the filter's environment needs.
			ForExprOption tableOrErr = ParserHelper.createForExpr(schema, first.getToken(), TRUE_EXPR, first.getIx(), ufn, env);
			if (tableOrErr.isError())
			{
				resultOrErr = tableOrErr;
			}
			else
			{
				ExprTokenWithPos second = stream.next();
				if (second.getToken().isError())
				{
					resultOrErr = createForExprError(second.getToken().asError(), env.getStack());
				}
				else if (!second.getToken().isColon())
				{
					// Without a colon, the token (for example ")" or ",") belongs to the caller,
					// so it is returned to the stream.
					stream.pushBack(second);
					resultOrErr = tableOrErr;
				}
				else
				{
					// The filter is parsed in an environment extended with this entity, so names
					// inside the filter resolve against the entity's items.
					QueryEnv dataEnv = DataEnvManip.push(schema, env, tableOrErr.asExpr().getForExpr().asForExpr(), EnvIdent.createUnknown());
					ValueExprOption withrefOrErr = CommonParser.parseValueExpr(schema, dataEnv, stream, ufn, exprs);
					if (withrefOrErr.isError())
					{
						resultOrErr = ForExprOption.createError(withrefOrErr.asError());
					}
					else if (withrefOrErr.isExpr())
					{
						// The domain is rebuilt from the same first token and the outer
						// environment, this time with the parsed filter replacing the placeholder.
						resultOrErr = ParserHelper.createForExpr(schema, first.getToken(), withrefOrErr.asExpr().getValExpr(), first.getIx(), ufn, env);
					}
					else if (withrefOrErr.isForExpr())
					{
						// A filter must be a value; a domain found in its place is reported at the
						// entity token.
						resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(),
								ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack());
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
		}
		return resultOrErr;
	}

	/// <summary>
	/// Entry point for domain expressions; the first token chooses the branch. A variable reference
	/// or domain-all token goes to parseForEntity, after being pushed back so that parseForEntity
	/// reads it again. A function name without "(" is a named-expression reference. details,
	/// groupby and where have their own grammars, and any other name must be a user function that
	/// returns a domain. Any other token gives PARSE_ERR_EXPECT_FOR_EXPR.
	/// </summary>
	public static ForExprOption parseForExpr(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos first = stream.next();
		ForExprOption resultOrErr;

		if (first.getToken().isError())
		{
			resultOrErr = createForExprError(first.getToken().asError(), env.getStack());
		}
		else if (first.getToken().isVarref() || first.getToken().isDomainAll()) // to
																				// jest
																				// for
																				// entity
																				// (obiekt
																				// kolekcji)
		{
			stream.pushBack(first);
			resultOrErr = parseForEntity(schema, env, stream, ufn, exprs);
		}
		else if (first.getToken().isFuncCall())
		{
			String name = first.getToken().asFuncCall();
			ExprTokenWithPos next = stream.next();
			// The lookahead is pushed back, so the groupby, where and user-function parsers read
			// the "(" themselves.
			stream.pushBack(next);

			if (!isLPar(next.getToken()))
			{
				// to jest referencja do wyrazenia (inaczej calosc bylaby
				// bledna)
				resultOrErr = ForExprOption.mkExpr(ForExprVal.createRef(name), first.getIx());
			}
			else if ("details".Equals(name))
			{
				// to jest details parsowany w kontekscie for expr
				ExprTokenWithPos lPar = stream.next();
				if (!isLPar(lPar.getToken()))
				{
					resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(),
							ErrorMessages.PARSE_ERR_EXPECT_LPAR, env.getStack());
				}
				else
				{
					// Empty parentheses keep group 0. For example, details() gives group 0 and
					// details(2) gives group 2. The number text goes straight to parseInt, so text
					// that tryParse cannot read also ends up as 0.
					int group = 0;
					ExprTokenWithPos firstToken = stream.next();
					if (!isRPar(firstToken.getToken()))
					{
						if (!TokenHelper.isConstNumber(firstToken.getToken()))
						{
							resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), firstToken.getIx(),
									ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR, env.getStack());
							// Returning early leaves every token read so far consumed; the caller
							// receives only the error.
							return resultOrErr;
						}
						else
						{
							group = parseInt(TokenHelper.asConstNumber(firstToken.getToken()));
							ExprTokenWithPos rPar = stream.next();
							if (!isRPar(rPar.getToken()))
							{
								resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(),
										ErrorMessages.PARSE_ERR_EXPECT_RPAR, env.getStack());
								return resultOrErr;
							}
						}
					}

					// The token after ")" decides whether a filter follows. Without ":", it is
					// pushed back and the group domain keeps a true filter.
					ExprTokenWithPos colon = stream.next();
					if (colon.getToken().isError())
					{
						resultOrErr = createForExprError(colon.getToken().asError(), env.getStack());
					}
					else if (!colon.getToken().isColon())
					{
						stream.pushBack(colon);
						resultOrErr = ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(group, ParserHelper.TRUE_EXPR)), first.getIx());
					}
					else
					{
						// The iteration domain is pushed with a placeholder filter so the filter
						// can refer to its items. The domain is then rebuilt with the filter that
						// was parsed.
						ForExpr iterDetails = ForExpr.mkIterGroup(group, TRUE_EXPR);
						QueryEnv dataEnv = DataEnvManip.push(schema, env, iterDetails, UNKNOWN);
						ValueExprOption xOrErr = CommonParser.parseValueExpr(schema, dataEnv, stream, ufn, exprs);
						if (xOrErr.isError())
						{
							resultOrErr = ForExprOption.createError(xOrErr.asError());
						}
						else if (xOrErr.isExpr())
						{
							resultOrErr = ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(group, xOrErr.asExpr().getValExpr())), first.getIx());
						}
						else if (xOrErr.isForExpr())
						{
							resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(),
									ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack());
						}
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			else if ("groupby".Equals(name))
			{
				resultOrErr = parseGroupBy(schema, env, stream, ufn, exprs);
			}
			else if ("where".Equals(name))
			{
				resultOrErr = parseWhere(schema, env, stream, ufn, exprs);
			}
			else
			{
				// Any other name followed by "(" is parsed as a user function, and that function
				// must yield a domain.
				resultOrErr = parseUserFuncForExpr(name, first.getIx(), schema, env, stream, ufn, exprs);
			}
		}
		else
		{
			resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_FOR_EXPR, env.getStack());
		}
		return resultOrErr;
	}

	/// <summary>
	/// Attaches the current environment stack to an error that has none. It rebuilds the descriptor
	/// with the same expression, index and error type. An error that already carries a stack, for
	/// example one raised in a nested environment, keeps that stack.
	/// </summary>
	private static ForExprOption createForExprError(ExprErrorDescr error, EnvStack stack)
	{
		if (error.tryGetStackOrNull() == null)
		{
			error = ExprErrorDescr.create(error.getExpr(), error.getIx(), error.getErrType(), stack);
		}
		return ForExprOption.createError(error);
	}

	/// <summary>
	/// Parses the argument list, resolves the name through getFuncRef and lets
	/// ParserHelper.createUserFuncForExpr build the call. Because this context needs a domain, a
	/// plain value result becomes PARSE_ERR_EXPECT_DOMAIN_EXPR at the name's position.
	/// </summary>
	private static ForExprOption parseUserFuncForExpr(String func, int tokenIx, ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ValueExprsOption paramsOrErr = parseFuncParams(schema, env, stream, ufn, exprs);

		ForExprOption resultOrErr;
		if (paramsOrErr.isError())
		{
			resultOrErr = ForExprOption.createError(paramsOrErr.asError());
		}
		else if (paramsOrErr.isExprs())
		{
			FunctionRef functionName = getFuncRef(func, ufn);
			ValueExprOption resultOrErr2 = ParserHelper.createUserFuncForExpr(schema, env, stream, ufn, exprs, functionName, paramsOrErr.asExprs());
			if (resultOrErr2.isExpr())
			{
				resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), tokenIx, ErrorMessages.PARSE_ERR_EXPECT_DOMAIN_EXPR, env.getStack());
			}
			else if (resultOrErr2.isError())
			{
				resultOrErr = ForExprOption.createError(resultOrErr2.asError());
			}
			else if (resultOrErr2.isForExpr())
			{
				// A domain result is re-wrapped so that its position is the function name's token.
				resultOrErr = ForExprOption.mkExpr(ForExprVal.createForExpr(resultOrErr2.asForExpr().getForExpr()), tokenIx);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	/// <summary>
	/// Used when details(...) appears where a value is expected. Every non-error result is treated
	/// as a domain and wrapped as a value option with position 0.
	/// </summary>
	private static ValueExprOption createIterDetailsFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ForExprOption details = parseIterDetails(schema, env, stream, ufn, exprs);

		ValueExprOption resultOrErr;
		if (details.isError())
		{
			resultOrErr = ValueExprOption.createError(details.asError());
		}
		else
		{
			resultOrErr = ValueExprOption.createForExpr(SimpleForExprWithPos.create(ParserHelper.getForExpr(details.asExpr().getForExpr()), 0));
		}
		return resultOrErr;
	}

	/// <summary>
	/// Grammar: "(" [integer] ")" [":" filter], with the "(" read here. For example, details()
	/// gives group 0 with a true filter. details(1) : x &gt; 0 gives group 1 filtered by x &gt; 0.
	/// A number that ParserHelper.isInteger rejects gives PARSE_ERR_EXPECT_GROUP_ITEM.
	/// </summary>
	private static ForExprOption parseIterDetails(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos first = stream.next();

		ForExprOption resultOrErr;
		if (first.getToken().isError())
		{
			resultOrErr = createForExprError(first.getToken().asError(), env.getStack());
		}
		else if (!first.getToken().isLPar())
		{
			resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, env.getStack());
		}
		else
		{
			int group = 0;
			first = stream.next();
			if (first.getToken().isError())
			{
				resultOrErr = createForExprError(first.getToken().asError(), env.getStack());
				return resultOrErr;
			}

			if (TokenHelper.isConstNumber(first.getToken()))
			{
				String number = TokenHelper.asConstNumber(first.getToken());
				// The closing ")" is checked before the integer test, so an unclosed "details(1.5"
				// reports the missing ")" first.
				ExprTokenWithPos second = stream.next();
				if (!second.getToken().isRPar())
				{
					resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR, env.getStack());
					return resultOrErr;
				}
				if (!ParserHelper.isInteger(number))
				{
					resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM, env.getStack());
					return resultOrErr;
				}
				group = parseInt(number);
			}
			else if (!first.getToken().isRPar())
			{
				resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM, env.getStack());
				return resultOrErr;
			}

			// This token, read after the closing parenthesis, decides whether a filter follows; if
			// it is not ":", it is returned to the stream.
			ExprTokenWithPos invalidRightPar = stream.next();
			if (invalidRightPar.getToken().isError())
			{
				resultOrErr = createForExprError(invalidRightPar.getToken().asError(), env.getStack());
			}
			else if (!invalidRightPar.getToken().isColon())
			{
				stream.pushBack(invalidRightPar);
				// The position is that of the token just after "(", which is either the number or
				// ")".
				resultOrErr = ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(group, ParserHelper.TRUE_EXPR)), first.getIx());
			}
			else
			{
				// Same two-step build as in parseForExpr: push the group with a placeholder
				// filter, parse the filter in that environment, then rebuild the group with it.
				ForExpr iterDetails = ForExpr.mkIterGroup(group, TRUE_EXPR);
				QueryEnv dataEnv = DataEnvManip.push(schema, env, iterDetails, UNKNOWN);
				ValueExprOption tokenOrErr = CommonParser.parseValueExpr(schema, dataEnv, stream, ufn, exprs);

				if (tokenOrErr.isError())
				{
					resultOrErr = ForExprOption.createError(tokenOrErr.asError());
				}
				else if (tokenOrErr.isExpr())
				{
					resultOrErr = ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkIterGroup(group, tokenOrErr.asExpr().getValExpr())), first.getIx());
				}
				else if (tokenOrErr.isForExpr())
				{
					resultOrErr = ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		return resultOrErr;
	}

	/// <summary>
	/// Used when groupby(...) appears where a value is expected. The grouped domain is wrapped as a
	/// value option with position 0.
	/// </summary>
	private static ValueExprOption createGroupByFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ForExprOption groupBy = parseGroupBy(schema, env, stream, ufn, exprs);

		ValueExprOption resultOrErr;
		if (groupBy.isError())
		{
			resultOrErr = ValueExprOption.createError(groupBy.asError());
		}
		else
		{
			resultOrErr = ValueExprOption.createForExpr(SimpleForExprWithPos.create(ParserHelper.getForExpr(groupBy.asExpr().getForExpr()), 0));
		}
		return resultOrErr;
	}

	/// <summary>
	/// Used when where(...) appears where a value is expected. The resulting domain is wrapped with
	/// position 0.
	/// </summary>
	private static ValueExprOption createWhereFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ForExprOption dForExpr = parseWhere(schema, env, stream, ufn, exprs);

		ValueExprOption resultOrErr;
		if (dForExpr.isError())
		{
			resultOrErr = ValueExprOption.createError(dForExpr.asError());
		}
		else if (dForExpr.isExpr())
		{
			resultOrErr = ValueExprOption.createForExpr(SimpleForExprWithPos.create(ParserHelper.getForExpr(dForExpr.asExpr().getForExpr()), 0));
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	/// <summary>
	/// Grammar: "(" name "," condition ")". For example, where(Orders, total &gt; 10). The name
	/// must be a function-call token, which is how this parser sees a bare name.
	/// ParserGetter.getEntityRef resolves it to an entity. The condition is parsed in the outer
	/// environment; unlike the other domain parsers, no environment is pushed first.
	/// </summary>
	private static ForExprOption parseWhere(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos first = stream.next();
		if (first.getToken().isError())
		{
			return ForExprOption.createError(first.getToken().asError());
		}
		if (!first.getToken().isLPar())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, env.getStack());
		}
		first = stream.next();
		if (!first.getToken().isFuncCall())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_TABLE_NAME, env.getStack());
		}

		EntityRef entityRef = ParserGetter.getEntityRef(schema, first.getToken().asFuncCall(), ufn);
		first = stream.next();

		if (!first.getToken().isComma())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA, env.getStack());
		}
		ValueExprOption withrefOrErr = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
		ValueExpr szWithref;
		if (withrefOrErr.isExpr())
		{
			szWithref = withrefOrErr.asExpr().getValExpr();
		}
		else if (withrefOrErr.isError())
		{
			return ForExprOption.createError(withrefOrErr.asError());
		}
		else if (withrefOrErr.isForExpr())
		{
			// At this point first holds the comma, so a condition that turns out to be a domain is
			// reported at the comma.
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		DomainExpr domainExpr = DomainExpr.mkWhere(entityRef, szWithref);
		first = stream.next();
		if (!first.getToken().isRPar())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR, env.getStack());
		}
		// The where domain and the index of ")" are passed to ParserHelper.parseFilter, which
		// builds the returned option.
		return ParserHelper.parseFilter(schema, env, stream, ufn, exprs, domainExpr, first.getIx());
	}

	/// <summary>
	/// Grammar: "(" domain ("," item)+ ")" [":" filter]. An item is either link followed by a
	/// variable-reference token, or expr followed by a value. The source domain must be a concrete
	/// domain, not a reference, that ForExprHelpers.tryToGroupByForExpr can convert. Items are
	/// parsed in an environment extended with the source domain.
	/// </summary>
	private static ForExprOption parseGroupBy(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos first = stream.next();
		if (first.getToken().isError())
		{
			return createForExprError(first.getToken().asError(), env.getStack());
		}
		if (!first.getToken().isLPar())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, env.getStack());
		}
		// The source domain's first token is peeked so that errors about an unsuitable source
		// point at where it starts.
		first = peekToken(stream);

		ForExprOption forExprOrErr = parseForExpr(schema, env, stream, ufn, exprs);

		ForExpr forExpr;
		if (forExprOrErr.isError())
		{
			return forExprOrErr;
		}
		else if (forExprOrErr.isExpr())
		{
			ForExprWithPos forExprWithPos = forExprOrErr.asExpr();
			// A reference to a named expression yields null here and is rejected, because grouping
			// needs a concrete domain.
			forExpr = tryGetForExpr(forExprWithPos.getForExpr());
			if (forExpr == null)
			{
				return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR, env.getStack());
			}
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}

		GroupByForExpr dataExpr = ForExprHelpers.tryToGroupByForExpr(forExpr);
		if (dataExpr == null)
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR, env.getStack());
		}
		// Pushing the source domain lets item expressions and link paths resolve against its
		// items. For the same reason, errors raised inside the loop carry this extended stack.
		QueryEnv dataEnv = DataEnvManip.push(schema, env, forExpr, EnvIdent.createUnknown());
		GroupItems groupItems = GroupItems.EMPTY;
		ExprTokenWithPos invalidRightPar;
		// Each pass must see either ")", which ends the item list, or "," followed by an item. For
		// example, ", link y" adds an entity item and ", expr a" adds an expression item.
		while (true)
		{
			invalidRightPar = stream.next();
			if (invalidRightPar.getToken().isError())
			{
				return createForExprError(invalidRightPar.getToken().asError(), dataEnv.getStack());
			}
			if (invalidRightPar.getToken().isRPar())
			{
				break;
			}
			if (!invalidRightPar.getToken().isComma())
			{
				return ExprCreateHelper.createForExprOptError(stream.getString(), invalidRightPar.getIx(),
						ErrorMessages.PARSE_ERR_EXPECT_COMMA, dataEnv.getStack());
			}

			ExprTokenWithPos itemKind = stream.next();
			if (itemKind.getToken().isError())
			{
				return createForExprError(itemKind.getToken().asError(), dataEnv.getStack());
			}
			if (!itemKind.getToken().isFuncCall())
			{
				return ExprCreateHelper.createForExprOptError(stream.getString(), itemKind.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM, dataEnv.getStack());
			}
			String funcName = itemKind.getToken().asFuncCall();
			if ("link".Equals(funcName))
			{
				ExprTokenWithPos varRefT = stream.next();
				if (!varRefT.getToken().isVarref())
				{
					return ExprCreateHelper.createForExprOptError(stream.getString(), varRefT.getIx(), ErrorMessages.PARSE_ERR_EXPECT_VAR_REF, dataEnv.getStack());
				}

				// ParserGetter.removeEmptyRels is applied to the variable reference before the
				// link is parsed in the source environment. Only the link path is kept as the
				// group item.
				LinkExpr link = ParserGetter.parseLinkExpr(schema, ufn, ParserGetter.removeEmptyRels(varRefT.getToken().asVarref()), dataEnv);
				groupItems = groupItems.add(GroupItem.createEntity(link.getLinkPath()));
			}
			else if ("expr".Equals(funcName))
			{
				ValueExprOption withOrErr = CommonParser.parseValueExpr(schema, dataEnv, stream, ufn, exprs);
				if (withOrErr.isError())
				{
					ExprErrorDescr error = withOrErr.asError();
					// The error is rebuilt with the source environment's stack, replacing any
					// stack it already carried.
					return ForExprOption.createError(ExprErrorDescr.create(error.getExpr(), error.getIx(), error.getErrType(), dataEnv.getStack()));
				}

				ValueExprWithPos w;
				if (withOrErr.isExpr())
				{
					w = withOrErr.asExpr();
					groupItems = groupItems.add(GroupItem.createExpr(w.getValExpr()));
				}
				else if (withOrErr.isForExpr())
				{
					return ExprCreateHelper.createForExprOptError(stream.getString(), itemKind.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, dataEnv.getStack());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				return ExprCreateHelper.createForExprOptError(stream.getString(), itemKind.getIx(), ErrorMessages.PARSE_ERR_EXPECT_GROUP_ITEM, dataEnv.getStack());
			}
		}

		// groupby(d) with no items breaks out of the loop at once on ")", leaving zero items. That
		// case is reported as a missing comma at the ")" position.
		if (groupItems.size() == 0)
		{
			return ForExprOption.createError(ExprErrorDescr.create(stream.getString(), invalidRightPar.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA, env.getStack()));
		}

		ExprTokenWithPos colon = stream.next();
		if (colon.getToken().isError())
		{
			return createForExprError(colon.getToken().asError(), env.getStack());
		}
		if (!colon.getToken().isColon())
		{
			stream.pushBack(colon);
			return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkGroupBy(dataExpr, groupItems, ParserHelper.TRUE_EXPR)), invalidRightPar.getIx());
		}

		// The filter's environment is extended with the grouped domain, using a placeholder
		// filter, not with the source domain. The filter therefore sees the groups rather than the
		// source items.
		QueryEnv env1 = DataEnvManip.push(schema, env, ForExpr.mkGroupBy(dataExpr, groupItems, TRUE_EXPR), EnvIdent.createUnknown());
		ValueExprOption xOrErr = CommonParser.parseValueExpr(schema, env1, stream, ufn, exprs);
		if (xOrErr.isError())
		{
			return ForExprOption.createError(xOrErr.asError());
		}

		if (xOrErr.isExpr())
		{
			// The grouped domain is rebuilt with the parsed filter and positioned at the closing
			// ")".
			return ForExprOption.mkExpr(ForExprVal.createForExpr(ForExpr.mkGroupBy(dataExpr, groupItems, xOrErr.asExpr().getValExpr())), invalidRightPar.getIx());
		}

		if (xOrErr.isForExpr())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), invalidRightPar.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env1.getStack());
		}

		throw ManipErrors.inconsistentSchema();
	}

	/// <summary>
	/// One-token lookahead. It relies on pushBack making the same token the next one returned.
	/// </summary>
	private static ExprTokenWithPos peekToken(TokenStream stream)
	{
		ExprTokenWithPos withPos = stream.next();
		stream.pushBack(withPos);
		return withPos;
	}

	/// <summary>
	/// Returns a concrete domain, or null for a reference to a named expression. Any other form
	/// throws inconsistentSchema.
	/// </summary>
	private static ForExpr tryGetForExpr(ForExprVal forExpr)
	{
		if (forExpr.isForExpr())
		{
			return forExpr.asForExpr();
		}

		if (forExpr.isRef())
		{
			return null;
		}

		throw ManipErrors.inconsistentSchema();
	}

	/// <summary>
	/// Reads "(" domain ")" and returns the domain option unchanged; the parentheses are only
	/// checked. Used by count and exists.
	/// </summary>
	private static ForExprOption parseForExprParam(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos first = stream.next();
		if (first.getToken().isError())
		{
			return createForExprError(first.getToken().asError(), env.getStack());
		}

		if (!first.getToken().isLPar())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, env.getStack());
		}

		ForExprOption forExprOrErr = parseForExpr(schema, env, stream, ufn, exprs);

		if (forExprOrErr.isError())
		{
			// A domain error is returned before the ")" check, so tokens after the failing domain
			// stay unread.
			return forExprOrErr;
		}

		first = stream.next();
		if (first.getToken().isError())
		{
			return createForExprError(first.getToken().asError(), env.getStack());
		}

		if (!first.getToken().isRPar())
		{
			return ExprCreateHelper.createForExprOptError(stream.getString(), first.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR, env.getStack());
		}

		return forExprOrErr;
	}

	/// <summary>
	/// Maps simple function names to builders, grouped by how many arguments they take. Matching is
	/// case-sensitive, with camel-case aliases listed explicitly; for example, "strlen" and
	/// "strLen" both match but "STRLEN" does not. Any unmatched name becomes a user-function call
	/// resolved by getFuncRef, so an unknown name is not rejected here. expr is the whole input
	/// string, kept for error messages.
	/// </summary>
	private static ValueExprOption createFunctionExpr(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs, String func,
			ValueExprsWithPos @params, int pos)
	{
		String expr = stream.getString();
		if ("e".Equals(func))
		{
			return EmptyFunctionParser.createEmpty(@params, expr, EmptyValueExpr.createE());
		}
		else if ("pi".Equals(func))
		{
			return EmptyFunctionParser.createEmpty(@params, expr, EmptyValueExpr.createPi());
		}
		else if ("strlen".Equals(func) || "strLen".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createStrLen());
		}
		else if ("string".Equals(func) || "toString".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createToString());
		}
		else if ("decimal".Equals(func) || "toDecimal".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createToDecimal());
		}
		else if ("int".Equals(func) || "toInteger".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createToInteger());
		}
		else if ("datepart".Equals(func) || "datePart".Equals(func))
		{
			return UnaryFunctionParser.createDatePartFunc(@params, expr);
		}
		else if ("isnull".Equals(func) || "isNull".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createIsNull());
		}
		else if ("extractdate".Equals(func) || "extractDate".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createExtractDate());
		}
		else if ("extracttime".Equals(func) || "extractTime".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createExtractTime());
		}
		else if ("round".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createRound());
		}
		else if ("exp".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createExp());
		}
		else if ("abs".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createAbs());
		}
		else if ("ln".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createLn());
		}
		else if ("sqrt".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createSqrt());
		}
		else if ("sign".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createSign());
		}
		else if ("sin".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createSin());
		}
		else if ("cos".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createCos());
		}
		else if ("tan".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createTan());
		}
		else if ("cot".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createCot());
		}
		else if ("degrees".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createToDegrees());
		}
		else if ("radians".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createToRadians());
		}
		else if ("log2".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createLog2());
		}
		else if ("log10".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createLog10());
		}
		else if ("sqr".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createSqr());
		}
		else if ("cube".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createCube());
		}
		else if ("cbrt".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createCbrt());
		}
		else if ("trim".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createTrim());
		}
		else if ("lower".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createLower());
		}
		else if ("upper".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createUpper());
		}
		else if ("ceil".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createCeil());
		}
		else if ("floor".Equals(func))
		{
			return UnaryFunctionParser.createUnary(@params, expr, UnaryExprKind.createFloor());
		}
		else if ("nvl".Equals(func))
		{
			// Binary builders also receive the environment stack, for the errors they create.
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createNvl(), env.getStack());
		}
		else if ("strprefix".Equals(func) || "strPrefix".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createStrPrefix(), env.getStack());
		}
		else if ("strsuffix".Equals(func) || "strSuffix".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createStrSuffix(), env.getStack());
		}
		else if ("datediff".Equals(func) || "dateDiff".Equals(func))
		{
			return BinaryFunctionParser.createDateDiffFunc(@params, expr);
		}
		else if ("dateadd".Equals(func) || "dateAdd".Equals(func))
		{
			return BinaryFunctionParser.createDateAddFunc(@params, expr);
		}
		else if ("strpos".Equals(func) || "strPos".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createStrPos(), env.getStack());
		}
		else if ("power".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createPow(), env.getStack());
		}
		else if ("root".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createRoot(), env.getStack());
		}
		else if ("log".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createLog(), env.getStack());
		}
		else if ("mod".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createMod(), env.getStack());
		}
		else if ("div".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createDivide(), env.getStack());
		}
		else if ("maximum".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createMaximum(), env.getStack());
		}
		else if ("minimum".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createMinimum(), env.getStack());
		}
		else if ("extract".Equals(func))
		{
			return BinaryFunctionParser.createBinary(@params, expr, BinaryExprKind.createExtract(), env.getStack());
		}
		else if ("strcat".Equals(func) || "strCat".Equals(func))
		{
			// Multi-argument builders receive the full parsing context and the name's position.
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createStrCat(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("substr".Equals(func) || "subString".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createSubstring(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("in".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createInList(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("if".Equals(func) || "ifElse".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createIfElse(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("param".Equals(func))
		{
			return createParamFunc(@params, expr);
		}
		else if ("valueref".Equals(func))
		{
			return createValueRefFunc(@params, expr);
		}
		else if ("today".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createToday(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("createdate".Equals(func) || "createDate".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createCreateDate(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("createtime".Equals(func) || "createTime".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createCreateTime(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("replace".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createReplace(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("lpad".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createLpad(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("rpad".Equals(func))
		{
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createRpad(), schema, env, stream, ufn, exprs, pos);
		}
		else if ("sql".Equals(func))
		{
			return createSQLFunc(@params, expr);
		}
		else
		{
			// Every unmatched name ends up here as a user function, including misspellings of
			// built-in names.
			return MultiFunctionParser.createMulti(@params, expr, MultiExprKind.createUserFunc(getFuncRef(func, ufn)), schema, env, stream, ufn, exprs, pos);
		}
	}

	/// <summary>
	/// Uses the function reference from UFNParser.tryGetFunFromUFName when it returns one; when it
	/// returns null, the plain name reference is used.
	/// </summary>
	private static FunctionRef getFuncRef(String func, UFNames ufn)
	{
		FunctionRef functionName = FunctionRef.create(func);
		FunctionRef functionNameWithUfn = UFNParser.tryGetFunFromUFName(functionName, ufn);
		return functionNameWithUfn == null ? functionName : functionNameWithUfn;
	}

	/// <summary>
	/// Grammar: "(" domain "," value ")". The domain is pushed onto the environment before the
	/// value is parsed, so the value can refer to the domain's items. For example, sum(orders,
	/// amount) gives AggregationWithRefExpr(orders, amount, sum), positioned at amount.
	/// </summary>
	private static AggregationExprOption parseAggregationParams(ERSchema schema, QueryEnv env, TokenStream stream, AggrFunction function, UFNames ufn, ExprDict exprs)
	{
		ExprTokenWithPos lPar = stream.next();
		if (lPar.getToken().isError())
		{
			return AggregationExprOption.createError(lPar.getToken().asError());
		}
		if (!lPar.getToken().isLPar())
		{
			return ExprCreateHelper.createAggrExprOptError(stream.getString(), lPar.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, env.getStack());
		}

		ForExprOption forExprOrErr = parseForExpr(schema, env, stream, ufn, exprs);

		ForExprVal forExpr;
		if (forExprOrErr.isError())
		{
			return AggregationExprOption.createError(forExprOrErr.asError());
		}
		else if (forExprOrErr.isExpr())
		{
			forExpr = forExprOrErr.asExpr().getForExpr();
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}

		if (forExpr.isForExpr())
		{
			// The env parameter is reassigned, so the value parse and all later error stacks use
			// the extended environment.
			env = DataEnvManip.push(schema, env, forExpr.asForExpr(), UNKNOWN);
		}
		else if (forExpr.isRef())
		{
			// A reference that is not found in exprs leaves the environment unchanged; the value
			// is still parsed.
			NamedExpr namedExpr = exprs.tryGet(forExpr.asRef());
			if (namedExpr != null)
			{
				String name = namedExpr.getId();
				EnvIdent ident = EnvIdent.createIdent(name);

				NamedExprKind namedExprKind = namedExpr.getKind();
				if (namedExprKind.isBaseRef())
				{
					// A base reference is inlined with VarRefWalker and InlineExprRefVisitor. If
					// IdHelper.tryGetForExpr finds a domain in the result, that domain is pushed
					// under the named expression's id.
					ForExprVal forExprDef = new VarRefWalker(exprs, new InlineExprRefVisitor(), schema).walk(forExpr, env);
					ForExpr tableH1 = IdHelper.tryGetForExpr(forExprDef, exprs);
					if (tableH1 != null)
					{
						env = DataEnvManip.push(schema, env, tableH1, ident);
					}
				}
				else if (namedExprKind.isVarRef())
				{
					// Odwoluje sie do zmiennej, jest to dozwolone
				}
				else if (namedExprKind.isUnsupported())
				{
					// koniec
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		ExprTokenWithPos comma = stream.next();
		if (comma.getToken().isError())
		{
			return AggregationExprOption.createError(comma.getToken().asError());
		}
		if (!comma.getToken().isComma())
		{
			return ExprCreateHelper.createAggrExprOptError(stream.getString(), comma.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA, env.getStack());
		}

		ValueExprOption aggregationWith = parseFuncParam(schema, env, stream, ufn, exprs);

		if (aggregationWith.isExpr())
		{
			ValueExprWithPos w = aggregationWith.asExpr();

			ExprTokenWithPos rPar = stream.next();
			if (rPar.getToken().isError())
			{
				return AggregationExprOption.createError(rPar.getToken().asError());
			}
			if (!rPar.getToken().isRPar())
			{
				return ExprCreateHelper.createAggrExprOptError(stream.getString(), rPar.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR, env.getStack());
			}
			// The stored domain is forExpr exactly as parsed, which may still be a reference; it
			// is not the inlined definition.
			return AggregationExprOption.createExpr(AggregationExprWithPos.create(AggregationWithRefExpr.create(forExpr, w.getValExpr(), function), w.getIx()));

		}
		if (aggregationWith.isForExpr())
		{
			// When the value is a domain, one more token is read only so that its position can be
			// used in the error.
			ExprTokenWithPos rPar = stream.next();

			return ExprCreateHelper.createAggrExprOptError(stream.getString(), rPar.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack());
		}
		if (aggregationWith.isError())
		{
			return AggregationExprOption.createError(aggregationWith.asError());
		}
		throw ManipErrors.inconsistentSchema();
	}

	private static ValueExprOption createSumFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		AggregationExprOption aggrOrErr = parseAggregationParams(schema, env, stream, AggrFunction.createSum(), ufn, exprs);

		ValueExprOption resultOrErr;
		if (aggrOrErr.isError())
		{
			resultOrErr = ValueExprOption.createError(aggrOrErr.asError());
		}
		else if (aggrOrErr.isExpr())
		{
			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(
					aggrOrErr.asExpr().getAggregExpr()), aggrOrErr.asExpr().getIx());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	private static ValueExprOption createAvgFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		AggregationExprOption aggrOrErr = parseAggregationParams(schema, env, stream, AggrFunction.createAvg(), ufn, exprs);

		ValueExprOption resultOrErr;
		if (aggrOrErr.isError())
		{
			resultOrErr = ValueExprOption.createError(aggrOrErr.asError());
		}
		else if (aggrOrErr.isExpr())
		{
			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createAggregationWithRef(
					aggrOrErr.asExpr().getAggregExpr()), aggrOrErr.asExpr().getIx());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	/// <summary>
	/// Same as count, but errors go through createValueError, which attaches the current stack if
	/// the error has none.
	/// </summary>
	private static ValueExprOption createExistsFunc(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ForExprOption forExprOrErr = parseForExprParam(schema, env, stream, ufn, exprs);

		ValueExprOption resultOrErr;
		if (forExprOrErr.isError())
		{
			resultOrErr = createValueError(forExprOrErr.asError(), env.getStack());
		}
		else if (forExprOrErr.isExpr())
		{
			resultOrErr = ExprCreateHelper.createValueExprOpt(ValueExpr.createExistsWithRef(forExprOrErr.asExpr().getForExpr()), forExprOrErr.asExpr().getIx());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
		return resultOrErr;
	}

	/// <summary>
	/// Reads "(" arg ("," arg)* ")" into a value list. For example, "()" gives an empty list at the
	/// ")" index, and "(a, b)" gives [a, b] at the ")" index. If the first token is not "(", it
	/// stays consumed and an empty list is returned at its index.
	/// </summary>
	private static ValueExprsOption parseFuncParams(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		ValueExprs @params = ValueExprs.EMPTY;
		ExprTokenWithPos first = stream.next();
		if (first.getToken().isError())
		{
			return createValueErrors(first.getToken().asError(), env.getStack());
		}
		if (!first.getToken().isLPar())
		{
			return ExprCreateHelper.createValueExprsOpt(@params, first.getIx());
		}

		first = stream.next();
		if (first.getToken().isError())
		{
			return createValueErrors(first.getToken().asError(), env.getStack());
		}

		if (first.getToken().isRPar())
		{
			return ExprCreateHelper.createValueExprsOpt(@params, first.getIx());
		}
		// The first argument's token is returned to the stream so that parseFuncParam reads the
		// argument from its beginning.
		stream.pushBack(first);

		ValueExprOption xOrErr;
		while (true)
		{
			xOrErr = parseFuncParam(schema, env, stream, ufn, exprs);
			if (xOrErr.isError())
			{
				return ValueExprsOption.createError(xOrErr.asError());
			}

			ValueExprWithPos x;
			if (xOrErr.isExpr())
			{
				x = xOrErr.asExpr();
				@params = @params.add(x.getValExpr());
				first = stream.next();
				if (first.getToken().isError())
				{
					return createValueErrors(first.getToken().asError(), env.getStack());
				}
				if (first.getToken().isComma())
				{
					// After a comma the loop parses the next argument, so "(a,)" fails inside
					// parseFuncParam on the ")".
					continue;
				}
				if (first.getToken().isRPar())
				{
					return ExprCreateHelper.createValueExprsOpt(@params, first.getIx());
				}
				return ValueExprsOption.createError(ExprErrorDescr.create(stream.getString(), first.getIx(),
						ErrorMessages.PARSE_ERR_EXPECT_RPAR_OR_COMMA, env.getStack()));
			}

			if (xOrErr.isForExpr())
			{
				// The position held in first is that of the first argument's token on the first
				// pass, and of the preceding comma on later passes.
				return ValueExprsOption.createError(ExprErrorDescr.create(stream.getString(), first.getIx(),
						ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack()));
			}

			throw ManipErrors.inconsistentSchema();
		}
	}

	/// <summary>
	/// Attaches the stack only when the error has none, using setStackOrNull. createValueError does
	/// the same for single-value options.
	/// </summary>
	private static ValueExprsOption createValueErrors(ExprErrorDescr error, EnvStack stack)
	{
		if (error.tryGetStackOrNull() == null)
		{
			error = error.setStackOrNull(stack);
		}
		return ValueExprsOption.createError(error);
	}

	private static ValueExprOption createValueError(ExprErrorDescr error, EnvStack stack)
	{
		if (error.tryGetStackOrNull() == null)
		{
			error = error.setStackOrNull(stack);
		}
		return ValueExprOption.createError(error);
	}

	private static ValueExprOption parseFuncParam(ERSchema schema, QueryEnv env, TokenStream stream, UFNames ufn, ExprDict exprs)
	{
		return CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
	}

	/// <summary>
	/// Compares by token equality against a newly created "(" token. isRPar works the same way for
	/// ")".
	/// </summary>
	private static bool isLPar(ExprToken token)
	{
		return token.eq(ExprToken.createLPar());
	}

	private static bool isRPar(ExprToken token)
	{
		return token.eq(ExprToken.createRPar());
	}
}
