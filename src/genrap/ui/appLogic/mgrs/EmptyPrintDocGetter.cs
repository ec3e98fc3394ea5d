/*
 * A print document getter that never has a document: availability is false, tryGetDim returns
 * null, getPrintDoc returns an other-error option, and the begin and end printing hooks do
 * nothing.
 */
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using genrap.renderschema;

namespace genrap.ui.appLogic.mgrs
{
    public class EmptyPrintDocGetter : PrintDocGetter
    {
        public virtual PrintDocOption getPrintDoc()
        {
            return PrintDocOption.createOtherError();
        }

        public virtual RenderDocDim tryGetDim()
        {
            return null;
        }

        public virtual void beginPrinting()
        {
        }

        public virtual void endPrinting()
        {
        }

        public virtual bool isPrintDocAvailable()
        {
            return false;
        }
    }
}
