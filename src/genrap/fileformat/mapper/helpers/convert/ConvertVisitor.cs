// The first pass of ExpressionConverter, which turns the older global, local and error expressions into identified ones.
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.types.document;
    using genrap.fileformat.types.query;
    using ocean.common;

    /// <summary>
    /// Rewrites every expression into the ExprWithId form the later passes expect. A global keeps
    /// its ident as the id; locals and errors get an empty id, which IdentCorrectVisitor replaces
    /// by a generated one. Identified and unknown expressions pass unchanged.
    /// </summary>
    public class ConvertVisitor : DataWalkerVisitor {
        public ConvertVisitor() {
        }

        public virtual Expr walkExpr(Expr expr) {
            if (expr.isGlobal()) {
                VarRef global = expr.asGlobal();
                return Expr.mkExprWithId(global.getIdent(), ExprKind.createGlobal(global.getQuery()));
            } else if (expr.isLocal()) {
                LocalExpr local = expr.asLocal();
                return Expr.mkExprWithId("", ExprKind.mkLocal(local.getText(), convert(local.getKind())));
            } else if (expr.isError()) {
                return Expr.mkExprWithId("", ExprKind.createError(expr.asError()));
            } else if (expr.isExprWithId() || expr.isUnknownVariant()) {
                return expr;
            }
            throw Err.errM(expr);
        }

        private static NewLocalExprKind convert(LocalExprKind kind) {
            if (kind.isFolioSum()) {
                FolioSum sum = kind.asFolioSum();
                return NewLocalExprKind.createFolioSum(NewFolioSum.create(sum.getExpr().getQuery(), sum.getKind()));
            } else if (kind.isPageNr()) {
                return NewLocalExprKind.createPageNr();
            } else if (kind.isPagesCount()) {
                return NewLocalExprKind.createPagesCount();
            } else if (kind.isRowNr()) {
                return NewLocalExprKind.createRowNr();
            } else if (kind.isRowsCount()) {
                return NewLocalExprKind.createRowsCount();
            } else if (kind.isUnknownVariant()) {
                return NewLocalExprKind.createUnknownVariant();
            }
            throw Err.errM(kind);
        }

        public virtual IterRef walkIterRef(IterRef iterRef) {
            return iterRef;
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
