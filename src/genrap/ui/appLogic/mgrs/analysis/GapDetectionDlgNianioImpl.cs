/*
 * Drives a gap-detection dialog as a state machine: invoke takes the current GapDetectionDlgState
 * and one command, hands it to a matching handler, and returns the resulting state. Handlers never
 * touch widgets directly; they push GapDetectionDlgExtCmd values into the acc sink, which the view
 * side consumes. The entity interface given at construction parses typed expressions and resolves
 * their types, and the resolved type decides which controls are enabled. Three state flags
 * (isExprOk, isGapOk, gapEnable) are combined by updateMsg into the status message and the OK
 * button's enabled state, so gapEnable must be updated by updateEnable before updateMsg runs.
 */
namespace genrap.ui.appLogic.mgrs.analysis {
    using genrap.ui.appLogic.filter;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.query;
    using genrap.ui.appLogic.dialog;

    /// <summary>
    /// Implements GapDetectionDlgNianioIntf; state is always passed in and returned, and the only
    /// instance field is the entity interface.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/analysis/GapDetectionDlgNianioIntf;")]
    public class GapDetectionDlgNianioImpl : GapDetectionDlgNianioIntf {
        /// <summary>
        /// Used only by doSetExpr, to parse the typed expression text and to resolve the data type
        /// of the parsed expression.
        /// </summary>
        private readonly genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityIntf;

        /// <summary>
        /// Stores the entity interface as given; the constructor does no null check, so a null
        /// value fails only on the first expression command.
        /// </summary>
        public GapDetectionDlgNianioImpl(genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityIntf) {
            this.entityIntf = entityIntf;
        }

