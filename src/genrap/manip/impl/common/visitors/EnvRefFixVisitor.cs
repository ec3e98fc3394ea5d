/*
 * Shifts local environment references that point into the topmost agrEnvSize stack entries by
 * depthChange, and leaves parameter references unchanged. Variable and for-expression references
 * are rebuilt from their identifiers alone. A negative depthChange is not applied: matching
 * references stay as they are, and getResult reports the failure instead of an exception being
 * thrown.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.manip.impl.common.helpers;

namespace genrap.manip.impl.common.visitors {
    [JavaInterfaces("1;genrap/manip/impl/common/visitors/ExprRefVisitor;")]
	public class EnvRefFixVisitor : ExprRefVisitor {

		private readonly int depthChange;

		private readonly int agrEnvSize;

		private bool ok;

		public EnvRefFixVisitor(int depthChange, int agrEnvSize) {
			this.depthChange = depthChange;
			this.agrEnvSize = agrEnvSize;
			this.ok = true;
			// Rejected here so that the range test in visit(EnvRef) never works with a negative
			// width.
			if (agrEnvSize < 0) {
				throw ManipErrors.wrongData();
			}
		}
		
		public virtual ValueExpr visit(VarRef _ref, QueryEnv env, EnvStack stack) {
			return ValueExpr.createExprRef(_ref.getIdent());
		}

		public virtual ValueExpr visit(AttrValueExpr expr, QueryEnv env) {
			expr = expr.setEnvRef(this.visit(expr.getEnvRef(), env));
			return ValueExpr.createAttribute(expr);
		}
		
		public virtual EnvRef visit(EnvRef _ref, QueryEnv env) {
			if (_ref.isParam()) {
				;
			}
			else if (_ref.isLocal()) {
				int stack = _ref.asLocal().getStackIx();
				// Only the top agrEnvSize entries move. With a stack of 5 and agrEnvSize 2,
				// indices 3 and 4 qualify, and depthChange 1 turns index 3 into 4 while keeping
				// the item index.
				if (stack >= DataEnvHelpers.getStackSize(env) - this.agrEnvSize) {
					if (this.depthChange < 0) {
						this.ok = false;
					}
					else {
						stack += this.depthChange;
						_ref = EnvRef.mkLocal(stack, _ref.asLocal().getItemIx());
					}
				}
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
			return _ref;
		}
		
		public virtual ForExprVal visit(string id, ForExpr expr, QueryEnv env, EnvStack stack) {
			return ForExprVal.createRef(id);
		}
		
		public virtual string visitSimpleExprRef(string id) {
			return id;
		}
		
		public virtual string visitSimpleBaseRef(string id) {
			return id;
		}
		
		public virtual bool getResult() {
			return this.ok;
		}
	}
}
