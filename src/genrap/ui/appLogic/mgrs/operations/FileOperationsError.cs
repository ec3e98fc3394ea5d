/*
 * Turns a list of report-schema validation errors into one detailed error dialog. The static entry
 * builds a handler around the given label dictionary and dialog, and the instance method walks the
 * errors in order. For each error, getErrorMsg picks a localized message from the error kind, and
 * getPlace wraps that message with the error's location: the report area, each table or grid the
 * element sits in, and the element's own position. The texts for all errors are joined into one
 * string, which fills a single message in the dialog. Each chooser throws the exception built by
 * Err.errM for a variant it has no branch for, so a new error or location kind needs a branch in
 * every matching method.
 */
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.ui.appLogic.dialogs;
using genrap.ui.lang;

namespace genrap.ui.appLogic.mgrs.operations {

    /// <summary>
    /// Holds the dictionary and dialog so the private helpers can share them during one call; the
    /// static method makes a new instance for each call.
    /// </summary>
    public class FileOperationsError {

        private readonly Dictionary dictionary;
        private readonly ErrorDialog dialog;

        public FileOperationsError(Dictionary dictionary, ErrorDialog dialog) {
            this.dictionary = dictionary;
            this.dialog = dialog;
        }

        /// <summary>
        /// Entry point for callers; an empty error list still opens the dialog, with an empty
        /// details text.
        /// </summary>
        public static void showDetailedUserError(ValidationErrors errors, Dictionary dictionary, ErrorDialog dialog) {
            FileOperationsError handler = new FileOperationsError(dictionary, dialog);
            handler.showDetailedUserError(errors);
        }

        private void showDetailedUserError(ValidationErrors errors) {
            FileOperationsError same = this;
            string details = "";
            for (int i = 0; i < errors.size(); i++) {
                ValidationError error = errors.get(i);
                // Texts are appended back to back with no separator added here, so any spacing
                // between errors has to come from the label that getPlace formats.
                details = details + same.getPlace(error, same.getErrorMsg(error.getKind()));
            }
            // The title comes from the generic error label, the main text from the read-error
            // label, and the joined details fill the invalid-element message.
            this.dialog.showDetailedError(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getGrsRead()), dictionary.get(ErrorDictLabelKeys.getInvalidElemMsg(), new ConstModel(details)));
        }

        /// <summary>
        /// Dispatches on the kind's variant; each asX call returns a different type, so C# overload
        /// resolution picks the matching getErrorMsg overload below.
        /// </summary>
        private Model getErrorMsg(ValidationErrorKind kind) {
            FileOperationsError same = this;
            Model msg;
            if (kind.isParagraph()) {
                msg = same.getErrorMsg(kind.asParagraph());
            } else {
                if (kind.isTable()) {
                    msg = same.getErrorMsg(kind.asTable());
                } else {
                    if (kind.isGrid()) {
                        msg = same.getErrorMsg(kind.asGrid());
                    } else {
                        if (kind.isChart()) {
                            msg = same.getErrorMsg(kind.asChart());
                        } else {
                            if (kind.isCondSel()) {
                                msg = same.getErrorMsg(kind.asCondSel());
                            } else {
                                throw Err.errM(kind);
                            }
                        }
                    }
                }
            }
            return msg;
        }

        /// <summary>
        /// Conditional-selection errors carry a name, which is inserted into the message in place
        /// of a sub-label.
        /// </summary>
        private Model getErrorMsg(CondSelName name) {
            return dictionary.get(ErrorDictLabelKeys.getInvalidElemConditionalSelection(), new ConstModel(name.getName()));
        }

