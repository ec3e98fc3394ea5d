/*
 * Runs HTML export and HTML import for the current report as long operations with status bar
 * feedback. The public do...Proc methods hand a Proc wrapper to a LongOpRunner, which calls back
 * into the private generateHTML or importHTML. Export asks for a target path, fetches all report
 * data, converts the report to an HTML page and hands the page to HtmlUtil, which writes the file
 * and its images; each failure point shows its own message and returns false. Import picks an
 * .html or .htm file, parses and converts it, and opens the result as a report. dispose releases
 * the runner.
 */
using System.Collections.Generic;
using ocean.common;
using ocean.fileaccess;
using ocean.models;
using genrap.lang.helpers;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;

namespace genrap.ui.appLogic.mgrs.operations {
    public class HTMLOperations {

        private readonly PathOperations pathOperations;
        private readonly FileOperations fileOperations;
        private readonly ChartFactory chartFactory;
        private readonly BarcodeFactory barcodeFactory;
        private readonly FontMS fms;
        private readonly StatusBarOperationInstance htmlStats;
        private readonly LongOpRunner htmlOpRunner;
        private readonly Dictionary dictionary;
        private readonly ConvertIntf convertFunc;
        private readonly ErrorDialog dialog;
        private readonly DataRetrieverIntf dataRetriever;

        /// <summary>
        /// Takes its own status bar instance from statOps and builds a runner bound to appMM,
        /// labelled with a fixed name.
        /// </summary>
        public HTMLOperations(PathOperations pathOperations, FileOperations fileOperations, ChartFactory chartFactory, BarcodeFactory barcodeFactory, FontMS fms, genrap.logic.intf.appliers.AppCmd.MMIntf appMM, ConvertIntf convertFunc, StatusBarOperation statOps, ErrorDialog dialog, Dictionary dictionary, DataRetrieverIntf dataRetriever) {
            this.pathOperations = pathOperations;
            this.fileOperations = fileOperations;
            this.chartFactory = chartFactory;
            this.barcodeFactory = barcodeFactory;
            this.fms = fms;
            this.dataRetriever = dataRetriever;
            htmlStats = statOps.getNewInstance();
            this.convertFunc = convertFunc;
            htmlOpRunner = new LongOpRunner(appMM, "HtmlOperations");
            this.dialog = dialog;
            this.dictionary = dictionary;
        }

