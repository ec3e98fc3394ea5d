/*
 * Turns page setup dialog commands into new PageSetupDialogState values and into external commands
 * posted through a deliverer. initCmd validates the incoming state and pushes every field, the
 * dialog header, OK enablement and the format list to the view. The set...Cmd methods change one
 * field, re-derive the page format where width or height changed, and revalidate. closeCmd posts
 * the final PageSetupOption and a close request. Validation runs in two passes over one error list
 * kept in the state: presence and parse checks first, then range, sign and fit checks, and OK is
 * enabled only while that list is empty.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.pagesetup {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.logic.intf.types;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.ui.appLogic.dialog.types;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.mgrs.types;
    using ocean.common;

    using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
    using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
    using Dim = genrap.ui.appLogic.mgrs.types.Dim;

    /// <summary>
    /// Besides decimalPoint the class keeps no state: each command takes the current dialog state
    /// and returns the next one, which the caller must keep in place of the argument.
    /// </summary>
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+NianioMMFunc;")]
    public class PageSetupCommandInvoker : PageSetupCmd.NianioMMFunc {
    
        /// <summary>
        /// Decimal separator handed to LengthInterpreter for every parse and print of length text,
        /// so typed values and sizes filled in from a fixed format use the same separator.
        /// </summary>
        private readonly char decimalPoint;
    
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    
        public PageSetupCommandInvoker(char decimalPoint) {
            this.decimalPoint = decimalPoint;
        }
    
        /// <summary>
        /// Validates before posting anything so the header and OK state sent below match the
        /// fields, then posts every field in a fixed order. The validated state is returned, not
        /// the argument.
        /// </summary>
        public virtual PageSetupDialogState initCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = invoker.validate(state);
            deliverer.post(PageSetupExtCmd.createSetFormatExtCmd(state.getFormat()));
            deliverer.post(PageSetupExtCmd.createSetWidthExtCmd(state.getWidth()));
            deliverer.post(PageSetupExtCmd.createSetHeightExtCmd(state.getHeight()));
            RSPageOrient orient = state.getOrient();
            // Only portrait and landscape are handled; any other orientation raises the error
            // built by Err.errM, and the margins and later fields are then not posted.
            if (orient.isPortrait()) {
                deliverer.post(PageSetupExtCmd.createSetOrientPortraitExtCmd());
            } else {
                if (orient.isLandscape()) {
                    deliverer.post(PageSetupExtCmd.createSetOrientLandscapeExtCmd());
                } else {
                    throw Err.errM((object)orient);
                }
            }
            deliverer.post(PageSetupExtCmd.createSetLeftExtCmd(state.getLeft()));
            deliverer.post(PageSetupExtCmd.createSetRightExtCmd(state.getRight()));
            deliverer.post(PageSetupExtCmd.createSetTopExtCmd(state.getTop()));
            deliverer.post(PageSetupExtCmd.createSetBottomExtCmd(state.getBottom()));
            deliverer.post(PageSetupExtCmd.createSetHeaderExtCmd(state.getHeader()));
            deliverer.post(PageSetupExtCmd.createSetFooterExtCmd(state.getFooter()));
            deliverer.post(PageSetupExtCmd.createSetFirstPageExtCmd(state.getFirstPage()));
            deliverer.post(PageSetupExtCmd.createSetLastPageExtCmd(state.getLastPage()));
            // With an empty error list the normal header is shown; otherwise only the error at
            // index 0 is shown, and any others stay hidden until the errors before them are
            // cleared.
            if (state.getErrors().size() == 0) {
                deliverer.post(PageSetupExtCmd.createSetDialogHeaderExtCmd(PageSetupHeader.createNormal()));
            } else {
                deliverer.post(PageSetupExtCmd.createSetDialogHeaderExtCmd(PageSetupHeader.createError(state.getErrors().get(0))));
            }
            deliverer.post(PageSetupExtCmd.createSetOkEnabledExtCmd(state.getOkEnabled()));
            deliverer.post(PageSetupExtCmd.createSetFormatsExtCmd(state.getFormats()));
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// The raw text is stored before any parsing, so malformed input stays in the field and is
        /// reported by validate instead of being rejected. The format is re-derived from the new
        /// size before validating.
        /// </summary>
        public virtual PageSetupDialogState setWidthCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setWidth(value);
            state = invoker.figurePageFormat(state);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Same steps as setWidthCmd, applied to the height field.
        /// </summary>
        public virtual PageSetupDialogState setHeightCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setHeight(value);
            state = invoker.figurePageFormat(state);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Only when both width and height parse does it ask PageSetupDialogHelper for the format
        /// matching that size, the known formats and the current orientation. If either text is
        /// empty or does not parse, the previous format is kept unchanged.
        /// </summary>
        private PageSetupDialogState figurePageFormat(PageSetupDialogState state) {
            Length width = LengthInterpreter.tryParse(state.getWidth(), decimalPoint);
            Length height = LengthInterpreter.tryParse(state.getHeight(), decimalPoint);
            if ((object)width != null && (object)height != null) {
                PageFormat format = PageSetupDialogHelper.figurePageFormat(DimOption.createDim(Dim.create(width, height)), state.getFormats(), state.getOrient());
                state = state.setFormat(format);
            }
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Goes through updateOrient, which swaps width and height only when the orientation really
        /// changes; the page format is not re-derived here.
        /// </summary>
        public virtual PageSetupDialogState setOrientPortraitCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            RSPageOrient newOrient = RSPageOrient.createPortrait();
            state = invoker.updateOrient(state, newOrient);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Mirror of setOrientPortraitCmd for landscape.
        /// </summary>
        public virtual PageSetupDialogState setOrientLandscapeCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            RSPageOrient newOrient = RSPageOrient.createLandscape();
            state = invoker.updateOrient(state, newOrient);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Sets the new orientation, then swaps the width and height text only if it differs from
        /// the old one, so choosing landscape twice leaves the size alone. Example: portrait with
        /// width 21 and height 29.7 becomes landscape with width 29.7 and height 21. The text is
        /// swapped as typed, so an unparseable value simply moves to the other field.
        /// </summary>
        private PageSetupDialogState updateOrient(PageSetupDialogState state, RSPageOrient newOrient) {
            RSPageOrient oldOrient = state.getOrient();
            state = state.setOrient(newOrient);
            if (!oldOrient.eq(newOrient)) {
                String width = state.getWidth();
                String height = state.getHeight();
                state = state.setWidth(height);
                state = state.setHeight(width);
            }
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Each margin, header and footer command stores the raw text and revalidates; no format or
        /// other field is touched.
        /// </summary>
        public virtual PageSetupDialogState setLeftCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setLeft(value);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        public virtual PageSetupDialogState setRightCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setRight(value);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        public virtual PageSetupDialogState setTopCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setTop(value);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        public virtual PageSetupDialogState setBottomCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setBottom(value);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        public virtual PageSetupDialogState setHeaderCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setHeader(value);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        public virtual PageSetupDialogState setFooterCmd(PageSetupDialogState state, string value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            state = state.setFooter(value);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Takes no value: it flips the current first-page flag, so two calls restore the original
        /// setting.
        /// </summary>
        public virtual PageSetupDialogState setFirstPageCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            bool firstPage = state.getFirstPage();
            state = state.setFirstPage(firstPage ^ true);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Flips the last-page flag the same way as setFirstPageCmd.
        /// </summary>
        public virtual PageSetupDialogState setLastPageCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            bool lastPage = state.getLastPage();
            state = state.setLastPage(lastPage ^ true);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// A fixed format overwrites width and height with its size printed using decimalPoint; a
        /// custom format keeps whatever size the user typed; any other kind raises before the state
        /// changes.
        /// </summary>
        public virtual PageSetupDialogState setFormatCmd(PageSetupDialogState state, PageFormatKind kind, string label, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            PageFormat format = PageFormat.create(kind, label);
            if (kind.isFixed()) {
                FixedPageFormat fixedFormat = kind.asFixed();
                // A fixed size is applied portrait-wise: its width goes to the width field in
                // portrait and to the height field in landscape, so the chosen format respects the
                // current orientation.
                String width = LengthInterpreter.print(fixedFormat.getSize().getWidth(), decimalPoint);
                String height = LengthInterpreter.print(fixedFormat.getSize().getHeight(), decimalPoint);
                RSPageOrient orient = state.getOrient();
                if (orient.isPortrait()) {
                    state = state.setWidth(width);
                    state = state.setHeight(height);
                } else {
                    if (orient.isLandscape()) {
                        state = state.setWidth(height);
                        state = state.setHeight(width);
                    } else {
                        throw Err.errM((object)orient);
                    }
                }
            } else {
                if (!kind.isCustom()) {
                    throw Err.errM((object)kind);
                }
            }
            // The format built from kind and label is stored in both the fixed and custom cases,
            // after the size so that validation sees the new width and height.
            state = state.setFormat(format);
            state = invoker.validate(state);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// The result option is posted before any close, on cancel and on an enabled OK. OK closes the
        /// dialog only when okEnabled is true; otherwise the dialog stays open. A result other than
        /// OK or cancel raises an error.
        /// </summary>
        public virtual PageSetupDialogState closeCmd(PageSetupDialogState state, DialogResult value, PageSetupExtCmds.AccIntfFunc deliverer) {
            PageSetupCommandInvoker invoker = this;
            // okEnabled is true only after validate found no errors, which means every length
            // field was non-empty and parsed, as the OK branch of getPageSetupOption requires.
            if (value.isOK()) {
                if (state.getOkEnabled()) {
                    deliverer.post(PageSetupExtCmd.createSetResultOption(invoker.getPageSetupOption(state, value)));
                    deliverer.post(PageSetupExtCmd.createCloseDialogExtCmd());
                }
            } else {
                if (value.isCANCEL()) {
                    deliverer.post(PageSetupExtCmd.createSetResultOption(invoker.getPageSetupOption(state, value)));
                    deliverer.post(PageSetupExtCmd.createCloseDialogExtCmd());
                } else {
                    throw Err.errM((object)value);
                }
            }
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// For OK it parses all eight length fields again, passing each to Err.errN, and assembles
        /// a PageSetup from the page size with orientation, the four margins, the header and footer
        /// lengths, and the first and last page flags. Cancel carries no page setup; any other
        /// result raises.
        /// </summary>
        private PageSetupOption getPageSetupOption(PageSetupDialogState state, DialogResult value) {
            Length width;
            Length height;
            Length left;
            Length right;
            Length top;
            Length bottom;
            Length header;
            Length footer;
            PageSetupOption retPageSetupOption;
            if (value.isOK()) {
                width = LengthInterpreter.tryParse(state.getWidth(), decimalPoint);
                Err.errN((object)width);
                height = LengthInterpreter.tryParse(state.getHeight(), decimalPoint);
                Err.errN((object)height);
                left = LengthInterpreter.tryParse(state.getLeft(), decimalPoint);
                Err.errN((object)left);
                right = LengthInterpreter.tryParse(state.getRight(), decimalPoint);
                Err.errN((object)right);
                top = LengthInterpreter.tryParse(state.getTop(), decimalPoint);
                Err.errN((object)top);
                bottom = LengthInterpreter.tryParse(state.getBottom(), decimalPoint);
                Err.errN((object)bottom);
                header = LengthInterpreter.tryParse(state.getHeader(), decimalPoint);
                Err.errN((object)header);
                footer = LengthInterpreter.tryParse(state.getFooter(), decimalPoint);
                Err.errN((object)footer);
                bool firstPage = state.getFirstPage();
                bool lastPage = state.getLastPage();
                // Orientation travels with the size in PageDim; width and height here are already
                // swapped to match it by updateOrient or setFormatCmd.
                PageDim pageDim = PageDim.create(width, height, state.getOrient());
                RSMargin margin = RSMargin.create(left, right, top, bottom);
                HeaderFooterStyle style = HeaderFooterStyle.create(header, footer);
                SpecialHeadersPresence presence = SpecialHeadersPresence.create(firstPage, lastPage);
                retPageSetupOption = PageSetupOption.createOK(PageSetup.create(pageDim, margin, style, presence));
            } else {
                if (value.isCANCEL()) {
                    retPageSetupOption = PageSetupOption.createCANCEL();
                } else {
                    throw Err.errM((object)value);
                }
            }
            return retPageSetupOption;
        }
    
        /// <summary>
        /// Runs the presence and parse checks before the range and fit checks, both updating the
        /// error list stored in the state, then sets okEnabled to whether that list ended empty.
        /// Every command that changes the state calls this last, so okEnabled matches the errors.
        /// </summary>
        private PageSetupDialogState validate(PageSetupDialogState state) {
            PageSetupCommandInvoker invoker = this;
            state = invoker.validateCorrectness(state);
            state = invoker.validateConstraints(state);
            if (state.getErrors().size() == 0) {
                state = state.setOkEnabled(true);
            } else {
                state = state.setOkEnabled(false);
            }
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Width and height must lie within the page length limits; margins, header and footer must
        /// not be negative; left plus right must fit in the width, and top plus bottom and header
        /// plus footer in the height. Each check adds or removes only its own error and leaves it
        /// as it was when a value does not parse, so such a field keeps only its invalid-text error
        /// from validateCorrectness.
        /// </summary>
        private PageSetupDialogState validateConstraints(PageSetupDialogState state) {
            PageSetupCommandInvoker invoker = this;
            PageSetupErrors errors = state.getErrors();
            errors = invoker.validateValueRange(errors, state.getWidth(), PageSetupError.createWidthOutOfRange());
            errors = invoker.validateValueRange(errors, state.getHeight(), PageSetupError.createHeightOutOfRange());
            errors = invoker.validateValuePositive(errors, state.getLeft(), PageSetupError.createLeftNotPositive());
            errors = invoker.validateValuePositive(errors, state.getRight(), PageSetupError.createRightNotPositive());
            errors = invoker.validateValuePositive(errors, state.getTop(), PageSetupError.createTopNotPositive());
            errors = invoker.validateValuePositive(errors, state.getBottom(), PageSetupError.createBottomNotPositive());
            errors = invoker.validateValuePositive(errors, state.getHeader(), PageSetupError.createHeaderNotPositive());
            errors = invoker.validateValuePositive(errors, state.getFooter(), PageSetupError.createFooterNotPositive());
            errors = invoker.validateThreeValues(errors, state.getWidth(), state.getLeft(), state.getRight(), PageSetupError.createHorizMarginsGTWidth());
            errors = invoker.validateThreeValues(errors, state.getHeight(), state.getTop(), state.getBottom(), PageSetupError.createVertMarginsGTHeight());
            errors = invoker.validateThreeValues(errors, state.getHeight(), state.getHeader(), state.getFooter(), PageSetupError.createHeaderFooterGTHeight());
            state = state.setErrors(errors);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// A value is valid when it is at least 0 cm, so a zero margin passes and -0.5 fails. The
        /// error is added only if absent and removed only if present, so the list never holds it
        /// twice.
        /// </summary>
        private PageSetupErrors validateValuePositive(PageSetupErrors errors, String value, PageSetupError error) {
            PageSetupCommandInvoker invoker = this;
            Length tmp = invoker.tryGetValue(value);
            if ((object)tmp != null) {
                int errorPos = errors.find(error);
                bool isValid = LengthHelper.cmp(tmp, LengthHelper.createCm(0.0)) >= 0;
                if (isValid && errorPos != -1) {
                    errors = errors.remove(errorPos);
                } else {
                    if (!isValid && errorPos == -1) {
                        errors = errors.add(error);
                    }
                }
            }
            PageSetupErrors retPageSetupErrors;
            return retPageSetupErrors = errors;
        }
    
        /// <summary>
        /// The test is MIN_PAGE_LENGTH &lt; value + EPSILON and MAX_PAGE_LENGTH &gt; value -
        /// EPSILON, which for a positive EPSILON widens both limits by EPSILON, so a value exactly
        /// equal to either limit is accepted.
        /// </summary>
        private PageSetupErrors validateValueRange(PageSetupErrors errors, String value, PageSetupError error) {
            PageSetupCommandInvoker invoker = this;
            Length tmp = invoker.tryGetValue(value);
            if ((object)tmp != null) {
                int errorPos = errors.find(error);
                bool aboveMin = LengthHelper.cmp(PageSetupDialogHelper.MIN_PAGE_LENGTH, LengthHelper.add(tmp, PageSetupDialogHelper.EPSILON)) < 0;
                bool belowMax = LengthHelper.cmp(PageSetupDialogHelper.MAX_PAGE_LENGTH, LengthHelper.sub(tmp, PageSetupDialogHelper.EPSILON)) > 0;
                bool inRange = aboveMin && belowMax;
                if (inRange && errorPos != -1) {
                    errors = errors.remove(errorPos);
                } else {
                    if (!inRange && errorPos == -1) {
                        errors = errors.add(error);
                    }
                }
            }
            PageSetupErrors retPageSetupErrors;
            return retPageSetupErrors = errors;
        }
    
        /// <summary>
        /// Flags the error when sum &lt; value1 + value2 + EPSILON. With a positive EPSILON, parts
        /// that exactly fill the total fail: width 21 with left 10 and right 11 fails, while left
        /// 10 and right 10 passes as long as EPSILON is at most 1.
        /// </summary>
        private PageSetupErrors validateThreeValues(PageSetupErrors errors, String sum, String value1, String value2, PageSetupError error) {
            PageSetupCommandInvoker invoker = this;
            Length tmpSum = invoker.tryGetValue(sum);
            Length tmpValue1 = invoker.tryGetValue(value1);
            Length tmpValue2 = invoker.tryGetValue(value2);
            // The position is looked up before the parse check, but it is used only when all three
            // values parse; otherwise the error entry is left as it was.
            int errorPos = errors.find(error);
            if ((object)tmpSum != null && (object)tmpValue1 != null && (object)tmpValue2 != null) {
                int sumResult = LengthHelper.cmp(tmpSum, LengthHelper.add(LengthHelper.add(tmpValue1, tmpValue2), PageSetupDialogHelper.EPSILON));
                if (sumResult < 0 && errorPos == -1) {
                    errors = errors.add(error);
                } else {
                    if (sumResult >= 0 && errorPos != -1) {
                        errors = errors.remove(errorPos);
                    }
                }
            }
            PageSetupErrors retPageSetupErrors;
            return retPageSetupErrors = errors;
        }
    
        /// <summary>
        /// Callers treat a null result as no number to check and skip their rule for that field.
        /// </summary>
        private Length tryGetValue(String value) {
            return LengthInterpreter.tryParse(value, decimalPoint);
        }
    
        /// <summary>
        /// Checks the eight length fields in a fixed order; each call reads the error list from the
        /// state returned by the previous one, so the errors accumulate in a single list.
        /// </summary>
        private PageSetupDialogState validateCorrectness(PageSetupDialogState state) {
            PageSetupCommandInvoker invoker = this;
            state = invoker.validateField(state, state.getWidth(), PageSetupError.createWidthNotGiven(), PageSetupError.createWidthInvalid());
            state = invoker.validateField(state, state.getHeight(), PageSetupError.createHeightNotGiven(), PageSetupError.createHeightInvalid());
            state = invoker.validateField(state, state.getLeft(), PageSetupError.createLeftNotGiven(), PageSetupError.createLeftInvalid());
            state = invoker.validateField(state, state.getRight(), PageSetupError.createRightNotGiven(), PageSetupError.createRightInvalid());
            state = invoker.validateField(state, state.getTop(), PageSetupError.createTopNotGiven(), PageSetupError.createTopInvalid());
            state = invoker.validateField(state, state.getBottom(), PageSetupError.createBottomNotGiven(), PageSetupError.createBottomInvalid());
            state = invoker.validateField(state, state.getHeader(), PageSetupError.createHeaderNotGiven(), PageSetupError.createHeaderInvalid());
            state = invoker.validateField(state, state.getFooter(), PageSetupError.createFooterNotGiven(), PageSetupError.createFooterInvalid());
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    
        /// <summary>
        /// Keeps at most one of the two errors for a field: empty text sets emptyError and clears
        /// invalidError, while non-empty text clears emptyError and sets invalidError exactly when
        /// the parser rejects it. Text that parses clears both errors. Only the exact empty string
        /// counts as empty; text made of spaces goes to the parser.
        /// </summary>
        private PageSetupDialogState validateField(PageSetupDialogState state, String value, PageSetupError emptyError, PageSetupError invalidError) {
            PageSetupErrors errors = state.getErrors();
            int emptyErrorPos = errors.find(emptyError);
            int invalidErrorPos = errors.find(invalidError);
            if (StringImpl.equals(value, (object)"")) {
                if (emptyErrorPos == -1) {
                    errors = errors.add(emptyError);
                }
                if (invalidErrorPos != -1) {
                    errors = errors.remove(invalidErrorPos);
                }
            } else {
                if (!StringImpl.equals(value, (object)"")) {
                    if (emptyErrorPos != -1) {
                        errors = errors.remove(emptyErrorPos);
                    }
                    // The parsed result is used only to decide validity; the field keeps its text,
                    // and later checks parse it again.
                    Length width = LengthInterpreter.tryParse(value, decimalPoint);
                    if ((object)width == null) {
                        if (invalidErrorPos == -1) {
                            errors = errors.add(invalidError);
                        }
                    } else {
                        if (invalidErrorPos != -1) {
                            errors = errors.remove(invalidErrorPos);
                        }
                    }
                }
            }
            state = state.setErrors(errors);
            PageSetupDialogState retPageSetupDialogState;
            return retPageSetupDialogState = state;
        }
    }
}
