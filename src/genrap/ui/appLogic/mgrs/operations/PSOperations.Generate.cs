// The export the PS proc runs (generatePS).
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.psgenerator.conf;
using genrap.psgenerator.errors;
using genrap.psgenerator.impl;
using genrap.lang.helpers;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.operations
{
    public partial class PSOperations {
        /// <summary>
        /// Asks for the PostScript file and writes the pages there with the default settings of
        /// the PostScript export (as api's PsGenerator: no compression, fonts once, shaded
        /// gradients), the system's TrueType fonts and those of the font folders the PDF export
        /// is given; missing fonts are listed in a warning, a failure gets its message.
        /// </summary>
        private void generatePS(PageablePrintDoc doc, PagesGeneratorProxy pgProxy) {
            ExtensionFilter filter=FileHelper.createSingleExtFilter((string)dictionary.get(OtherlabelDictLabelKeys.getPsFileFilterDescr()).get(), "ps");
            FSPath path=pathOperations.tryCalcExportPath("ps", filter);
            if (path==null) {
                return;
            }
            // The font folders (-ttfs and the system's), read after the common ones as the PDF
            // export reads them; the generator looks fonts up in what is read.
            if (ttfsOrNull!=null) {
                genrap.psgenerator.fonts.TTFonts.readFontCores(ttfsOrNull);
            }
            PSGenConfig config=PSGenConfig.create(false, false, PSGradientType.createShades());
            PSReturnCode result=new PageablePSGeneratorImpl(pgProxy, doc, config).generateTo(path.getPath());
            if (result.isOk()) {
                PSFontsCheckRes fonts=result.asOk();
                if (fonts.isWrong()) {
                    DetailedMsgBox.show(parentComp, cFactory, dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(MessageDictLabelKeys.getPsWarningFontsNotFound()), createDetailM(fonts.asWrong()), dictionary);
                }
            }
            else
            if (result.isError()) {
                showPSFailureMsg(result.asError());
            }
            else throw Err.errM(result);
        }
    }
}
