/*
 * Rewrites and inspects the identifiers and variable references inside report expressions. An
 * expression is global (one query variable reference), local (a built-in kind such as a folio sum,
 * a page or row number, or a wordy expression with three sub-references) or error. Each operation
 * dispatches on that kind and then on the local sub-kind, rebuilding only the affected part. Kinds
 * that carry no reference pass through unchanged. A kind the operation cannot apply to raises a
 * wrong-data error, and an unrecognised kind raises a schema-consistency error.
 */
using System;
using System.Text;

using ocean.common;

using genrap.reportschema.document;
using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.common.helpers
{
	public class IdHelper
	{
		/// <summary>
		/// Slot indices passed as ix choose which part of a wordy expression receives an id or
		/// query. FOLIO_EXPR_IX is the only index a folio sum accepts.
		/// </summary>
		public const int WORDY_VALUE_IX = 0;
		public const int WORDY_MAJOR_TEXT_IX = 1;
		public const int WORDY_MINOR_TEXT_IX = 2;
		public const int FOLIO_EXPR_IX = 0;
		/// <summary>
		/// Sets the ident on one slot of a local wordy expression and returns the updated Expr.
		/// Global and error expressions throw wrong data. Other local kinds come back unchanged, so
		/// ix has no effect on them.
		/// </summary>
		public static Expr setIdForLocal(Expr expr, String id, int ix)
		{
			Expr retVal = expr.setExpr(setIdForLocal(expr.getExpr(), id, ix));
			return (retVal);
		}
		private static ExprKind setIdForLocal(ExprKind expr, String id, int ix)
		{
			if (expr.isGlobal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else if (expr.isLocal())
			{
				return ExprKind.createLocal(setIdForLocal(expr.asLocal(), id, ix));
			}
			else
				throw ManipErrors.inconsistentSchema();
		}
		private static NewLocalExpr setIdForLocal(NewLocalExpr expr, String id, int ix)
		{
			NewLocalExpr result;
			if (expr.isFolioSum())
			{
				result = expr;
			}
			else if (expr.isPageNr())
			{
				result = expr;
			}
			else if (expr.isPagesCount())
			{
				result = expr;
			}
			else if (expr.isRowNr())
			{
				result = expr;
			}
			else if (expr.isRowsCount())
			{
				result = expr;
			}
			else
				if (expr.isWordy())
				{
					result = NewLocalExpr.createWordy(setIdForLocal(expr.asWordy(), id, ix));
				}
				else if (expr.isEvenRow())
				{
					result = expr;
				}
				else if (expr.isOddRow())
				{
					result = expr;
				}
				else
					throw Err.errM(expr);
			return (result);
		}
		/// <summary>
		/// Any ix other than the three wordy slot indices, for example 3, throws wrong data.
		/// </summary>
		private static Wordy setIdForLocal(Wordy expr, String id, int ix)
		{
			Wordy result;
			if (ix == WORDY_VALUE_IX)
			{
				result = expr.setValue(expr.getValue().setIdent(id));
			}
			else
				if (ix == WORDY_MAJOR_TEXT_IX)
				{
					result = expr.setMajorText(expr.getMajorText().setIdent(id));
				}
				else
					if (ix == WORDY_MINOR_TEXT_IX)
					{
						result = expr.setMinorText(expr.getMinorText().setIdent(id));
					}
					else
						throw ManipErrors.wrongData();
			return (result);
		}
		/// <summary>
		/// Returns the reference of a global expression and null for local and error expressions,
		/// so a null result means there is no global reference.
		/// </summary>
		public static RSQueryVarRef tryGetVarRef(Expr expr)
		{
			ExprKind kind = expr.getExpr();
			if (kind.isGlobal())
			{
				return kind.asGlobal();
			}
			else
				if (kind.isLocal() || kind.isError())
				{
					return null;
				}
				else
					throw Err.err();
		}
		/// <summary>
		/// Replaces the reference of a global expression and keeps its id. Local and error
		/// expressions throw wrong data.
		/// </summary>
		public static Expr setVarRefForGlobal(Expr expr, RSQueryVarRef @ref)
		{
			Expr result = Expr.create(expr.getId(), setVarRefForGlobal(expr.getExpr(), @ref));
			return (result);
		}
		private static ExprKind setVarRefForGlobal(ExprKind expr,
					RSQueryVarRef query)
		{
			ExprKind result;
			if (expr.isGlobal())
			{
				result = ExprKind.createGlobal(query);
			}
			else
				if (expr.isLocal() || expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				else
					throw ManipErrors.inconsistentSchema();
			return (result);
		}
		/// <summary>
		/// True only for a local folio sum. Global, error and every other local kind give false.
		/// </summary>
		public static bool isFolio(Expr exprWithId)
		{
			ExprKind expr = exprWithId.getExpr();
			if (expr.isGlobal())
			{
				return false;
			}
			else
				if (expr.isLocal())
				{
					NewLocalExpr local = expr.asLocal();
					if (local.isFolioSum())
					{
						return true;
					}
					else if (local.isPageNr() || local.isPagesCount() || local.isRowNr() || local.isRowsCount()
						|| local.isWordy() || local.isEvenRow() || local.isOddRow())
					{
						return false;
					}
					else
						throw ManipErrors.inconsistentSchema();
				}
				else
					if (expr.isError())
					{
						return false;
					}
					else
						throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// A ref-style value yields its referenced id. An inline for-expression has no id and
		/// yields null.
		/// </summary>
		public static String tryGetId(ForExprVal forExpr)
		{
			if (forExpr.isForExpr())
			{
				return null;
			}
			else
				if (forExpr.isRef())
				{
					return forExpr.asRef();
				}
				else
					throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// An inline for-expression is returned directly. A reference is looked up in exprs and
		/// yields the base-ref expression it names, or null when the name is missing or names an
		/// unsupported or var-ref expression.
		/// </summary>
		public static ForExpr tryGetForExpr(ForExprVal forExprVal,
					ExprDict exprs)
		{
			if (forExprVal.isForExpr())
			{
				return forExprVal.asForExpr();
			}
			else
				if (forExprVal.isRef())
				{
					NamedExpr expr = exprs.tryGet(forExprVal.asRef());
					if (expr == null)
					{
						return null;
					}
					NamedExprKind exprKind = expr.getKind();
					if (exprKind.isUnsupported() || exprKind.isVarRef())
					{
						return null;
					}
					else
						if (exprKind.isBaseRef())
						{
							return exprKind.asBaseRef();
						}
						else
							throw ManipErrors.inconsistentSchema();
				}
				else
					throw ManipErrors.inconsistentSchema();
		}
		/// <summary>
		/// A legal identifier is non-empty, starts with a letter (any letter Char.IsLetter accepts)
		/// and continues with letters, ASCII digits or underscores. For example, "total_2" passes,
		/// while "2total" and "a-b" fail.
		/// </summary>
		public static bool isIdLegal(String ident)
		{
			if (ident.Length == 0)
				return false;
			else if (!isLetter(ident[0]))
					return false;

			for (int i = 1, n = ident.Length; i < n; i++)
			{
				char c = ident[i];
				if (!isLetter(c) && !isDigit(c) && !isOtherAllowed(c))
				{
					return false;
				}
			}
			return true;
		}
		private static bool isOtherAllowed(char c)
		{
			return c == '_';
		}
		private static bool isLetter(char c)
		{
			return Char.IsLetter(c);
		}
		private static bool isDigit(char c)
		{
			return '0' <= c && c <= '9';
		}
		/// <summary>
		/// Only ref-style values can take an id, and the result is a new reference to it. Inline
		/// for-expressions throw wrong data.
		/// </summary>
		public static ForExprVal setId(ForExprVal forExpr, String id)
		{
			if (forExpr.isForExpr())
			{
				throw ManipErrors.wrongData();
			}
			else
				if (forExpr.isRef())
				{
					return ForExprVal.createRef(id);
				}
				else
					throw Err.errM(forExpr);
		}
		/// <summary>
		/// Drops every character that isIdLegal disallows, but returns "" for null, empty or
		/// non-letter-initial input. For example, "a b-c1" becomes "abc1" and "1abc" becomes "".
		/// </summary>
		public static String prepareLegalId(String ident)
		{
			StringBuilder sb = new StringBuilder();

			if (ident == null || ident.Equals(""))
				return "";
			if (!isLetter(ident[0]))
				return "";
			for (int i = 0; i < ident.Length; i++)
			{
				char c = ident[i];
				if (isLetter(c) || isDigit(c) || isOtherAllowed(c))
				{
					sb.Append(c);
				}
			}
			return sb.ToString();

		}
		/// <summary>
		/// Writes a query reference into a local expression and keeps its id. A folio sum takes it
		/// as its expression (ix must equal FOLIO_EXPR_IX), and a wordy expression puts it in the
		/// slot chosen by ix. Other local kinds are unchanged, and global or error expressions
		/// throw wrong data.
		/// </summary>
		public static Expr setVarRefForLocal(Expr expr, RSQueryVarRef @ref, int ix)
		{
			Expr result = Expr.create(expr.getId(), setVarRefForLocal(expr.getExpr(), @ref, ix));
			return (result);
		}
		private static ExprKind setVarRefForLocal(ExprKind expr, RSQueryVarRef query, int ix)
		{
			if (expr.isGlobal() || expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
				if (expr.isLocal())
				{
					return ExprKind.createLocal(setVarRefForLocal(expr.asLocal(), query, ix));
				}
				else
					throw ManipErrors.inconsistentSchema();
		}
		private static NewLocalExpr setVarRefForLocal(NewLocalExpr expr, RSQueryVarRef query, int ix)
		{
			NewLocalExpr result;
			if (expr.isFolioSum())
			{
				result = NewLocalExpr.createFolioSum(setVarRefForLocal(expr.asFolioSum(), query, ix));
			}
			else
				if (expr.isPageNr())
				{
					result = expr;
				}
				else
					if (expr.isPagesCount())
					{
						result = expr;
					}
					else
						if (expr.isRowNr())
						{
							result = expr;
						}
						else
							if (expr.isRowsCount())
							{
								result = expr;
							}
							else
								if (expr.isWordy())
								{
									result = NewLocalExpr.createWordy(setVarRefForLocal(expr.asWordy(), query, ix));
								}
								else
									if (expr.isEvenRow())
									{
										result = expr;
									}
									else
										if (expr.isOddRow())
										{
											result = expr;
										}
										else
											throw Err.errM(expr);
			return (result);

		}
		private static NewFolioSum setVarRefForLocal(NewFolioSum expr, RSQueryVarRef query, int ix)
		{
			Err.ensure(ix == FOLIO_EXPR_IX);
			NewFolioSum result = expr.setExpr(query);
			return (result);
		}
		private static Wordy setVarRefForLocal(Wordy expr, RSQueryVarRef query, int ix)
		{
			Wordy result;
			if (ix == WORDY_VALUE_IX)
			{
				result = expr.setValue(expr.getValue().setQuery(query));
			}
			else
				if (ix == WORDY_MAJOR_TEXT_IX)
				{
					result = expr.setMajorText(expr.getMajorText().setQuery(query));
				}
				else
					if (ix == WORDY_MINOR_TEXT_IX)
					{
						result = expr.setMinorText(expr.getMinorText().setQuery(query));
					}
					else
						throw ManipErrors.wrongData();
			return (result);
		}
		/// <summary>
		/// Describes what an expression refers to. A global expression becomes a global VarRef made
		/// from the id and its reference, and a folio sum becomes a folio VarRef over its
		/// expression. A wordy expression keeps the id plus its three sub-references, and every
		/// other kind collapses to the plain id.
		/// </summary>
		public static VarRefOption getVarRefOption(Expr expr)
		{
			VarRefOption result = getVarRefOption(expr.getExpr(), expr.getId());
			return (result);
		}
		private static VarRefOption getVarRefOption(ExprKind expr, String id)
		{
			if (expr.isGlobal())
			{
				return VarRefOption.createGlobal(VarRef.create(id, expr.asGlobal()));
			}
			else
				if (expr.isError())
				{
					return VarRefOption.createId(id);
				}
				else
					if (expr.isLocal())
					{
						return getVarRefOption(expr.asLocal(), id);
					}
					else
						throw Err.err();
		}
		private static VarRefOption getVarRefOption(NewLocalExpr expr, String id)
		{
			if (expr.isFolioSum())
			{
				return VarRefOption.createFolioNew(VarRef.create(id, expr.asFolioSum().getExpr()));
			}
			else
				if (expr.isPageNr())
				{
					return VarRefOption.createId(id);
				}
				else
					if (expr.isPagesCount())
					{
						return VarRefOption.createId(id);
					}
					else
						if (expr.isRowNr())
						{
							return VarRefOption.createId(id);
						}
						else
							if (expr.isRowsCount())
							{
								return VarRefOption.createId(id);
							}
							else
								if (expr.isWordy())
								{
									Wordy wordy = expr.asWordy();
									VarRef valueRef = wordy.getValue();
									VarRef majorTextRef = wordy.getMajorText();
									VarRef minorTextRef = wordy.getMinorText();
									return VarRefOption.createWordy(VarRefWordyStruct.create(id, valueRef, majorTextRef, minorTextRef));
								}
								else
									if (expr.isEvenRow())
									{
										return VarRefOption.createId(id);
									}
									else
										if (expr.isOddRow())
										{
											return VarRefOption.createId(id);
										}
										else
											throw ManipErrors.inconsistentSchema();
		}
	}
}
