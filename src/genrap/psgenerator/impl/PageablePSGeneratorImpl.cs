/*
 * Streams a pageable document to a file. It repeatedly asks a PagesGeneratorProxy for a page and
 * feeds each page to a ProgressivePSGenerator. The header is written only just before the first
 * page, so a source that is finished at once produces only the footer. After each page is added
 * successfully, the doc field is replaced with the doc returned alongside that page, so a later
 * call starts from the updated doc. The lock serializes calls because they all read and write that
 * field.
 */
using com.ms.vjsharp.cor;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.psgenerator.conf;
using genrap.psgenerator.errors;
using genrap.psgenerator.intf;
using java.io;
using ocean.common;
using System;
namespace genrap.psgenerator.impl
{
    /// <summary>
    /// Implementation of <see cref="PageablePSGenerator"/>.
    /// </summary>
    [JavaInterfaces("1;genrap/psgenerator/intf/PageablePSGenerator;")]
    public class PageablePSGeneratorImpl : PageablePSGenerator
    {
        /// <param name="source">cannot be null.</param>
        /// <param name="doc">cannot be null.</param>
        /// <param name="config">cannot be null.</param>
        public PageablePSGeneratorImpl(PagesGeneratorProxy source, PageablePrintDoc doc, PSGenConfig config)
        {
            // All three arguments are stored without checks, and source and doc are used on the
            // first generateTo call.
            this.source = source;
            this.config = config;
            this.doc = doc;
        }

        /// <summary>
        /// See <see cref="PageablePSGenerator.generateTo(String)"/>.
        /// Sets new PageablePrintDoc.
        /// </summary>
        /// <returns>
        /// Return code with type of error or <see cref="PSError.createOk"/>.
        /// </returns>
        /// <exception cref="ISE">
        /// When encountered PageablePrintingResult which is not IntermediatePrintResult nor
        /// FinishedPrintingResult.
        /// </exception>
        /// <exception cref="ISE">Matching arm not found. (Never thrown.)</exception>
        /// <exception cref="ISE">Matching arm not found. (Never thrown.)</exception>
        public virtual PSReturnCode generateTo(String filePdf)
        {
            lock (this.@lock)
            {
                FileOutputStream @out;
                try
                {
                    @out = new FileOutputStream(filePdf);
                }
                catch (IOException e)
                {
                    // Returning inside the lock block still releases the lock, and no stream
                    // exists yet, so nothing needs closing.
                    return PSReturnCode.createError(PSError.createFileNewCannotCreate());
                }
                // Page dimensions are taken from the doc as it stands when this call starts,
                // before any page replaces it.
                ProgressivePSGenerator psGenerator = ProgressivePSGeneratorImpl.create(this.source.getRenderDocDim(this.doc), @out, this.config);

                // The flag starts true and is cleared once the header is written, so true here
                // means the header is still to be written.
                bool headerGenerated = true;
                try
                {
                while(true)
                {
                    PageablePrintingResult ret = this.source.getPageOrNone(this.doc);
                    // The footer's code becomes the call's result, and the finally block closes
                    // the stream only after the footer has been written.
                    if (ret.isFinished())
                        return psGenerator.generateFooter();
                    else if (ret.isIntermediateResult())
                    {
                        if (headerGenerated)
                        {
                            PSReturnCode headerCode = psGenerator.generateHeader();
                            // Only an error stops the run here; any other header code goes on to
                            // the first page.
                            if (headerCode.isError())
                                return headerCode;
                            headerGenerated = false;
                        }

                        PageableIntermediatePrintingResult result = ret.asIntermediateResult();
                        PSReturnCode returnCode = psGenerator.addPage(result.getPage());

                        // The doc advances only on Ok. An error returns with doc still set to the
                        // doc before the failed page, and any other code throws through Err.errM.
                        if (returnCode.isOk())
                            this.doc = result.getDoc();
                        else if (returnCode.isError())
                            return returnCode;
                        else
                            throw Err.errM(returnCode);
                    }
                    else throw Err.errM(ret);
                }
                }
                finally
                {
                    // The stream is closed on every exit from the try: the footer return, an error
                    // return and a thrown exception.
                    @out.close();
                }
            }
        }

        private readonly PagesGeneratorProxy source;
        /// <summary>
        /// Not readonly, because generateTo replaces it after each page it adds.
        /// </summary>
        private PageablePrintDoc doc;
        private readonly PSGenConfig config;
        /// <summary>
        /// Guards doc across concurrent generateTo calls on one instance.
        /// </summary>
        private readonly Monitor @lock = new Monitor();
    }
}
