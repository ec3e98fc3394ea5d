/*
 * Declares hooks that receive iterator references, expressions (one overload also takes a string
 * id), content elements and paragraph elements, and return a value of the argument's type.
 */
using com.ms.vjsharp.cor;
using genrap.fileformat.types.document;
using genrap.fileformat.types.query;


namespace genrap.fileformat.mapper.helpers.convert
{
    [JavaInterface]
    public interface DataWalkerVisitor
    {
        IterRef walkIterRef(IterRef iterRef);

        IdentExpr walkExpr(string id, IdentExpr expr);

        Expr walkExpr(Expr expr);

        RSContentElem updateContentElem(RSContentElem elem);

        RSParElem updateParElem(RSParElem elem);
    }
}