        /// <summary>
        /// Recognizes the same four error kinds as isError; an OK result shows nothing, and any
        /// other kind throws.
        /// </summary>
        private void showHtmlGenerateError(HtmlDetailResult result) {
            HTMLOperations same = this;
            Model title = dictionary.get(OtherlabelDictLabelKeys.getMessageError());
            if (result.isOK()) {
                // nothing
            }
            else {
                // Each branch pairs an error-kind label with the path or message carried by the
                // result, which is shown as the dialog details.
                if (result.isFileSaveError()) {
                    same.showHtmlError(title, dictionary.get(ErrorDictLabelKeys.getGenerateHtmlFileSave()), new ConstModel(result.asFileSaveError()));
                }
                else {
                    if (result.isDirCreateError()) {
                        same.showHtmlError(title, dictionary.get(ErrorDictLabelKeys.getGenerateHtmlDirCreate()), new ConstModel(result.asDirCreateError()));
                    }
                    else {
                        if (result.isImageSaveError()) {
                            same.showHtmlError(title, dictionary.get(ErrorDictLabelKeys.getGenerateHtmlImageSave()), new ConstModel(result.asImageSaveError()));
                        }
                        else {
                            if (result.isChartSaveError()) {
                                same.showHtmlError(title, dictionary.get(ErrorDictLabelKeys.getGenerateHtmlChartSave()), new ConstModel(result.asChartSaveError()));
                            }
                            else {
                                throw Err.errM(result);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The kind label is inserted into the general HTML failure message, while the details stay
        /// a separate part of the dialog.
        /// </summary>
        private void showHtmlError(Model titleM, Model errorKindM, Model detailsM) {
            this.dialog.showDetailedError(titleM, dictionary.get(MessageDictLabelKeys.getGenerateHtmlFailure(), errorKindM), detailsM);
        }

        private bool generateHTML() {
            HTMLOperations same = this;
            // The same extension feeds both the filter and the export path calculation.
            string htmlExt = "html";
            genrap.ui.compLib.types.ExtensionFilter filter = FileHelper.createSingleExtFilter((string)dictionary.get(OtherlabelDictLabelKeys.getHtmlFileFilterDescr()).get(), htmlExt);
            FSPath baseResult = same.tryConvert(pathOperations.tryCalcExportPath(htmlExt, filter));
            // A null path means no target was chosen, so nothing is fetched or written.
            if (null == baseResult) {
                return false;
            }
            // The image folder name is derived from the chosen file name, e.g. report.html gives
            // report_files; the same name goes to the converter and to HtmlUtil.
            string htmlImageDir = HtmlUtil.getHtmlImageDir(baseResult);
            TreeDataOption dataResult = dataRetriever.fetchAllData();
            HTMLPageResult htmlPageResult = convertFunc.tryConvertReportToHtml(htmlImageDir, dataResult);
            // A null page, a data error and a failed write each show a different message; only a
            // fully written page returns true.
            if (null == htmlPageResult) {
                this.dialog.showOperationFailed();
                return false;
            }
            else {
                if (htmlPageResult.isDataError()) {
                    this.dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), dictionary.get(MessageDictLabelKeys.getErrorRetrievingData()));
                    return false;
                }
                else {
                    if (htmlPageResult.isOk()) {
                        HtmlDetailResult result = HtmlUtil.generateHtml(htmlPageResult.asOk(), chartFactory, baseResult, htmlImageDir, fms);
                        if (same.isError(result)) {
                            same.showHtmlGenerateError(result);
                            return false;
                        }
                        else {
                            return true;
                        }
                    }
                    else {
                        throw Err.errM(htmlPageResult);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the current report with one made from an HTML page the user chooses. False
        /// when the choice is cancelled or the page cannot be read or converted; the failure shows
        /// a message.
        /// </summary>
        private bool importHTML() {
            // One description is used for both the .html and the .htm extension.
            string htmlDescr = (string)dictionary.get(OtherlabelDictLabelKeys.getHtmlFileFilterDescr()).get();
            genrap.ui.compLib.types.ExtensionFilter filter = FileHelper.createSingleExtFilter(htmlDescr, "html");
            filter = FileHelper.addExtension(filter, htmlDescr, "htm");
            genrap.ui.compLib.types.FSPath pathOrNull = fileOperations.tryChooseImportFile(filter);
            if (null == pathOrNull) {
                return false;
            }
            genrap.convertschema.HtmlData htmlData = fileOperations.tryParseImportHTML(pathOrNull);
            // A parse failure skips conversion, so an unreadable file and a failed conversion show
            // the same message.
            genrap.reportschema.document.ReportSchema reportOrNull = (null == htmlData) ? null : convertFunc.tryImportHtml(htmlData);
            if (null == reportOrNull) {
                this.dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), dictionary.get(MessageDictLabelKeys.getImportHtmlFailure()));
                return false;
            }
            fileOperations.openImportedReport(reportOrNull);
            return true;
        }

        /// <summary>
        /// Converts the component-library path type to the one HtmlUtil takes; null passes through
        /// as null.
        /// </summary>
        private FSPath tryConvert(genrap.ui.compLib.types.FSPath pathOrNull) {
            FSPath converted;
            if (null == pathOrNull) {
                converted = null;
            }
            else {
                converted = TypeConverter.fromCompLib(pathOrNull);
            }
            return converted;
        }

        /// <summary>
        /// Runs generateHTML through the long-operation runner with the generating message and this
        /// instance's status bar entry.
        /// </summary>
        public virtual void doGenerateHTMLProc() {
            htmlOpRunner.run(new GenerateHtmlProc(this), dictionary.get(MessageDictLabelKeys.getGeneratingHtml()), htmlStats);
        }

        public virtual void doImportHTMLProc() {
            htmlOpRunner.run(new ImportHtmlProc(this), dictionary.get(MessageDictLabelKeys.getImportingHtml()), htmlStats);
        }

        /// <summary>
        /// Any result other than OK and the four listed errors throws; a new result kind needs a
        /// branch here and in showHtmlGenerateError.
        /// </summary>
        private bool isError(HtmlDetailResult result) {
            bool error;
            if (result.isOK()) {
                error = false;
            }
            else {
                if (result.isFileSaveError() || result.isDirCreateError() || result.isImageSaveError() || result.isChartSaveError()) {
                    error = true;
                }
                else {
                    throw Err.errM(result);
                }
            }
            return error;
        }

        public virtual void dispose() {
            htmlOpRunner.dispose();
        }

        /// <summary>
        /// Proc wrapper that lets the runner call the private generateHTML; as a nested class it
        /// can reach private members of HTMLOperations.
        /// </summary>
        public class GenerateHtmlProc : Proc {

            private HTMLOperations operations;

            public virtual void run() {
                operations.generateHTML();
            }

            public GenerateHtmlProc(HTMLOperations operations) {
                this.operations = operations;
            }
        }

        /// <summary>
        /// Proc wrapper that lets the runner call the private importHTML in the same way.
        /// </summary>
        public class ImportHtmlProc : Proc {

            private HTMLOperations operations;

            public virtual void run() {
                operations.importHTML();
            }

            public ImportHtmlProc(HTMLOperations operations) {
                this.operations = operations;
            }
        }
    }
}
