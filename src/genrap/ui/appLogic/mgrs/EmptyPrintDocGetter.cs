using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using genrap.renderschema;

namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Print source for when there is no document: it reports an error option, no dimensions and no
    /// availability, and the print calls do nothing.
    /// </summary>
    public class EmptyPrintDocGetter : PrintDocGetter
    {
        public virtual PrintDocOption getPrintDoc()
        {
            PrintDocOption pdo = PrintDocOption.createOtherError();
            return pdo;
        }

        public virtual RenderDocDim tryGetDim()
        {
            RenderDocDim rdd = null;
            return rdd;
        }

        public virtual void beginPrinting()
        {
        }

        public virtual void endPrinting()
        {
        }

        public virtual bool isPrintDocAvailable()
        {
            bool result = false;
            return result;
        }
    }
}