        /// <summary>
        /// Chart, grid, table and paragraph messages nest a second label, naming the failing part,
        /// as the argument of the element-type label.
        /// </summary>
        private Model getErrorMsg(ChartError error) {
            Model msg;
            if (error.isAxe()) {
                msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemChart(), dictionary.get(ErrorDictLabelKeys.getInvalidElemAxe()));
            } else {
                if (error.isSerie()) {
                    msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemChart(), dictionary.get(ErrorDictLabelKeys.getInvalidElemSerie()));
                } else {
                    if (error.isCondSel()) {
                        msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemChart(), dictionary.get(ErrorDictLabelKeys.getInvalidElemCondsel()));
                    } else {
                        throw Err.errM(error);
                    }
                }
            }
            return msg;
        }

        private Model getErrorMsg(GridError error) {
            Model msg;
            if (error.isSize()) {
                msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemGrid(), dictionary.get(ErrorDictLabelKeys.getInvalidElemSize()));
            } else {
                if (error.isBorders()) {
                    msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemGrid(), dictionary.get(ErrorDictLabelKeys.getInvalidElemBorders()));
                } else {
                    throw Err.errM(error);
                }
            }
            return msg;
        }

        private Model getErrorMsg(TableError error) {
            Model msg;
            if (error.isSize()) {
                msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemTable(), dictionary.get(ErrorDictLabelKeys.getInvalidElemSize()));
            } else {
                if (error.isBorders()) {
                    msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemTable(), dictionary.get(ErrorDictLabelKeys.getInvalidElemBorders()));
                } else {
                    throw Err.errM(error);
                }
            }
            return msg;
        }

        /// <summary>
        /// The paragraph descriptor keeps its kind one level down, so the kind is read first; a
        /// font error maps to the font-size label and a size error to the text-length label.
        /// </summary>
        private Model getErrorMsg(ParagraphErrorDesc desc) {
            ParagraphErrorKind kind = desc.getKind();
            Model msg;
            if (kind.isFont()) {
                msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemParagraph(), dictionary.get(ErrorDictLabelKeys.getInvalidElemFontSize()));
            } else {
                if (kind.isSize()) {
                    msg = dictionary.get(ErrorDictLabelKeys.getInvalidElemParagraph(), dictionary.get(ErrorDictLabelKeys.getInvalidElemTextLength()));
                } else {
                    throw Err.errM(kind);
                }
            }
            return msg;
        }

        /// <summary>
        /// Builds the location text from the report area given by getKind, one entry per edge of
        /// the content pointer in pointer order, the element position from getElem, and finally the
        /// message.
        /// </summary>
        private string getPlace(ValidationError error, Model details) {
            FileOperationsError same = this;
            RSContentElemPtr loc = error.getPlace();
            RSReportContPtr kind = loc.getContent();
            RSContentPtr ptr = kind.getPtr();
            string parentElemsText = "";
            for (int i = 0; i < ptr.size(); i++) {
                RSContentEdge edge = ptr.get(i);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                // Table entries pass position, column, row in that order, while grid entries below
                // pass position, row section, column; the label texts must expect these orders.
                if (elemEdge.isTable()) {
                    RSTableEdge table = elemEdge.asTable();
                    Model[] args = new Model[] { new ConstModel("" + edge.getPos()), new ConstModel("" + table.getCol()), new ConstModel("" + table.getRow()) };
                    parentElemsText = parentElemsText + (string)dictionary.get(ErrorDictLabelKeys.getInvalidElemPositionInTable(), args).get();
                } else {
                    if (elemEdge.isGrid()) {
                        RSGridEdge grid = elemEdge.asGrid();
                        // The grid row is passed as a localized section name from getRow, not as a
                        // number.
                        Model[] args = new Model[] { new ConstModel("" + edge.getPos()), same.getRow(grid.getRow()), new ConstModel("" + grid.getCol()) };
                        parentElemsText = parentElemsText + (string)dictionary.get(ErrorDictLabelKeys.getInvalidElemPositionInGrid(), args).get();
                    } else {
                        throw Err.errM(elemEdge);
                    }
                }
                // Each entry ends with "; ", so a pointer with two edges yields "first; second; "
                // and an empty pointer yields an empty string.
                parentElemsText = parentElemsText + "; ";
            }
            Model[] placeArgs = new Model[] { same.getKind(kind.getKind()), new ConstModel(parentElemsText), same.getElem(loc.getPos(), error.getKind()), details };
            return (string)dictionary.get(ErrorDictLabelKeys.getInvalidElemPosition(), placeArgs).get();
        }

        /// <summary>
        /// Paragraph errors give both the position inside the paragraph and the element position;
        /// table, grid and chart share one label that takes the element position only; conditional
        /// selections use a fixed name and ignore pos.
        /// </summary>
        private Model getElem(int pos, ValidationErrorKind kind) {
            Model num = new ConstModel("" + pos);
            Model elem;
            if (kind.isParagraph()) {
                Model[] args = new Model[] { new ConstModel("" + kind.asParagraph().getPos()), num };
                elem = dictionary.get(ErrorDictLabelKeys.getInvalidElemPositionInParagraph(), args);
            } else {
                if (kind.isTable()) {
                    elem = dictionary.get(ErrorDictLabelKeys.getInvalidElemPositionInContent(), num);
                } else {
                    if (kind.isGrid()) {
                        elem = dictionary.get(ErrorDictLabelKeys.getInvalidElemPositionInContent(), num);
                    } else {
                        if (kind.isChart()) {
                            elem = dictionary.get(ErrorDictLabelKeys.getInvalidElemPositionInContent(), num);
                        } else {
                            if (kind.isCondSel()) {
                                elem = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNameConditionalSelection());
                            } else {
                                throw Err.errM(kind);
                            }
                        }
                    }
                }
            }
            return elem;
        }

        /// <summary>
        /// Maps a grid row edge to its localized section name: detail, header, footer, page header
        /// or page footer.
        /// </summary>
        private Model getRow(RSIterEdge row) {
            Model r;
            if (row.isDetail()) {
                r = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNameGridDetails());
            } else {
                if (row.isHeader()) {
                    r = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNameGridHeader());
                } else {
                    if (row.isFooter()) {
                        r = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNameGridFooter());
                    } else {
                        if (row.isPageHeader()) {
                            r = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNameGridPageHeader());
                        } else {
                            if (row.isPageFooter()) {
                                r = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNameGridPageFooter());
                            } else {
                                throw Err.errM(row);
                            }
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Names the report area that holds the element: main content, page footer or page header.
        /// </summary>
        private Model getKind(ReportElemPtr kind) {
            Model k;
            if (kind.isMainContent()) {
                k = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNamePageMainContent());
            } else {
                if (kind.isFooter()) {
                    k = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNamePageFooter());
                } else {
                    if (kind.isHeader()) {
                        k = dictionary.get(OtherDictLabelKeys.getReportSchemaElementNamePageHeader());
                    } else {
                        throw Err.errM(kind);
                    }
                }
            }
            return k;
        }
    }
}