        /// <summary>
        /// Every state setter returns a state that must be reassigned, so each branch that changes
        /// state writes the result back into state. OkPressed, FormatPressed and ShowExprCreator
        /// only emit commands and leave state as it was.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd cmd, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            GapDetectionDlgNianioImpl generatedSelfObject = this;
            if (cmd.isStart()) {
                state = this.doStart(state, acc);
            }
            else {
                if (cmd.isOkPressed()) {
                    this.doOkPressed(state, acc);
                }
                else {
                    if (cmd.isFormatPressed()) {
                        this.doFormatPressed(state, acc);
                    }
                    else {
                        if (cmd.isSetColor()) {
                            state = this.doSetColor(state, acc, cmd.asSetColor());
                        }
                        else {
                            if (cmd.isCancel()) {
                                state = this.doCancel(state, acc);
                            }
                            else {
                                if (cmd.isSelectResult()) {
                                    state = this.doSelectResult(state, acc, cmd.asSelectResult());
                                }
                                else {
                                    if (cmd.isSetShowGap()) {
                                        state = this.doSetShowGapValue(state, acc);
                                    }
                                    else {
                                        if (cmd.isSetShowGapRange()) {
                                            state = this.doSetShowGapRange(state, acc);
                                        }
                                        else {
                                            if (cmd.isSetNullAsGap()) {
                                                state = this.doSetNullAsGap(state, acc);
                                            }
                                            else {
                                                if (cmd.isSetDataType()) {
                                                    state = this.doSetDataType(state, acc, cmd.asSetDataType());
                                                }
                                                else {
                                                    if (cmd.isSetGapValue()) {
                                                        state = this.doSetGapValue(state, acc, cmd.asSetGapValue());
                                                    }
                                                    else {
                                                        if (cmd.isSetField()) {
                                                            state = this.doSetField(state, acc, cmd.asSetField());
                                                        }
                                                        else {
                                                            if (cmd.isShowExprPanel()) {
                                                                state = this.doShowExprPanel(state, acc);
                                                            }
                                                            else {
                                                                if (cmd.isShowFieldPanel()) {
                                                                    state = this.doShowFieldPanel(state, acc);
                                                                }
                                                                else {
                                                                    if (cmd.isShowExprCreator()) {
                                                                        acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createShowExprCreator());
                                                                    }
                                                                    else {
                                                                        if (cmd.isSetExpr()) {
                                                                            state = this.doSetExpr(state, acc, cmd.asSetExpr());
                                                                        }
                                                                        else {
                                                                            // A command kind with no branch here is not ignored:
                                                                            // invoke throws the exception built by
                                                                            // ocean.common.Err.errM from the command.
                                                                            throw ocean.common.Err.errM(cmd);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Resets the status line to the black info message when the dialog opens; the state itself
        /// and the OK button are left as they are.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doStart(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsg(genrap.ui.appLogic.mgrs.types.Msgs.createInfo()));
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsgColor(genrap.ui.appLogic.mgrs.types.MsgColor.createBlack()));
            return state;
        }

        /// <summary>
        /// Handles typed expression text: echoes it, stores it as the Expr form of the field,
        /// parses it, and derives the data type that drives control enabling and the message.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetExpr(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, string exprStr) {
            GapDetectionDlgNianioImpl generatedSelfObject = this;
            // The raw text is echoed and stored before parsing, so the view and state keep exactly
            // what was typed even when it does not parse.
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetExpr(exprStr));
            state = state.setField(genrap.ui.appLogic.mgrs.types.Field.createExpr(exprStr));
            // The result is stored even when it is null, so a failed parse replaces any earlier
            // good expression in state.
            genrap.odl.intf.types.expr.ValueExpr newValueExpr = this.entityIntf.tryParse(exprStr);
            state = state.setExpr(newValueExpr);
            // Starting from Error means the failed-parse path hands Error to updateEnable, which
            // disables gap, data type and add options and sets gapEnable to false.
            genrap.odl.intf.types.query.DataTypeExt dataType = genrap.odl.intf.types.query.DataTypeExt.createError();
            // A null result from tryParse is treated as a parse failure; on that path the data
            // type in state is not changed.
            if (newValueExpr == default(genrap.odl.intf.types.expr.ValueExpr)) {
                state = state.setIsExprOk(false);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapDisable());
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeDisable());
            }
            else {
                state = state.setIsExprOk(true);
                genrap.odl.intf.types.datatypes.DataType type = this.entityIntf.tryResolveType(newValueExpr);
                // A parsable expression whose type cannot be resolved is mapped to the Error type.
                // Example: the text parses but tryResolveType returns null, so isExprOk is true,
                // the DataTypeExt is Error, gapEnable becomes false, and updateMsg shows the black
                // info message with OK enabled.
                if (type == default(genrap.odl.intf.types.datatypes.DataType)) {
                    type = genrap.odl.intf.types.datatypes.DataType.createError();
                }

                dataType = generatedSelfObject.getDataTypeExt(type);
                state = state.setDataType(dataType);
            }

            // updateEnable must run before updateMsg, because updateMsg reads the gapEnable flag
            // that updateEnable writes.
            state = generatedSelfObject.updateEnable(acc, state, dataType);
            generatedSelfObject.updateMsg(acc, state);
            return state;
        }

        /// <summary>
        /// Handles a field picked from the list; a picked reference is taken as a valid expression,
        /// so isExprOk is set to true without any parsing.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetField(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, genrap.logic.intf.types.ValueRefExpr expr) {
            GapDetectionDlgNianioImpl generatedSelfObject = this;
            state = state.setIsExprOk(true);
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetField(expr));
            // The data type comes from the type carried by the reference itself, not from the
            // entity interface.
            genrap.odl.intf.types.query.DataTypeExt dataType = this.getDetectionExpr(expr, state);
            // updateEnable reads only the dataType argument, not the state's stored data type, so
            // storing the data type after it does not change the result.
            state = generatedSelfObject.updateEnable(acc, state, dataType);
            state = state.setDataType(dataType);
            // Only the field is replaced; the parsed expression stored by doSetExpr is left as it
            // was.
            state = state.setField(genrap.ui.appLogic.mgrs.types.Field.createValueRef(expr));
            generatedSelfObject.updateMsg(acc, state);
            return state;
        }

        /// <summary>
        /// Switches the visible panel to expression entry and records that choice so state matches
        /// the view.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doShowExprPanel(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createShowExprPanel());
            state = state.setActivePanel(genrap.ui.appLogic.mgrs.types.ActivePanel.createExpr());
            return state;
        }

        /// <summary>
        /// Switches the visible panel to the field list and records that choice in state.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doShowFieldPanel(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createShowFieldPanel());
            state = state.setActivePanel(genrap.ui.appLogic.mgrs.types.ActivePanel.createFields());
            return state;
        }

        /// <summary>
        /// Validates the gap text: the raw text is echoed, and only a non-negative integer is
        /// stored as the gap.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetGapValue(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, string gap) {
            GapDetectionDlgNianioImpl generatedSelfObject = this;
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapValue(gap));
            java.lang.Integer val = genrap.ui.appLogic.dialog.ValidatorHelper.tryParseInt(gap);
            // isGapOk is cleared before parsing, so a bad entry invalidates a previously good gap
            // while the last stored gap number stays in state.
            state = state.setIsGapOk(false);
            // A null from tryParseInt means the text is not an integer. Examples: "5" sets gap to
            // 5 with isGapOk true; "0" is accepted; "-3" and "abc" leave isGapOk false.
            if (val != default(java.lang.Integer)) {
                int parsedInt = val.intValue();
                if (parsedInt >= 0) {
                    state = state.setIsGapOk(true);
                    state = state.setGap(parsedInt);
                    generatedSelfObject.updateMsg(acc, state);
                    return state;
                }
            }

            // Reached for unparsable or negative input; updateMsg then shows the gap error and
            // disables OK, but only while gapEnable is true.
            generatedSelfObject.updateMsg(acc, state);
            return state;
        }

        /// <summary>
        /// Only a date part can be chosen, so the stored type always becomes datetime with that
        /// part; enabling and the message are not recomputed here.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetDataType(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, genrap.odl.intf.types.expr.DatePart part) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataType(part));
            return state.setDataType(genrap.odl.intf.types.query.DataTypeExt.createDatetime(part));
        }

        /// <summary>
        /// The colour is nested three levels deep, so the font style and style modifier are each
        /// rebuilt with the new background colour and written back in turn.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetColor(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, genrap.reportschema.@base.Color color) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetColor(color));
            return state.setStyleModifier(state.getStyleModifier().setFontStyle(state.getStyleModifier().getFontStyle().setBgColor(color)));
        }

        /// <summary>
        /// Flips the show-gap flag and emits the matching set or unset command so the checkbox
        /// follows the state.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetShowGapValue(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            if (state.getShowGapValue() == true) {
                state = state.setShowGapValue(false);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createUnsetShowGap());
            }
            else {
                state = state.setShowGapValue(true);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetShowGap());
            }

            return state;
        }

        /// <summary>
        /// Flips the show-gap-range flag and emits the matching set or unset command.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetShowGapRange(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            if (state.getShowGapRange() == true) {
                state = state.setShowGapRange(false);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createUnsetShowGapRange());
            }
            else {
                state = state.setShowGapRange(true);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetShowGapRange());
            }

            return state;
        }

        /// <summary>
        /// Flips the null-as-gap flag and emits the matching set or unset command.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSetNullAsGap(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            if (state.getNullAsGap() == true) {
                state = state.setNullAsGap(false);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createUnsetNullAsGap());
            }
            else {
                state = state.setNullAsGap(true);
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetNullAsGap());
            }

            return state;
        }

        /// <summary>
        /// Result type works as a pair of exclusive choices: the chosen one is selected and the
        /// other deselected. Select also enables the select options, and Filter disables them.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doSelectResult(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, genrap.ui.appLogic.mgrs.types.ResultType type) {
            if (type.isSelect()) {
                state = state.setResultType(genrap.ui.appLogic.mgrs.types.ResultType.createSelect());
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSelectResult(genrap.ui.appLogic.mgrs.types.ResultType.createSelect()));
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createDeselectResult(genrap.ui.appLogic.mgrs.types.ResultType.createFilter()));
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetSelectOptionsEnable());
            }
            else {
                if (type.isFilter()) {
                    state = state.setResultType(genrap.ui.appLogic.mgrs.types.ResultType.createFilter());
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSelectResult(genrap.ui.appLogic.mgrs.types.ResultType.createFilter()));
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createDeselectResult(genrap.ui.appLogic.mgrs.types.ResultType.createSelect()));
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetSelectOptionsDisable());
                }
                else {
                    // A result type that is neither Select nor Filter throws instead of leaving
                    // the selection unchanged.
                    throw ocean.common.Err.errM(type);
                }
            }

            return state;
        }

        /// <summary>
        /// Only asks the view to cancel; the state is returned unchanged.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState doCancel(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createCancel());
            return state;
        }

        /// <summary>
        /// Returns nothing, so invoke keeps its current state; the close command is the only
        /// effect.
        /// </summary>
        private void doOkPressed(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createClose());
        }

        /// <summary>
        /// Only forwards the format request to the view; the state is not changed.
        /// </summary>
        private void doFormatPressed(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc) {
            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createFormatPressed());
        }

        /// <summary>
        /// Sets which controls are usable for a data type and returns the state with gapEnable set.
        /// Integer and decimal enable gap and add options; boolean, string and error disable gap,
        /// data type and add options; datetime enables all three. Only datetime enables the
        /// data-type chooser.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState updateEnable(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.odl.intf.types.query.DataTypeExt dataType) {
            // gapEnable defaults to true; only the boolean, string and error branches set it back
            // to false.
            state = state.setGapEnable(true);
            if (dataType.isInteger()) {
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeDisable());
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapEnable());
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetAddOptionsEnable());
            }
            else {
                if (dataType.isBoolean()) {
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeDisable());
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapDisable());
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetAddOptionsDisable());
                    state = state.setGapEnable(false);
                }
                else {
                    if (dataType.isDecimal()) {
                        acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeDisable());
                        acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapEnable());
                        acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetAddOptionsEnable());
                    }
                    else {
                        if (dataType.isString()) {
                            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeDisable());
                            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapDisable());
                            acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetAddOptionsDisable());
                            state = state.setGapEnable(false);
                        }
                        else {
                            if (dataType.isDatetime()) {
                                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapEnable());
                                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeEnable());
                                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetAddOptionsEnable());
                            }
                            else {
                                if (dataType.isError()) {
                                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetDataTypeDisable());
                                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetGapDisable());
                                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetAddOptionsDisable());
                                    state = state.setGapEnable(false);
                                }
                                else {
                                    // A DataTypeExt kind outside the six handled above throws
                                    // rather than leaving controls in their previous state.
                                    throw ocean.common.Err.errM(dataType);
                                }
                            }
                        }
                    }
                }
            }

            return state;
        }

        /// <summary>
        /// Maps a resolved DataType to the DataTypeExt used by the dialog. Datetime gets Day as its
        /// starting date part, which doSetDataType can later replace.
        /// </summary>
        private genrap.odl.intf.types.query.DataTypeExt getDataTypeExt(genrap.odl.intf.types.datatypes.DataType type) {
            genrap.odl.intf.types.query.DataTypeExt returnValue_;
            if (type.isInteger()) {
                returnValue_ = genrap.odl.intf.types.query.DataTypeExt.createInteger();
            }
            else {
                if (type.isBoolean()) {
                    returnValue_ = genrap.odl.intf.types.query.DataTypeExt.createBoolean();
                }
                else {
                    if (type.isDecimal()) {
                        returnValue_ = genrap.odl.intf.types.query.DataTypeExt.createDecimal();
                    }
                    else {
                        if (type.isString()) {
                            returnValue_ = genrap.odl.intf.types.query.DataTypeExt.createString();
                        }
                        else {
                            if (type.isDatetime()) {
                                returnValue_ = genrap.odl.intf.types.query.DataTypeExt.createDatetime(genrap.odl.intf.types.expr.DatePart.createDay());
                            }
                            else {
                                if (type.isError()) {
                                    returnValue_ = genrap.odl.intf.types.query.DataTypeExt.createError();
                                }
                                else {
                                    // An unhandled DataType kind throws, so every type reaching
                                    // updateEnable is one of the six it handles.
                                    throw ocean.common.Err.errM(type);
                                }
                            }
                        }
                    }
                }
            }

            return returnValue_;
        }

        /// <summary>
        /// A ValueRefExpr is either a plain reference or an attribute reference; both carry a type,
        /// which is mapped through getDataTypeExt. Any other kind throws.
        /// </summary>
        private genrap.odl.intf.types.query.DataTypeExt getDetectionExpr(genrap.logic.intf.types.ValueRefExpr expr, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state) {
            GapDetectionDlgNianioImpl generatedSelfObject = this;
            genrap.odl.intf.types.query.DataTypeExt r;
            if (expr.isRefExpr()) {
                genrap.logic.intf.types.RefFilterExpr refExpr = expr.asRefExpr();
                r = generatedSelfObject.getDataTypeExt(refExpr.getType());
            }
            else {
                if (expr.isAttrRefExpr()) {
                    genrap.logic.intf.types.AttrRefExpr attrRefExpr = expr.asAttrRefExpr();
                    r = generatedSelfObject.getDataTypeExt(attrRefExpr.getType());
                }
                else {
                    throw ocean.common.Err.errM(expr);
                }
            }

            return r;
        }

        /// <summary>
        /// Chooses among three outcomes. An expression error takes precedence: red ErrExpr and OK
        /// disabled, whatever the gap state. Otherwise, a bad gap counts only while the gap is
        /// enabled.
        /// </summary>
        private void updateMsg(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM acc, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state) {
            if (state.getIsExprOk() == true) {
                // Example: isExprOk true, isGapOk false and gapEnable true give red ErrGapValue
                // with OK disabled. If gapEnable is false, as for a string field, the same bad gap
                // gives the black info message with OK enabled.
                if (!state.getIsGapOk() && state.getGapEnable()) {
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsgColor(genrap.ui.appLogic.mgrs.types.MsgColor.createRed()));
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsg(genrap.ui.appLogic.mgrs.types.Msgs.createErrGapValue()));
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetOkDisable());
                }
                else {
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsgColor(genrap.ui.appLogic.mgrs.types.MsgColor.createBlack()));
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsg(genrap.ui.appLogic.mgrs.types.Msgs.createInfo()));
                    acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetOkEnable());
                }
            }
            else {
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsgColor(genrap.ui.appLogic.mgrs.types.MsgColor.createRed()));
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetMsg(genrap.ui.appLogic.mgrs.types.Msgs.createErrExpr()));
                acc.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.createSetOkDisable());
            }
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this before returning the base MemberwiseClone copy; its
        /// attribute declares CloneNotSupportedException as thrown.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
