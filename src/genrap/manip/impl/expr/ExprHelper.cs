/*
 * Helpers for report-document expressions: detecting which expressions refer to a global variable,
 * and giving an expression, plus any sub-references it holds, fresh identifiers. New identifiers
 * are taken from IdentGenerator against a dictionary of named expressions. Each new name is
 * inserted as a placeholder entry before the next one is generated, so names produced in the same
 * call differ.
 */
using System;

namespace genrap.manip.impl.expr
{
	public class ExprHelper
	{
		public ExprHelper()
		{
		}
		
		/// <summary>
		/// Returns a reference built from the expression's id and its global kind, or null for
		/// local and error expressions; any other kind means the schema is inconsistent and throws.
		/// </summary>
		public static genrap.reportschema.document.VarRef tryGetVarRef(genrap.reportschema.document.Expr expr)
		{
			genrap.reportschema.document.ExprKind kind = expr.getExpr();
			if (kind.isGlobal())
			{
				return genrap.reportschema.document.VarRef.create(expr.getId(), kind.asGlobal());
			}
			else if (kind.isLocal() || kind.isError())
			{
				//this is a local/error <expr> so we are sure there is no  <globalref> to it
				return null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		public static genrap.reportschema.document.FormatExpr changeExprId(genrap.reportschema.document.FormatExpr fExpr, genrap.odl.intf.types.query.ExprDict exprs)
		{
			return changeExprId(fExpr, exprs, null);
		}
		
		/// <summary>
		/// Only the wrapped expression is re-identified; the surrounding format is kept and the
		/// expression is swapped back in through setExpr.
		/// </summary>
		public static genrap.reportschema.document.FormatExpr changeExprId(genrap.reportschema.document.FormatExpr fExpr, genrap.odl.intf.types.query.ExprDict exprs, System.String exprIdOrNull)
		{
			genrap.reportschema.document.Expr expr = fExpr.getExpr();
			expr = changeExprId(expr, exprs, exprIdOrNull);
			return fExpr.setExpr(expr);
		}
		
		public static genrap.reportschema.document.Expr changeExprId(genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprDict exprs)
		{
			return changeExprId(expr, exprs, null);
		}
		
		public static genrap.reportschema.document.Expr changeExprId(genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprDict exprs, System.String exprIdOrNull)
		{
			// An explicit id, when given, is the base for the new name; otherwise the base is
			// derived from the expression kind by ExprNameCreator.
			System.String exprNameBasedOnKind = exprIdOrNull == null?ExprNameCreator.print(expr.getExpr()):exprIdOrNull;	 
			System.String newKey = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(exprNameBasedOnKind, exprs);
			// The placeholder entry, with an unsupported kind, an empty environment and an "other"
			// origin, only marks newKey as taken, so the nested identifiers generated below cannot
			// reuse it.
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(newKey, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			genrap.reportschema.document.ExprKind kind = expr.getExpr();
			// Global and error kinds keep their content and only get the new id; a local kind may
			// hold references that also need fresh names.
			if (kind.isGlobal())
			{
			}
			else if (kind.isLocal())
			{
				genrap.reportschema.document.NewLocalExpr nExpr = kind.asLocal();
				nExpr = changeExprId(nExpr, exprs, newKey);
				expr = expr.setExpr(genrap.reportschema.document.ExprKind.createLocal(nExpr));
			}
			else if (kind.isError())
			{
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			// The new key becomes the expression's id whatever its kind.
			return expr.setId(newKey);
		}
		
		private static genrap.reportschema.document.NewLocalExpr changeExprId(genrap.reportschema.document.NewLocalExpr kind, genrap.odl.intf.types.query.ExprDict exprs, System.String mainId)
		{
			// Of the local kinds, only the wordy one holds references that need renaming; page,
			// row and folio counters are returned as they are.
			if (kind.isFolioSum())
			{
			}
			else if (kind.isPageNr())
			{
			}
			else if (kind.isPagesCount())
			{
			}
			else if (kind.isRowNr())
			{
			}
			else if (kind.isRowsCount())
			{
			}
			else if (kind.isWordy())
			{
				kind = genrap.reportschema.document.NewLocalExpr.createWordy(changeExprId(kind.asWordy(), exprs, mainId));
			}
			else if (kind.isEvenRow())
			{
			}
			else if (kind.isOddRow())
			{
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return kind;
		}
		
		private static genrap.reportschema.document.Wordy changeExprId(genrap.reportschema.document.Wordy expr, genrap.odl.intf.types.query.ExprDict exprs, System.String mainId)
		{
			genrap.reportschema.document.VarRef value = expr.getValue();
			// Each of the value, major-text and minor-text references gets its own identifier
			// based on the main id, and each one is registered before the next is generated, so
			// the three names are distinct from one another and from mainId's own entry.
			System.String newKey = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(mainId, exprs);
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(newKey, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			value = value.setIdent(newKey);
			genrap.reportschema.document.VarRef majorText = expr.getMajorText();
			newKey = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(mainId, exprs);
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(newKey, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			majorText = majorText.setIdent(newKey);
			genrap.reportschema.document.VarRef minorText = expr.getMinorText();
			newKey = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(mainId, exprs);
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(newKey, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			minorText = minorText.setIdent(newKey);
			return expr.setValue(value).setMajorText(majorText).setMinorText(minorText);
		}

		/// <summary>
		/// Only global expressions count as value expressions; local and error ones return false
		/// and any other kind throws.
		/// </summary>
		public static System.Boolean isValueExpr(genrap.reportschema.document.Expr expr)
		{
			genrap.reportschema.document.ExprKind kind = expr.getExpr();
			if (kind.isGlobal())
			{
				return true;
			}
			else if (kind.isLocal() || kind.isError())
			{
				return false;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
		}
	}
}
