/*
 * Implements printing on top of a Geom built from the given FontMS, translating between geom-layer
 * results and the logic layer's types. A pageable document is created from a schema, optional data
 * and a scope, then advanced by repeated getNextPage calls, each returning either finished or a
 * page with the next document state. Progress and dimensions are read from the wrapped geom
 * document, and every variant conversion throws on a kind it does not recognise.
 */
using genrap.geom;
using genrap.geom.fontms;
using genrap.geom.intf;
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.intf;
using genrap.logic.impl.helpers;
using genrap.logic.intf.types;
using genrap.logic.common;
using genrap.geom.intf.types;
using genrap.renderschema;

namespace genrap.logic.impl
{
    public class PrintImpl : PrintIntf
    {
        private readonly Geom geom;

        public PrintImpl(genrap.logic.intf.FontMS fontms)
        {
            genrap.geom.fontms.FontMS geomFontMS = FontMSConverter.createGeomFontMS(fontms);
            this.geom = GeomFactory.create(geomFontMS);
        }

        public virtual PageablePrintDoc createPageablePrinting(ReportSchema rs, TreeData dataOrNull, SimpleDataDict sdd, PrintingScope scope)
        {
            // The schema and data are joined in the printing data mode, and the scope is converted
            // to its geom counterpart before the geom document is wrapped.
            PageablePrintDoc doc = PageablePrintDoc.create(geom.createPageablePrinting(
            ReportWithData.create(rs, DataModeHelper.createForPrinting(dataOrNull, sdd)), PrintingScopeConvHelper.convToGeomType(scope)));

            return doc;
        }

        public virtual PageablePrintingResult getNextPage(PageablePrintDoc doc)
        {
            GeomPageablePrintingResult page = geom.getNextPage(doc.getDoc());

            PageablePrintingResult result;
            if (page.isFinished())
            {
                result = PageablePrintingResult.createFinished();
            }
            else if (page.isIntermediateResult())
            {
                GeomPageableIntermediatePrintingResult im = page.asIntermediateResult();
                // The page is passed on unchanged; only the next document state is rewrapped so
                // the caller can continue from it.
                result = PageablePrintingResult.createIntermediateResult(
                        PageableIntermediatePrintingResult.create(
                        PageablePrintDoc.create(im.getDoc()), im.getPage()));
            }
            else
            {
                throw ocean.common.Err.errM(page);
            }

            return result;
        }

        public virtual bool isPageablePrintingFinished(PageablePrintDoc doc)
        {
            bool result = geom.isPageablePrintingFinished(doc.getDoc());

            return result;
        }

        /// <summary>
        /// Maps the phase (preprocessing, page generation, finished) and the step count (unknown or
        /// known) one to one; the current step number is copied as is.
        /// </summary>
        public virtual PrintProgressState extractPrintState(PageablePrintDoc doc)
        {
            GeomPrintProgressState state = geom.extractPrintState(doc.getDoc());
            PrintPhase phase = null;
            GeomPrintPhase geomPhase = state.getPhase();

            if (geomPhase.isPreprocessing())
            {
                phase = PrintPhase.createPreprocessing();
            }
            else if (geomPhase.isPageGeneration())
            {
                phase = PrintPhase.createPageGeneration();
            }
            else if (geomPhase.isFinished())
            {
                phase = PrintPhase.createFinished();
            }
            else
            {
                throw Err.errM(geomPhase);
            }

            StepCount count = null;
            GeomStepCount geomStepCount = state.getCount();

            if (geomStepCount.isUnknown())
            {
                count = StepCount.createUnknown();
            }
            else if (geomStepCount.isKnown())
            {
                count = StepCount.createKnown(geomStepCount.asKnown());
            }
            else
            {
                throw Err.errM(geomStepCount);
            }

            PrintProgressState res = PrintProgressState.create(phase, state.getStep(), count);

            return res;
        }

        public virtual RenderDocDim getPrintDim(PageablePrintDoc doc)
        {
            RenderDocDim renderDocDim = geom.getRenderDocDim(doc.getDoc());

            return renderDocDim;
        }

        /// <summary>
        /// Overload that reads dimensions from a schema alone, without creating a pageable
        /// document.
        /// </summary>
        public virtual RenderDocDim getPrintDim(ReportSchema rs)
        {
            RenderDocDim renderDocDim = geom.getRenderDocDim(rs);

            return renderDocDim;
        }
    }
}
