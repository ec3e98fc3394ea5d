/*
 * Wraps a PrintIntf to turn a report schema and optional tree data into a pageable print document,
 * then pulls pages from it one at a time. getPrintDoc drives the loop: it asks for the next page,
 * keeps the document state returned with each page for the following call, and gathers the pages
 * until printing reports it is finished. Dimension queries go straight to the same PrintIntf,
 * either for a pageable document or for a bare schema.
 */
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using genrap.renderschema;
using Dim = genrap.logic.intf.types.Dim;

namespace genrap.logic.impl
{
    public class PagesGeneratorProxyImpl : PagesGeneratorProxy
    {
        /// <summary>
        /// Set once in the constructor; every page, state and dimension operation here delegates to
        /// it.
        /// </summary>
        private readonly PrintIntf printingGetter;

        public PagesGeneratorProxyImpl(PrintIntf printingGetter)
        {
            this.printingGetter = printingGetter;
        }

        public virtual PageablePrintDoc createPrinting(genrap.reportschema.document.ReportSchema rs, TreeData dataOrNull, genrap.reportschema.SimpleDataDict sdd, PrintingScope scope)
        {
            PageablePrintDoc pr = printingGetter.createPageablePrinting(rs, dataOrNull, sdd, scope);

            return pr;
        }

        /// <summary>
        /// Keeps only page width and height from the render dimensions, e.g. a RenderDocDim with
        /// width 210 and height 297 yields Dim(210, 297).
        /// </summary>
        private Dim extractDim(PageablePrintDoc doc)
        {
            RenderDocDim dim = printingGetter.getPrintDim(doc);

            Dim res = Dim.create(dim.getPageWidth(), dim.getPageHeight());

            return res;
        }

        public virtual bool isPrintReady(PageablePrintDoc doc)
        {
            bool result = true;

            return result;
        }

        public virtual PageablePrintingResult getPageOrNone(PageablePrintDoc doc)
        {
            PageablePrintingResult pr = printingGetter.getNextPage(doc);

            return pr;
        }
        /// <summary>
        /// Dimensions come from the starting document before any page is pulled. Each intermediate
        /// result carries the next document state, and the following call uses that state rather
        /// than the one passed in. Pages are appended in the order they arrive, and any result kind
        /// other than finished or intermediate raises an error.
        /// </summary>
        public virtual PrintDoc getPrintDoc(PageablePrintDoc doc)
        {
            PrintDoc print = PrintDoc.create(PrintDocPages.EMPTY, getRenderDocDim(doc));

            PageablePrintDoc currentDoc = doc;

            while (true)
            {
                PageablePrintingResult r = getPageOrNone(currentDoc);

                if (r.isFinished())
                {
                    return print;
                }
                else if (r.isIntermediateResult())
                {
                    PageableIntermediatePrintingResult i = r.asIntermediateResult();
                    currentDoc = i.getDoc();
                    print = print.setPages(print.getPages().add(i.getPage()));
                }
                else
                {
                    throw ocean.common.Err.errM(r);
                }
            }
        }

        public virtual RenderDocDim getRenderDocDim(PageablePrintDoc doc)
        {
            RenderDocDim result = printingGetter.getPrintDim(doc);

            return result;
        }

        public virtual Dim getDim(PageablePrintDoc doc)
        {
            Dim result = extractDim(doc);

            return result;
        }
        public virtual RenderDocDim getRenderDocDim(genrap.reportschema.document.ReportSchema rs)
        {
            RenderDocDim result = printingGetter.getPrintDim(rs);

            return result;
        }

        public virtual PrintProgressState extractPrintState(PageablePrintDoc doc)
        {
            PrintProgressState res = printingGetter.extractPrintState(doc);

            return res;
        }
    }
}
