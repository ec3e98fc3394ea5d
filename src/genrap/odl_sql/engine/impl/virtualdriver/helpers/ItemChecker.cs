/*
 * Decides whether a select-list item or a predicate can be handed to a driver, by recursively
 * walking the SQL node tree against a DriverCapabilities object. The two public entry points
 * dispatch on the node kind to private overloads, and each composite node is accepted only when
 * all of its children are accepted, stopping at the first rejection. Functions, casts, converts,
 * unary and binary operators and CASE forms all need advancedExpressionsSupport; scalar subqueries
 * and EXISTS need selectListWhereSubquerySupport and pass their query to
 * StmtChecker.checkQueryExpr. A node kind that matches no branch raises an error through Err.errM
 * instead of returning false.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
	using System;
	using genrap.odl_sql.sql.types;
	using genrap.odl_sql.sql.connection;
	using ocean.common;
	using ScalarSubqueryExpr = genrap.odl_sql.sql.types.ScalarQuery;
	using UnaryExpr = genrap.odl_sql.sql.types.SqlUnaryOpExpr;
	using ExistsPredicate = genrap.odl_sql.sql.types.RestrictedSelectStmt;

	public class ItemChecker
	{
		/// <summary>
		/// Entry point for one select-list item. A plain column item goes to the ColumnItem
		/// overload; an aliased item is judged only by its underlying expression, since the alias
		/// adds nothing to check. Any other item kind throws.
		/// </summary>
		public static bool isSupported(SelectItemBody item, DriverCapabilities capabilities)
		{
			bool result;
			if (item.isColumn())
			{
				result = ItemChecker.isSupported(item.asColumn(), capabilities);
			}
			else
			{
				if (item.isColAlias())
				{
					result = ItemChecker.isSupported(item.asColAlias().getExpr(), capabilities);
				}
				else
				{
					throw Err.errM(item);
				}
			}

			return result;
		}

		/// <summary>
		/// Row counting is accepted with no capability check. For an aggregate, only its argument
		/// expression is checked, so the aggregate itself is not gated by any flag here.
		/// </summary>
		private static bool isSupported(ColumnItem item, DriverCapabilities capabilities)
		{
			bool result;
			if (item.isExpr())
			{
				result = ItemChecker.isSupported(item.asExpr(), capabilities);
			}
			else
			{
				if (item.isCountRows())
				{
					result = true;
				}
				else
				{
					if (item.isAggrExpr())
					{
						result = ItemChecker.isSupported(item.asAggrExpr().getExpr(), capabilities);
					}
					else
					{
						throw Err.errM(item);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Leaf kinds (constants, columns, parameters, keywords) pass whatever the capabilities
		/// are. Compound kinds are gated first and only then recursed into. For example, with
		/// advanced expressions off, a+1 is rejected even though both operands are leaves.
		/// </summary>
		private static bool isSupported(SqlExpr expr, DriverCapabilities capabilities)
		{
			bool result;
			if (expr.isConstant() || expr.isColumn() || expr.isParam() || expr.isKeyword() || expr.isExprWithKeyword())
			{
				result = true;
			}
			else
			{
				if (expr.isScalarFunc())
				{
					if (capabilities.advancedExpressionsSupport())
					{
						result = ItemChecker.isSupported(expr.asScalarFunc(), capabilities);
					}
					else
					{
						result = false;
					}
				}
				else
				{
					if (expr.isCast())
					{
						if (capabilities.advancedExpressionsSupport())
						{
							result = ItemChecker.isSupported(expr.asCast().getExpr(), capabilities);
						}
						else
						{
							result = false;
						}
					}
					else
					{
						if (expr.isConvert())
						{
							if (capabilities.advancedExpressionsSupport())
							{
								result = ItemChecker.isSupported(expr.asConvert().getExpr(), capabilities);
							}
							else
							{
								result = false;
							}
						}
						else
						{
							if (expr.isScalarSubquery())
							{
								if (capabilities.selectListWhereSubquerySupport())
								{
									// The subquery is judged as a whole query by StmtChecker, so
									// it is accepted only if that check passes.
									ScalarSubqueryExpr subqueryExpr = expr.asScalarSubquery();
									QueryExpr queryExpr = subqueryExpr.getQueryExpr();
									result = StmtChecker.checkQueryExpr(queryExpr, capabilities);
								}
								else
								{
									result = false;
								}
							}
							else
							{
								if (expr.isUnaryExpr())
								{
									if (capabilities.advancedExpressionsSupport())
									{
										UnaryExpr unaryExpr = expr.asUnaryExpr();
										SqlExpr inner = unaryExpr.getExpr();
										result = ItemChecker.isSupported(inner, capabilities);
									}
									else
									{
										result = false;
									}
								}
								else
								{
									if (expr.isBinaryExpr())
									{
										if (capabilities.advancedExpressionsSupport())
										{
											SqlBinaryOpExpr binaryExpr = expr.asBinaryExpr();
											// Both operands must pass. Because of the
											// short-circuit, the second operand is not examined
											// once the first fails.
											result = ItemChecker.isSupported(binaryExpr.getExpr1(), capabilities) && ItemChecker.isSupported(binaryExpr.getExpr2(), capabilities);
										}
										else
										{
											result = false;
										}
									}
									else
									{
										if (expr.isPredicate())
										{
											// A predicate used as a value is not gated by
											// advancedExpressionsSupport. Only its parts are
											// checked, through the Predicate overload.
											result = ItemChecker.isSupported(expr.asPredicate(), capabilities);
										}
										else
										{
											if (expr.isCaseSimple())
											{
												if (capabilities.advancedExpressionsSupport())
												{
													result = ItemChecker.isSupported(expr.asCaseSimple(), capabilities);
												}
												else
												{
													result = false;
												}
											}
											else
											{
												if (expr.isCaseSearched())
												{
													if (capabilities.advancedExpressionsSupport())
													{
														result = ItemChecker.isSupported(expr.asCaseSearched(), capabilities);
													}
													else
													{
														result = false;
													}
												}
												else
												{
													// A client-side expression is reported as
													// unsupported rather than raising an error, so the
													// caller receives a plain false.
													if (expr.isClientSideSqlExpr())
													{
														result = false;
													}
													else
													{
														// Any kind not matched above throws. A new SqlExpr
														// kind therefore needs its own branch here, or
														// checking it will fail loudly.
														throw Err.errM(expr);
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

			return result;
		}

		/// <summary>
		/// Checks all WHEN/THEN rules, then the optional ELSE. A missing ELSE counts as supported,
		/// so CASE WHEN x &gt; 1 THEN y END passes whenever x, 1 and y pass.
		/// </summary>
		private static bool isSupported(CaseSearchedExpr expr, DriverCapabilities capabilities)
		{
			bool result;
			if (ItemChecker.isSupported(expr.getRules(), capabilities))
			{
				SqlExpr elseResult = expr.tryGetElseResult();
				if ((object)elseResult != null)
				{
					result = ItemChecker.isSupported(elseResult, capabilities);
				}
				else
				{
					result = true;
				}
			}
			else
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// For each rule, the result is checked before the WHEN condition, and the loop returns on
		/// the first failure. An empty rule list yields true.
		/// </summary>
		private static bool isSupported(CaseSearchedRules rules, DriverCapabilities capabilities)
		{
			int size = rules.size();
			for (int idx = 0; idx < size; idx++)
			{
				CaseSearchedRule rule = rules.@get(idx);
				if (!ItemChecker.isSupported(rule.getResult(), capabilities) || !ItemChecker.isSupported(rule.getWhen(), capabilities))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A simple CASE also needs its input expression to pass, and that is checked before the
		/// rules.
		/// </summary>
		private static bool isSupported(CaseSimpleExpr expr, DriverCapabilities capabilities)
		{
			bool result;
			if (ItemChecker.isSupported(expr.getInput(), capabilities) && ItemChecker.isSupported(expr.getRules(), capabilities))
			{
				SqlExpr elseResult = expr.tryGetElseResult();
				if ((object)elseResult != null)
				{
					result = ItemChecker.isSupported(elseResult, capabilities);
				}
				else
				{
					result = true;
				}
			}
			else
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Same rule-by-rule loop as for searched CASE. An empty list yields true.
		/// </summary>
		private static bool isSupported(CaseSimpleRules rules, DriverCapabilities capabilities)
		{
			int size = rules.size();
			for (int idx = 0; idx < size; idx++)
			{
				CaseSimpleRule rule = rules.@get(idx);
				if (!ItemChecker.isSupported(rule.getResult(), capabilities) || !ItemChecker.isSupported(rule.getWhen(), capabilities))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Only the arguments are checked; the function name is never compared with the
		/// capabilities. A zero-argument function therefore passes.
		/// </summary>
		private static bool isSupported(ScalarFunction function, DriverCapabilities capabilities)
		{
			SqlExprs args = function.getArgs();
			int size = args.size();
			for (int i = 0; i < size; i++)
			{
				if (!ItemChecker.isSupported(args.@get(i), capabilities))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Public entry for filter predicates. A null predicate means there is no condition, and it
		/// is accepted.
		/// </summary>
		public static bool isSupportedPredicate(Predicate predicateOrNull, DriverCapabilities capabilities)
		{
			bool result;
			if ((object)predicateOrNull == null)
			{
				result = true;
			}
			else
			{
				result = ItemChecker.isSupported(predicateOrNull, capabilities);
			}

			return result;
		}

		/// <summary>
		/// Null is also accepted here, so a null reached through a nested lookup counts as
		/// supported rather than failing.
		/// </summary>
		private static bool isSupported(Predicate predicateOrNull, DriverCapabilities capabilities)
		{
			bool result;
			if ((object)predicateOrNull == null)
			{
				result = true;
			}
			else
			{
				if (predicateOrNull.isExpr())
				{
					result = ItemChecker.isSupported(predicateOrNull.asExpr(), capabilities);
				}
				else
				{
					if (predicateOrNull.isNegation())
					{
						// Negation, conjunction and alternative are dispatched to the overload
						// that matches the static type their accessor returns.
						result = ItemChecker.isSupported(predicateOrNull.asNegation(), capabilities);
					}
					else
					{
						if (predicateOrNull.isConjunction())
						{
							result = ItemChecker.isSupported(predicateOrNull.asConjunction(), capabilities);
						}
						else
						{
							if (predicateOrNull.isAlternative())
							{
								result = ItemChecker.isSupported(predicateOrNull.asAlternative(), capabilities);
							}
							else
							{
								if (predicateOrNull.isComparision())
								{
									CmpPredicate comparePredicate = predicateOrNull.asComparision();
									// A comparison passes only if both sides pass. The comparison
									// operator itself is not capability-gated.
									result = ItemChecker.isSupported(comparePredicate.getExpr1(), capabilities) && ItemChecker.isSupported(comparePredicate.getExpr2(), capabilities);
								}
								else
								{
									if (predicateOrNull.isCheckNull())
									{
										result = ItemChecker.isSupported(predicateOrNull.asCheckNull().getExpr(), capabilities);
									}
									else
									{
										if (predicateOrNull.isBelongsTo())
										{
											InPredicate inPredicate = predicateOrNull.asBelongsTo();
											// Both the tested expression and the target set must
											// pass for IN to be supported.
											result = ItemChecker.isSupported(inPredicate.getExpr(), capabilities) && ItemChecker.isSupported(inPredicate.getTargetSet(), capabilities);
										}
										else
										{
											if (predicateOrNull.isExists())
											{
												// EXISTS is gated by the same flag as scalar
												// subqueries in the select list, and its query is
												// delegated to StmtChecker.
												if (capabilities.selectListWhereSubquerySupport())
												{
													ExistsPredicate existsPredicate = predicateOrNull.asExists();
													QueryExpr queryExpr = existsPredicate.getQueryExpr();
													result = StmtChecker.checkQueryExpr(queryExpr, capabilities);
												}
												else
												{
													result = false;
												}
											}
											else
											{
												// A predicate kind not handled above throws,
												// mirroring the expression overload.
												throw Err.errM(predicateOrNull);
											}
										}
									}
								}
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Loops over the expressions and stops at the first unsupported one. An empty list yields
		/// true.
		/// </summary>
		private static bool isSupported(SqlExprs exprs, DriverCapabilities capabilities)
		{
			int size = exprs.size();
			for (int i = 0; i < size; i++)
			{
				if (!ItemChecker.isSupported(exprs.@get(i), capabilities))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Each listed predicate must pass. An empty list yields true.
		/// </summary>
		private static bool isSupported(PredicateList list, DriverCapabilities capabilities)
		{
			int size = list.size();
			for (int i = 0; i < size; i++)
			{
				if (!ItemChecker.isSupported(list.@get(i), capabilities))
				{
					return false;
				}
			}

			return true;
		}
	}
}
