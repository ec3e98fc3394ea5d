/*
 * Rewrites a planner expression tree so that operands that are compared or chosen between share
 * one SQL type. unify takes the expression's own type from ExprTypes and pushes it down through
 * tryUnify, which dispatches on the expression kind. Attributes and computed values succeed only
 * if their type already matches, while date and datetime constants are converted into each other.
 * Operator nodes either unify each operand on its own or, for comparisons, in-lists and if-else,
 * pick a common type across an operand range. A null result means unification failed, and the
 * caller keeps the original expression.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.types;
namespace genrap.odl_sql.engine.planner.common
{
	using System;


	using BinaryExprKind = genrap.odl.intf.types.expr.BinaryExprKind;
	using MultiExprKind = genrap.odl.intf.types.expr.MultiExprKind;
	using SqlDataType = genrap.odl.intf.types.datatypes.SqlDataType;
	using TypedSqlValue = genrap.odl.intf.types.datatypes.TypedSqlValue;
	using CExprOp = genrap.odl_sql.engine.planner.types.CExprOp;
	using Err = ocean.common.Err;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

	/// <summary>
	/// Unifikace typů ve výrazech
	/// </summary>
	public class CExprUnifier
	{
		/// <summary>
		/// Falls back to the unchanged expression when no type could be agreed, so callers always
		/// get a non-null tree.
		/// </summary>
		public static CExpr unify(CExpr expr)
		{
			SqlDataType type = ExprTypes.getType(expr);
			CExpr resExpr = tryUnify(expr, type);
			if (resExpr != null)
			{
				return resExpr;
			}
			else
			{
				return expr;
			}
		}

		/// <summary>
		/// Returns a rebuilt expression carrying the requested type, or null when some leaf cannot
		/// take it; entity equality, exists and count pass through untouched, and an unknown kind
		/// is raised.
		/// </summary>
		private static CExpr tryUnify(CExpr /*@NotNull*/ expr, SqlDataType type)
		{
			if (expr.isConst())
			{
				return tryUnify(expr.asConst(), type);
			}
			else if (expr.isSimple())
			{
				return tryUnify(expr.asSimple(), type);
			}
			else if (expr.isAttr())
			{
				return tryUnify(expr.asAttr(), type);
			}
			else if (expr.isEntityEq())
			{
				return expr;
			}
			else if (expr.isValEq())
			{
				return tryUnify(expr.asValEq(), type);
			}
			else if (expr.isValue())
			{
				return tryUnify(expr.asValue(), type);
			}
			else if (expr.isAggr())
			{
				return tryUnify(expr.asAggr(), type);
			}
			else if (expr.isSubquery())
			{
				return tryUnify(expr.asSubquery(), type);
			}
			else if (expr.isExists() || expr.isCount())
			{
				return expr;
			}
			else
			{
				throw Err.errM(expr);
			}
		}

		/// <summary>
		/// A subquery succeeds only if its inner expression takes the requested type.
		/// </summary>
		private static CExpr tryUnify(SubqueryCExpr expr, SqlDataType type)
		{
			CExpr subExpr = expr.getExpr();
			subExpr = tryUnify(subExpr, type);
			if (subExpr != null)
			{
				expr = expr.setExpr(subExpr);
				return CExpr.createSubquery(expr);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The aggregate's own type is recomputed from its operator and the unified inner
		/// expression rather than copied from the requested type.
		/// </summary>
		private static CExpr tryUnify(AggrCExpr expr, SqlDataType type)
		{
			CExpr subExpr = expr.getExpr();
			subExpr = tryUnify(subExpr, type);
			if (subExpr != null)
			{
				expr = expr.setExpr(subExpr);
				expr = expr.setType(ExprTypes.evalAggrType(expr.getOp(), subExpr));
				return CExpr.createAggr(expr);
			}
			else
			{
				return null;
			}
		}

		private static CExpr tryUnify(ValCExpr expr, SqlDataType type)
		{
			if (expr.getType().eq(type))
			{
				return CExpr.createValue(expr);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The requested type is not used here: left and right are unified with each other as the
		/// range 0..1.
		/// </summary>
		private static CExpr tryUnify(ValEqCExpr expr, SqlDataType type)
		{
			CExprs exprs0 = CExprs.EMPTY.add(expr.getLeft()).add(expr.getRight());
			CExprs exprs1 = tryUnify(exprs0, UnifiRange.create(0, 1));
			if (exprs1 != null)
			{
				expr = expr.setLeft(exprs1.get(0));
				expr = expr.setRight(exprs1.get(1));
				return CExpr.createValEq(expr);
			}
			else
			{
				return null;
			}
		}

		private static CExpr tryUnify(SimpleCExpr expr, SqlDataType type)
		{
			// Only comparisons, in-lists and if-else need a type shared across operands; other
			// operators unify each operand against its own type.
			if (needGlobalUnification(expr.getOp()))
			{
				CExprs exprs = tryUnify(expr.getExprs(), getRange(expr.getOp(), expr.getExprs()));
				if (exprs == null)
				{
					return null;
				}
				expr = expr.setExprs(exprs);
			}
			else
			{
				expr = expr.setExprs(unify(expr.getExprs(), expr.getOp(), type));
			}
			// The node takes the requested type even though its operands may keep their own.
			expr = expr.setType(type);
			return CExpr.createSimple(expr);
		}

		/// <summary>
		/// An empty operator keeps its operands as they are; a unary one keeps only the first
		/// operand, unified.
		/// </summary>
		private static CExprs unify(CExprs exprs, CExprOp op, SqlDataType type)
		{
			CExprs exprs1 = CExprs.EMPTY;
			int eSize = exprs.size();
			int i;
			if (op.isEmpty())
			{
				exprs1 = exprs;
			}
			else if (op.isUnary())
			{
				exprs1 = exprs1.add(unify(exprs.get(0)));
			}
			else if (op.isBinary() || op.isMulti() || op.isMultiAnd())
			{
				for (i = 0; i < eSize; i++)
				{
					exprs1 = exprs1.add(unify(exprs.get(i)));
				}
			}
			else
			{
				throw Err.errM(op);
			}
			return exprs1;
		}

		private static UnifiRange getRange(CExprOp op, CExprs exprs)
		{
			if (op.isEmpty() || op.isUnary() || op.isMultiAnd())
			{
				return UnifiRange.create(0, 0);
			}
			else if (op.isBinary())
			{
				return getRange(op.asBinary());
			}
			else if (op.isMulti())
			{
				return getRange(op.asMulti(), exprs);
			}
			else
			{
				throw Err.errM(op);
			}
		}

		/// <summary>
		/// If-else starts at operand 1, so operand 0 is copied unchanged, while in-list covers
		/// every operand. The (0, -1) kinds are exactly those that needGlobalUnification rejects,
		/// so the simple-expression path never hands that range to tryUnify.
		/// </summary>
		private static UnifiRange getRange(MultiExprKind kind, CExprs exprs)
		{
			if (kind.isSubstring() || kind.isUserFunc() || kind.isToday() || kind.isCreateDate() || kind.isCreateTime() || kind.isCreateTime() || kind.isStrCat() || kind.isInfixStrCat() || kind.isReplace() || kind.isLpad() || kind.isRpad())
			{
				return UnifiRange.create(0, -1);
			}
			else if (kind.isInList())
			{
				return UnifiRange.create(0, exprs.size() - 1);
			}
			else if (kind.isIfElse())
			{
				return UnifiRange.create(1, exprs.size() - 1);
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		private static UnifiRange getRange(BinaryExprKind kind)
		{
			return UnifiRange.create(0, 1);
		}

		/// <summary>
		/// Finds the lowest (upType) and highest (downType) operand types by ExprTypes.cmp within
		/// the range. It then tries to convert every operand to downType and, if any one fails,
		/// starts over with upType; operands before range.getFrom() are copied as is. If both
		/// passes fail, the result is null. For example, comparing an attribute with a constant of
		/// another type fails on the attribute in the pass whose target is the constant's type, so
		/// only the pass toward the attribute's type can succeed.
		/// </summary>
		private static CExprs tryUnify(CExprs exprs, UnifiRange range)
		{
			CExpr expr1 = exprs.get(range.getFrom());
			SqlDataType upType = ExprTypes.getType(expr1);
			SqlDataType downType = upType;
			CExprs allExprs = CExprs.EMPTY;
			for (int i = 0; i < range.getFrom(); i++)
			{
				allExprs = allExprs.add(exprs.get(i));
			}
			int rangeFrom = range.getFrom() + 1;
			for (; rangeFrom <= range.getTo(); rangeFrom++)
			{
				SqlDataType exprType = ExprTypes.getType(exprs.get(rangeFrom));
				int cmp = ExprTypes.cmp(exprType, upType);
				if (cmp < 0)
				{
					upType = exprType;
				}
				cmp = ExprTypes.cmp(exprType, downType);
				if (cmp > 0)
				{
					downType = exprType;
				}
			}
			rangeFrom = range.getFrom();
			for (; rangeFrom <= range.getTo(); rangeFrom++)
			{
				expr1 = tryUnify(exprs.get(rangeFrom), downType);
				if (expr1 != null)
				{
					allExprs = allExprs.add(expr1);
				}
				else
				{
					break;
				}
			}
			// rangeFrom passes getTo() only if the loop never broke, that is, every operand
			// converted.
			if (rangeFrom > range.getTo())
			{
				return allExprs;
			}
			allExprs = CExprs.EMPTY;
			for (int i = 0; i < range.getFrom(); i++)
			{
				allExprs = allExprs.add(exprs.get(i));
			}
			rangeFrom = range.getFrom();
			for (; rangeFrom <= range.getTo(); rangeFrom++)
			{
				expr1 = tryUnify(exprs.get(rangeFrom), upType);
				if (expr1 != null)
				{
					allExprs = allExprs.add(expr1);
				}
				else
				{
					break;
				}
			}
			if (rangeFrom > range.getTo())
			{
				return allExprs;
			}
			else
			{
				return null;
			}
		}

		private static bool needGlobalUnification(CExprOp /*@NotNull*/ exprOp)
		{
			if (exprOp.isEmpty() || exprOp.isUnary() || exprOp.isMultiAnd())
			{
				return false;
			}
			else if (exprOp.isBinary())
			{
				return needGlobalInification(exprOp.asBinary());
			}
			else if (exprOp.isMulti())
			{
				return needGlobalUnification(exprOp.asMulti());
			}
			else
			{
				throw Err.errM(exprOp);
			}
		}

		private static bool needGlobalUnification(MultiExprKind kind)
		{
			if (kind.isSubstring() || kind.isUserFunc() || kind.isToday() || kind.isCreateDate() || kind.isCreateTime() || kind.isCreateTime() || kind.isStrCat() || kind.isInfixStrCat() || kind.isReplace() || kind.isLpad() || kind.isRpad())
			{
				return false;
			}
			else if (kind.isInList() || kind.isIfElse())
			{
				return true;
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		private static bool needGlobalInification(BinaryExprKind kind)
		{
			if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isAnd() || kind.isOr() || kind.isNvl() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd() || kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide() || kind.isMinimum() || kind.isMaximum() || kind.isExtract())
			{
				return false;
			}
			else if (kind.isCmp())
			{
				return true;
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		private static CExpr tryUnify(AttrCExpr expr, SqlDataType type)
		{
			if (expr.getType().eq(type))
			{
				return CExpr.createAttr(expr);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Constants convert only between date and datetime, through the ODLFactory text
		/// conversion. When the value is null or that conversion returns null, only the type label
		/// changes and the text stays. Any other mismatch of a known type gives null, and an
		/// unknown type is raised.
		/// </summary>
		private static CExpr tryUnify(TypedSqlValue value, SqlDataType type)
		{
			string val = value.tryGetValue();
			SqlDataType origType = value.getType();

			if (origType.eq(type))
			{
				return CExpr.createConst(value);
			}
			else if (origType.isDate() && type.isDatetime())
			{
				if (val != null)
				{
					System.String buf = genrap.odl.ODLFactory.create().tryUnifyDatetime(val);
					if (buf != null)
					{
						value = value.setValue(buf);
						value = value.setType(type);
						return CExpr.createConst(value);
					}
				}
				value = value.setType(type);
				return CExpr.createConst(value);
			}
			else if (origType.isDatetime() && type.isDate())
			{
				if (val != null)
				{
					System.String buf = genrap.odl.ODLFactory.create().tryUnifyDate(val);
					if (buf != null)
					{
						value = value.setValue(buf);
						value = value.setType(type);
						return CExpr.createConst(value);
					}
				}
				value = value.setType(type);
				return CExpr.createConst(value);
			}
			else if (origType.isDate() || origType.isDatetime() || origType.isString() || origType.isBoolean() || origType.isInteger() || origType.isDecimal())
			{
				return null;
			}
			else
			{
				throw Err.errM(origType);
			}
		}
		/// <summary>
		/// Runs ObjectImpl.clone on this instance before returning the runtime's shallow copy.
		/// </summary>
		virtual public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
