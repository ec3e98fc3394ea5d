using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.psgenerator.conf;
using genrap.psgenerator.errors;
using genrap.psgenerator.intf;
using genrap.renderschema;
using java.io;
using ocean.common;
using System;

namespace genrap.psgenerator.impl
{
    /// <summary>
    /// Implementation of <see cref="genrap.psgenerator.intf.PSGenerator"/>.
    /// </summary>
    [JavaInterfaces("1;genrap/psgenerator/intf/PSGenerator;")]
    public class PSGeneratorImpl : PSGenerator
    {
        /// <param name="psGenConf">cannot be null.</param>
        private PSGeneratorImpl(PSGenConfig psGenConf)
        {
            this.psGenConf = psGenConf;
        }

        /// <param name="psGenConf">cannot be null.</param>
        public static PSGenerator create(PSGenConfig psGenConf)
        {
            return new PSGeneratorImpl(psGenConf);
        }

        /// <summary>
        /// See <see cref="PSGenerator.generateTo"/>.
        /// </summary>
        /// <param name="outFile">
        /// cannot be null.
        /// </param>
        /// <returns>See PSReturnCode.</returns>
        public virtual PSReturnCode generateTo(PrintDoc pDoc, String outFile)
        {
            PSReturnCode returnCode;
            FileOutputStream @out;
            try
            {
                // Any IOException while opening the file becomes the cannot-create error.
                @out = new FileOutputStream(outFile);
            }
            catch (IOException e)
            {
                return PSReturnCode.createError(PSError.createFileNewCannotCreate());
            }
            ProgressivePSGenerator psGenerator = ProgressivePSGeneratorImpl.create(pDoc.getDim(), @out, this.psGenConf);
            // The header must precede the pages. An error returns at once, and a code that is
            // neither ok nor error throws.
            returnCode = psGenerator.generateHeader();
            if (returnCode.isError())
                return returnCode;
            else if (!returnCode.isOk())
                throw Err.errM(returnCode);

            // Pages are written in list order, and the first failing page ends the run.
            for (int i = 0;i < pDoc.getPages().size();i++)
            {
                returnCode = psGenerator.addPage(pDoc.getPages().get(i));
                if (returnCode.isError())
                    return returnCode;
                else if (!returnCode.isOk())
                    throw Err.errM(returnCode);
            }
            // The header announces the page count at the end, so the trailer follows the last page.
            returnCode = psGenerator.generateFooter();
            // A failure while closing the stream is reported as the disposed error.
            try
            {
                @out.close();
            }
            catch (IOException e2)
            {
                return PSReturnCode.createError(PSError.createDisposed());
            }
            // Here returnCode holds the trailer's result. On success the code carries the font
            // check result.
            if (returnCode.isError())
                return returnCode;
            else if (returnCode.isOk())
                return PSReturnCode.createOk(psGenerator.checkFonts());
            else throw Err.errM(returnCode);
        }

        private readonly PSGenConfig psGenConf;
    }
}
