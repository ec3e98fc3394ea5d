/*
 * Declares one callback that maps an identifier string to a string.
 */
using com.ms.vjsharp.cor;
using System;

namespace genrap.fileformat.mapper.helpers.convert
{
    [JavaInterface]
    public interface ExprRefVisitor
    {
        String visitRef(String id);
    }
}
