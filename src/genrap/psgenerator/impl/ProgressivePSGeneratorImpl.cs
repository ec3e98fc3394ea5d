using com.ms.vjsharp.cor;
using genrap.psgenerator.conf;
using genrap.psgenerator.errors;
using genrap.psgenerator.intf;
using genrap.renderschema;
using genrap.psgenerator.elements;
using java.io;

namespace genrap.psgenerator.impl
{
    /// <summary>
    /// Implementation of <see cref="genrap.psgenerator.intf.ProgressivePSGenerator"/>.
    /// </summary>
    [JavaInterfaces("1;genrap/psgenerator/intf/ProgressivePSGenerator;")]
    public class ProgressivePSGeneratorImpl : ProgressivePSGenerator
    {
        /// <param name="out">cannot be null.</param>
        /// <param name="psGenConf">cannot be null.</param>
        private ProgressivePSGeneratorImpl(RenderDocDim rDim, OutputStream @out, PSGenConfig psGenConf)
        {
            this.disposed = false;
            this.@out = @out;
            // Dimensions are converted from render form to PostScript form before the document is
            // built.
            PSDocDim pDim = PSDocDim.create(rDim);

            // The config values are read once here, so the document keeps the embed-fonts, deflate
            // and gradient settings it was created with.
            document = Document.create(pDim, psGenConf.getEmbedFontsOnEachPage(), psGenConf.getEnableDeflateCompression(), psGenConf.getGradientGeneration());
        }

        /// <param name="out">cannot be null.</param>
        /// <param name="psGenConf">cannot be null.</param>
        public static ProgressivePSGenerator create(RenderDocDim rDim, OutputStream @out, PSGenConfig psGenConf)
        {
            // The constructor is private, so instances are only made through this factory.
            return new ProgressivePSGeneratorImpl(rDim, @out, psGenConf);
        }

        /// <summary>
        /// See <see cref="ProgressivePSGenerator.generateHeader"/>.
        /// </summary>
        public virtual PSReturnCode generateHeader()
        {
            // Once disposed is set, header and page requests return the disposed error without
            // touching the stream.
            if (this.disposed)
                return PSReturnCode.createError(PSError.createDisposed());
            return document.generateHeaderTo(@out);
        }

        /// <summary>
        /// See <see cref="ProgressivePSGenerator.addPage"/>.
        /// </summary>
        /// <param name="printDocPage">cannot be null</param>
        /// <returns>Result with error or with <see cref="PSError.createOk"/>.</returns>
        public virtual PSReturnCode addPage(PrintDocPage printDocPage)
        {
            if (this.disposed)
                return PSReturnCode.createError(PSError.createDisposed());
            return document.generatePageTo(@out, printDocPage);
        }

        /// <summary>
        /// See <see cref="ProgressivePSGenerator.generateFooter"/>.
        /// </summary>
        public virtual PSReturnCode generateFooter()
        {
            // Unlike header and page requests, the footer and the font check go straight to the
            // document.
            return document.generateFooterTo(@out);
        }

        /// <summary>
        /// See <see cref="ProgressivePSGenerator.checkFonts"/>.
        /// </summary>
        public virtual PSFontsCheckRes checkFonts()
        {
            return document.checkFonts();
        }
        private readonly OutputStream @out;

        private Document document;

        private bool disposed;
    }
}
