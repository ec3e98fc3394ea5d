/*
 * Gives every ExprWithId a usable identifier. An empty id is replaced by a generated "expr"-style
 * name, and an id that IdHelper deems illegal is replaced by a name derived from CORRECTED_ID.
 * Each new name is added to the working IdDict so that later generated names never collide with
 * it.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.mapper.helpers.types;
    using genrap.fileformat.types.document;
    using genrap.fileformat.types.query;
    using ocean.common;
    using System;

    public class IdentCorrectVisitor : DataWalkerVisitor {
        private const string CORRECTED_ID = "corrected_invalid_id";
        /// <summary>
        /// Starts as the set from earlier passes and grows with every generated id.
        /// </summary>
        private IdDict ids;

        public IdentCorrectVisitor(IdDict ids) {
            this.ids = ids;
        }

        public virtual IterRef walkIterRef(IterRef iterRef) {
            return iterRef;
        }

        public virtual Expr walkExpr(Expr expr) {
            ExprWithId exprWithId;
            string id;
            string correctId;
            if (expr.isExprWithId()) {
                exprWithId = expr.asExprWithId();
                // Example: with "expr" already present, an empty id becomes "expr1".
                if (exprWithId.getId().Equals("")) {
                    id = IdentGenerator.getIdent(this.ids);
                    expr = this.updateExpr(exprWithId, id);
                } else if (!IdHelper.isIdLegal(exprWithId.getId())) {
                    correctId = IdentGenerator.getIdent(CORRECTED_ID, this.ids);
                    expr = this.updateExpr(exprWithId, correctId);
                }
            } else if (expr.isLocal() || expr.isError() || expr.isGlobal()) {
                throw Err.err();
            } else if (!expr.isUnknownVariant()) {
                throw Err.errM(expr);
            }

            return expr;
        }

        private Expr updateExpr(ExprWithId exprWithId, string id) {
            exprWithId = exprWithId.setId(id);
            // The new id is registered before returning, so the next generated name skips it.
            this.ids = this.ids.put(IdEntry.create(id));
            return Expr.createExprWithId(exprWithId);
        }

        public virtual IdentExpr walkExpr(string id, IdentExpr expr) {
            return expr;
        }

        public virtual RSContentElem updateContentElem(RSContentElem elem) {
            return elem;
        }

        public virtual RSParElem updateParElem(RSParElem elem) {
            return elem;
        }
    }
}
