/*
 * Walks a report document and records a NamedExpr for each expression source it meets in one
 * ExprDict. Grids and charts register their base reference with the iteration of its query.
 * Identifier expressions register as unsupported, and document expressions are classified by
 * IdHelper.getVarRefOption. Every walk method returns its input unchanged, so only getResult
 * carries the collected entries.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.manip.impl.common.helpers;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.common.visitors {
    [JavaInterfaces("1;genrap/manip/impl/common/visitors/DataWalkerVisitor;")]
	public class ExpressionExtractorVisitor : DataWalkerVisitor {

		/// <summary>
		/// Starts as ExprDict.EMPTY and is replaced by the value that put returns at each step.
		/// </summary>
		private ExprDict exprs;

		public ExpressionExtractorVisitor() {
			this.exprs = ExprDict.EMPTY;
		}
		
		public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt) {
			return prompt;
		}
		
		public virtual RSGrid walkGrid(QueryEnv env, RSGrid grid) {
			// Records the grid under its base reference identifier, together with the query's
			// iteration, the current environment stack and a table origin.
			this.exprs = this.exprs.put(NamedExpr.create(grid.getBaseRef().getIdent(), NamedExprKind.createBaseRef(grid.getBaseRef().getQuery().getExpr().getIter()), env.getStack(), ExprOrigin.createTable()));
			return grid;
		}
		
		public virtual RSChart walkChart(QueryEnv env, RSChart chart) {
			this.exprs = this.exprs.put(NamedExpr.create(chart.getBaseRef().getIdent(), NamedExprKind.createBaseRef(chart.getBaseRef().getQuery().getExpr().getIter()), env.getStack(), ExprOrigin.createChart()));
			return chart;
		}
		
		public virtual IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr) {
			this.exprs = this.exprs.put(NamedExpr.create(id, NamedExprKind.createUnsupported(), env.getStack(), ExprOrigin.createOther()));
			return expr;
		}

		public virtual genrap.reportschema.document.Expr walkExpr(QueryEnv env, QueryEnv folioEnv, genrap.reportschema.document.Expr expr, ExprOrigin origin) {
			// Only global references keep their query as a variable reference kind; every other
			// branch registers an unsupported kind.
			VarRefOption varRefOption = IdHelper.getVarRefOption(expr);
			if (varRefOption.isGlobal()) {
				VarRef varRef = varRefOption.asGlobal();
				this.exprs = this.exprs.put(NamedExpr.create(varRef.getIdent(), NamedExprKind.createVarRef(varRef.getQuery()), env.getStack(), origin));
			}
			else if (varRefOption.isFolioNew()) {
				VarRef varRef2 = varRefOption.asFolioNew();
				// Uses the folio environment's stack rather than the current one.
				this.exprs = this.exprs.put(NamedExpr.create(varRef2.getIdent(), NamedExprKind.createUnsupported(), folioEnv.getStack(), origin));
			}
			else if (varRefOption.isWordy()) {
				VarRefWordyStruct varRefWordyStruct = varRefOption.asWordy();
				// The main id takes the given origin, while value, major and minor use an
				// inner-expression origin that names the main id, linking each of them to it.
				this.exprs = this.exprs.put(NamedExpr.create(varRefWordyStruct.getMainId(), NamedExprKind.createUnsupported(), env.getStack(), origin));
				VarRef value = varRefWordyStruct.getValue();
				this.exprs = this.exprs.put(NamedExpr.create(value.getIdent(), NamedExprKind.createUnsupported(), env.getStack(), ExprOrigin.createInnerExpr(varRefWordyStruct.getMainId())));
				VarRef major = varRefWordyStruct.getMajor();
				this.exprs = this.exprs.put(NamedExpr.create(major.getIdent(), NamedExprKind.createUnsupported(), env.getStack(), ExprOrigin.createInnerExpr(varRefWordyStruct.getMainId())));
				VarRef minor = varRefWordyStruct.getMinor();
				this.exprs = this.exprs.put(NamedExpr.create(minor.getIdent(), NamedExprKind.createUnsupported(), env.getStack(), ExprOrigin.createInnerExpr(varRefWordyStruct.getMainId())));
			}
			else {
				// Any option outside the known kinds raises an error.
				if (!varRefOption.isId()) {
					throw Err.errM(varRefOption);
				}
				this.exprs = this.exprs.put(NamedExpr.create(varRefOption.asId(), NamedExprKind.createUnsupported(), env.getStack(), origin));
			}
			return expr;
		}
		
		public virtual ExprDict getResult() {
			return this.exprs;
		}
	}
}
