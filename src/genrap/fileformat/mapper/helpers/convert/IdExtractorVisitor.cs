/*
 * Walks a report and accumulates every identifier it defines or references into an IdDict, which
 * getResult returns. Ids come from iterator refs, global expressions, folio-sum locals, ExprWithId
 * ids, and the value, major text and minor text refs of Wordy locals. Content and paragraph
 * elements are returned untouched. Variants the code does not recognise throw through Err instead
 * of being skipped.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.mapper.helpers.types;
    using genrap.fileformat.types.document;
    using genrap.fileformat.types.query;
    using ocean.common;

    public class IdExtractorVisitor : DataWalkerVisitor {
        /// <summary>
        /// Each put returns a new dictionary that replaces this field, so the result reflects only
        /// what was visited before getResult is called.
        /// </summary>
        private IdDict exprs;

        public IdExtractorVisitor() {
            this.exprs = IdDict.EMPTY;
        }

        public virtual IterRef walkIterRef(IterRef iterRef) {
            this.exprs = this.exprs.put(IdEntry.create(iterRef.getIdent()));
            return iterRef;
        }

        public virtual IdentExpr walkExpr(string id, IdentExpr expr) {
            this.exprs = this.exprs.put(IdEntry.create(id));
            return expr;
        }

        public virtual Expr walkExpr(Expr expr) {
            if (expr.isGlobal()) {
                this.exprs = this.exprs.put(IdEntry.create(expr.asGlobal().getIdent()));
            } else {
                if (expr.isLocal()) {
                    LocalExprKind exprKind = expr.asLocal().getKind();
                    // For a folio sum, the id recorded is that of the expression it sums, not an
                    // id of its own.
                    if (exprKind.isFolioSum()) {
                        this.exprs = this.exprs.put(
                            IdEntry.create(exprKind.asFolioSum().getExpr().getIdent()));
                    } else if (!exprKind.isPageNr() && !exprKind.isPagesCount()
                                                    && !exprKind.isRowNr() && !exprKind.isRowsCount()
                                                    && !exprKind.isUnknownVariant()) {
                        throw Err.errM(exprKind);
                    }
                } else {
                    // Error expressions contribute no ids and end the visit early.
                    if (expr.isError()) {
                        return expr;
                    }

                    if (expr.isExprWithId()) {
                        this.walkExprKind(expr.asExprWithId().getExpr(), expr.asExprWithId().getId());
                    } else if (!expr.isUnknownVariant()) {
                        throw Err.errM(expr);
                    }
                }
            }

            return expr;
        }

        private void walkExprKind(ExprKind expr, string id) {
            // The ExprWithId's own id is recorded first, so even Global and Error kinds, which
            // return immediately, still contribute it.
            this.exprs = this.exprs.put(IdEntry.create(id));
            if (expr.isGlobal() || expr.isError()) {
                return;
            }

            if (expr.isLocal()) {
                this.walkExprWithId(expr.asLocal());
            } else if (!expr.isUnknownVariant()) {
                throw Err.err();
            }
        }

        private void walkExprWithId(NewLocalExpr expr) {
            NewLocalExprKind kind = expr.getKind();
            // These kinds carry no references to collect.
            if (kind.isFolioSum() || kind.isPageNr() || kind.isPagesCount() || kind.isRowNr() || kind.isRowsCount()
                || kind.isEvenRow() || kind.isOddRow()) {
                return;
            }

            // A Wordy contributes three separate ids: its value ref, its major-text ref and its
            // minor-text ref.
            if (kind.isWordy()) {
                Wordy wordy = kind.asWordy();
                VarRef @ref = wordy.getValue();
                this.exprs = this.exprs.put(IdEntry.create(@ref.getIdent()));
                @ref = wordy.getMajorText();
                this.exprs = this.exprs.put(IdEntry.create(@ref.getIdent()));
                @ref = wordy.getMinorText();
                this.exprs = this.exprs.put(IdEntry.create(@ref.getIdent()));
            } else if (!kind.isUnknownVariant()) {
                throw Err.errM(kind);
            }
        }

        public virtual IdDict getResult() {
            return this.exprs;
        }

        public virtual RSContentElem updateContentElem(RSContentElem elem) {
            return elem;
        }

        public virtual RSParElem updateParElem(RSParElem elem) {
            return elem;
        }
    }
}
