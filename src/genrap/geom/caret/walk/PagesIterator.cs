/*
 * Declares one method, tryGetPage, that tries to produce a page object.
 */
using com.ms.vjsharp.cor;
using genrap.geom.ldom.intf;

namespace genrap.geom.caret.walk
{
    [JavaInterface]
    public interface PagesIterator
    {
        LDOM.LPageObj tryGetPage();
    }
}
