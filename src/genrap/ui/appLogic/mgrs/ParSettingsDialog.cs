/*
 * Runs a modal OK/Cancel dialog for paragraph formatting and returns only what the user changed,
 * as a ParSettingsModify. The static tryShow builds an instance. Its constructor turns the
 * starting ELStyle into one ParSetInputs snapshot held in a SimpleModel, wraps that in an
 * equality-checking cached model, and builds the alignment, indent and spacing rows. Every control
 * shows its value through a FilterModel over the cached model and sends edits to an ArgProc, which
 * reads the snapshot, replaces one part and writes the whole snapshot back. After the dialog
 * closes, the instance tryShow reads the final snapshot and converts each part into a schema
 * value, with null for untouched, empty or invalid entries; lengths are printed and parsed in
 * centimetres using the dictionary's decimal point.
 */
using System;

namespace genrap.ui.appLogic.mgrs {
    /// <summary>
    /// Modal paragraph-settings dialog. All entered values live in one immutable ParSetInputs
    /// snapshot held by parSettingsSM. Each control reads it through a filter and writes a new
    /// snapshot back through an ArgProc, so every edit replaces the whole snapshot.
    /// </summary>
    public class ParSettingsDialog
    {
        /// <summary>
        /// Constant model holding Java TRUE. It fills the enabled slot of the left, right, before
        /// and after fields, which keeps those fields editable whatever kinds are chosen. It is
        /// also the second argument of all three ListActions.
        /// </summary>
        private readonly ocean.models.Model MODEL_TRUE;
        /// <summary>
        /// The one mutable holder of dialog state. The constructor seeds it. The set procs,
        /// AlignProc and the two kind procs each read it and write back a new snapshot. The
        /// instance tryShow reads its last value once the dialog has closed.
        /// </summary>
        private readonly ocean.models.SimpleModel parSettingsSM;
        /// <summary>
        /// Read-only view of parSettingsSM for the controls. Every FilterModel in the panels is
        /// built on this view rather than on the raw model, so the comparator decides when a stored
        /// snapshot counts as new.
        /// </summary>
        private readonly ocean.models.Model parSettingsM;
        /// <summary>
        /// Do-nothing callback, given as the second argument of each createComboBox call in the
        /// three panel builders.
        /// </summary>
        private readonly ocean.common.Proc EMPTY_PROC;
        private readonly ocean.common.ArgProc EMPTY_ARG_PROC;
        /// <summary>
        /// Source of every label and of the decimal-point entry. The decimal point is not cached in
        /// a field. It is looked up again in getLength, in both kind procs and in the Multiple
        /// branch of tryConvertSpacingToRSLineSpacing, so printing and parsing use the same entry.
        /// </summary>
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Created in the constructor before the panels, because each InputField built by the add
        /// methods receives it. OkCancelDialog.show later displays it, with the focus transfer set
        /// on it.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.DialogContent content;
        private readonly System.String EMPTYSTRING;
        /// <summary>
        /// Supplies the upper bounds for validation. Its width limits the left, right and by
        /// fields, which are horizontal amounts. Its height limits the before, after and at fields,
        /// which are vertical.
        /// </summary>
        private genrap.reportschema.document.PageDim pageSize;
        /// <summary>
        /// Focus target handed to content at the end of the constructor. It holds
        /// CompsHelper.EMPTY_PROC until addGeneralPanel replaces it with the alignment box's own
        /// focus transfer.
        /// </summary>
        private ocean.common.Proc initialFocusTransfer;

        /// <summary>
        /// Private, so the dialog is only reached through the static tryShow. That way the panel,
        /// the model and the focus transfer are always built before the dialog is shown.
        /// </summary>
        private ParSettingsDialog(genrap.ui.framework.ParentComp pc, genrap.reportschema.document.PageDim pageSize, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.logic.intf.types.ELStyle initStyle, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.ui.lang.Dictionary dictionary, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
            // The constant model and the empty procs are created first, because the panel builders
            // called at the end of the constructor pass them to the controls they create.
            this.MODEL_TRUE = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
            this.EMPTY_PROC = new EmptyProc(this);
            this.EMPTY_ARG_PROC = new EmptyArgProc(this);
            this.EMPTYSTRING = "";
            this.initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
            // Only the first character of the dictionary's decimal-point entry is used. Lengths
            // are printed and parsed with the same character, so a value shown here reads back
            // unchanged.
            System.Char  decimalPoint = ((System.String) dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
            // dictionary and pageSize are stored before any panel is built. The validators, labels
            // and kind procs reach them through this, not through the constructor parameters.
            this.dictionary = dictionary;
            this.pageSize = pageSize;
            genrap.reportschema.document.RSTextAlign  rsAlign = initStyle.tryGetTextAlign();
            genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone  align;
            // A style without an alignment starts as None. That also decides later whether None
            // appears in the alignment list at all.
            if (rsAlign == null) {
                align = genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createNone();
            }
            else {
                // Only Center, Justify, Left and Right are translated; any other stored alignment
                // throws inside the converter instead of falling back to None.
                align = this.convertRSTextAlignToTextAlignFormatOrNone(rsAlign);
            }
            genrap.reportschema.document.RSLineSpacing  rsLineSpacing = initStyle.tryGetLineSpacing();
            genrap.ui.appLogic.mgrs.types.Spacing  spacing;
            // With no line spacing in the style, the kind is NoChanges with empty text. On OK such
            // a pair yields no line-spacing change.
            if (rsLineSpacing == null) {
                spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(""), genrap.ui.appLogic.mgrs.types.SpacingKind.createNoChanges());
            }
            else {
                // A stored Accurate, AtLeast or Multiple value becomes a kind plus field text; the
                // converter picks a preset kind for the exact factors 1, 1.5 and 2.
                spacing = this.convertRSLineSpacingToSpacing(rsLineSpacing, decimalPoint);
            }
            genrap.reportschema.document.RSTextIndent  rsIndent = initStyle.tryGetIndentation();
            genrap.ui.appLogic.mgrs.types.Indentation  indentation;
            // Same rule for indentation: no indent in the style gives NoChanges with empty text,
            // so nothing is written back unless the user picks a kind.
            if (rsIndent == null) {
                indentation = genrap.ui.appLogic.mgrs.types.Indentation.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(""), genrap.ui.appLogic.mgrs.types.IndentationKind.createNoChanges());
            }
            else {
                // A stored first-line, hanging or None indent becomes a kind plus by text; any
                // other stored indent throws in the converter.
                indentation = this.convertRSTextIndentToIndentation(rsIndent, decimalPoint);
            }
            // Each side of the margin is fetched with a tryGet call and may be null.
            // getLengthInput turns a null side into an empty field, and on OK an empty field means
            // that side is left unchanged.
            genrap.logic.intf.types.MarginModify  margin = initStyle.getMargin();
            // The initial alignment is passed twice, as the initial and as the selected value.
            // Comparing the two on OK is how an untouched alignment is recognised. Top and bottom
            // margins become the Before and After fields; left and right keep their names.
            this.parSettingsSM = new ocean.models.SimpleModel(genrap.ui.appLogic.mgrs.types.ParSetInputs.create(align, align, this.getLengthInput(margin.tryGetTop(), decimalPoint), this.getLengthInput(margin.tryGetBottom(), decimalPoint), spacing, this.getLengthInput(margin.tryGetLeft(), decimalPoint), this.getLengthInput(margin.tryGetRight(), decimalPoint), indentation));
            // Controls watch this cached wrapper rather than the raw model. ParSetInputsComparator
            // decides value equality, so writing back an equal snapshot need not count as a
            // change.
            this.parSettingsM = new genrap.ui.appLogic.dialog.CachedModelBeta(this.parSettingsSM.getModel(), new ParSetInputsComparator(this));
            // In every createConstrain call below, the first pair of numbers is the column span
            // and the second pair the row span, each with an exclusive end. Columns run 0 to 5: a
            // label in column 0, a field over columns 1 and 2, a second label in column 3 and a
            // second field in column 4.
            genrap.ui.framework.Panel  panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // The header label and the panel handle go into content here, before any InputField
            // exists. Each field created by the add methods is handed this content, so this line
            // must stay ahead of createAlignmentPanel.
            this.content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getParDialogLabel()), panel.getHandle());
            // Building the panels reassigns initialFocusTransfer, because addGeneralPanel stores
            // the alignment box's focus transfer. It must therefore run before the next line, or
            // the dialog would keep the empty focus proc from the field initialiser.
            this.createAlignmentPanel(panel, pc, cFactory);
            this.content.setInitialFocusTransfer(this.initialFocusTransfer);
        }

        /// <summary>
        /// Turns an optional margin length into field text in centimetres. A missing length gives
        /// an empty valid input, which tryGetMargin maps back to "no change".
        /// </summary>
        private genrap.ui.appLogic.dialog.types.StringInput getLengthInput(genrap.reportschema.@base.Length lengthOrNull, System.Char decimalPoint) {
            // Always returns a valid input. Only its text differs between the null and non-null
            // cases, so a margin the style does not set starts as a field the validators accept.
            genrap.ui.appLogic.dialog.types.StringInput  input;
            if (lengthOrNull == null) {
                input = genrap.ui.appLogic.dialog.types.StringInput.createValid("");
            }
            else {
                // On OK this text is parsed back by getLength even if the user never edits it, so
                // an existing margin is reported again as a value. Print and tryParse must
                // therefore agree on unit and decimal point, which is why both use centimetres and
                // the same dictionary entry.
                input = genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(lengthOrNull, genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint));
            }
            return input;
        }

        /// <summary>
        /// Entry point. Returns only the settings the user changed, null on Cancel, and throws for
        /// any other dialog result.
        /// </summary>
        public static genrap.logic.intf.types.ParSettingsModify tryShow(genrap.ui.framework.ParentComp pc, genrap.reportschema.document.PageDim pageSize, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.logic.intf.types.ELStyle initStyle, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.ui.lang.Dictionary dictionary, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
            // The constructor builds the snapshot, the panels and the focus transfer; nothing is
            // on screen yet.
            ParSettingsDialog  dialog = new ParSettingsDialog(pc, pageSize, cFactory, gFactory, initStyle, errorDialog, dictionary, userColorM, configMM);
            // The instance overload shows the dialog, waits for the result and turns the final
            // snapshot into the returned settings, or null on Cancel.
            genrap.logic.intf.types.ParSettingsModify  result = dialog.tryShow(pc, cFactory, initStyle);
            return result;
        }

        /// <summary>
        /// All conversions below run whatever the result is. Each one yields null on Cancel, and
        /// the assembled settings are only returned on OK.
        /// </summary>
        private genrap.logic.intf.types.ParSettingsModify tryShow(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.logic.intf.types.ELStyle initStyle) {
            // show returns only after the dialog is closed, so the snapshot read on the next line
            // holds the user's last edits.
            genrap.ui.appLogic.dialog.types.DialogResult  dialogResult = genrap.ui.appLogic.dialog.OkCancelDialog.show(pc, cFactory, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getParDialogName()), this.content, this.dictionary);
            // Read from parSettingsSM directly. The cached view exists for the controls, and at
            // this point both hold the same snapshot.
            genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.parSettingsSM.get());
            // The comparison uses the initial alignment stored in the snapshot by the constructor,
            // not a fresh read of initStyle, so the no-change test matches what the dialog started
            // with.
            genrap.reportschema.document.RSTextAlign  align = this.tryCheckAlign(inputs.getInitialAlign(), inputs.getSelectedAlign(), dialogResult);
            // MarginModify.create takes left, right, before, after in that order. Before and after
            // carry the spacing-above and spacing-below fields.
            genrap.logic.intf.types.MarginModify  margin = genrap.logic.intf.types.MarginModify.create(this.tryGetMargin(inputs.getLeft()), this.tryGetMargin(inputs.getRight()), this.tryGetMargin(inputs.getBefore()), this.tryGetMargin(inputs.getAfter()));
            // The line-spacing and indent converters receive the dialog result too, so each
            // returns null on Cancel without a check here. The margin sides are converted
            // regardless and simply discarded on Cancel.
            genrap.ui.appLogic.mgrs.types.Spacing  spacing = inputs.getLineSpacing();
            genrap.reportschema.document.RSLineSpacing  lineSpacing = this.tryConvertSpacingToRSLineSpacing(spacing, dialogResult);
            genrap.ui.appLogic.mgrs.types.Indentation  indentation = inputs.getIndentation();
            genrap.reportschema.document.RSTextIndent  textIndent = this.tryConvertIndentationToRSTextIndent(indentation, dialogResult);
            // Tab settings and borders are not edited here. They are always passed as nulls, which
            // marks them as left unchanged.
            genrap.logic.intf.types.HTabSettingsModify  hTabSettings = genrap.logic.intf.types.HTabSettingsModify.create((genrap.reportschema.@base.Length) null, (genrap.logic.intf.types.HTabPosModify) null);
            // Arguments are tab settings, alignment, borders, margins, line spacing and indent, in
            // that order. On Cancel this object is still built from null parts, then dropped in
            // the branch below.
            genrap.logic.intf.types.ParSettingsModify  settings = genrap.logic.intf.types.ParSettingsModify.create(hTabSettings, align, (genrap.logic.intf.types.BorderModify) null, margin, lineSpacing, textIndent);
            genrap.logic.intf.types.ParSettingsModify  result;
            if (dialogResult.isOK()) {
                result = settings;
            }
            else {
                if (dialogResult.isCANCEL()) {
                    result = null;
                }
                else {
                    // Only OK and Cancel are expected. Any other dialog result is treated as an
                    // error rather than silently ignored.
                    throw ocean.common.Err.errM(dialogResult);
                }
            }
            return result;
        }

        /// <summary>
        /// Reduces the alignment choice to a change, or to null for none. For example, initial Left
        /// with Right selected returns Right; Left with Left returns null. An initial None with a
        /// selected value returns that value. When an alignment was set but None is now selected,
        /// the initial alignment itself is returned.
        /// </summary>
        private genrap.reportschema.document.RSTextAlign tryCheckAlign(genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone initialAlign, genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone selectedAlign, genrap.ui.appLogic.dialog.types.DialogResult result) {
            genrap.reportschema.document.RSTextAlign  align;
            // Only OK compares the two values. Cancel gives null, and any other result throws, the
            // same split the other try converters use.
            if (result.isOK()) {
                // None can only be selected when the initial value was None, because the list
                // shown then is the one containing None.
                if (initialAlign.isNone()) {
                    if (selectedAlign.isNone()) {
                        // Both None: the style had no alignment and none was picked, so nothing is
                        // reported.
                        align = null;
                    }
                    else {
                        if (selectedAlign.isCenter() || selectedAlign.isJustify() || selectedAlign.isLeft() || selectedAlign.isRight()) {
                            align = this.tryConvertTextAlignFormatOrNoneToRSTextAlign(selectedAlign);
                        }
                        else {
                            throw ocean.common.Err.errM(selectedAlign);
                        }
                    }
                }
                else {
                    // An initial value outside the four known alignments throws. This keeps the
                    // method in step with addGeneralPanel, which rejects the same values when it
                    // builds the list.
                    if (initialAlign.isCenter() || initialAlign.isLeft() || initialAlign.isRight() || initialAlign.isJustify()) {
                        if (selectedAlign.isNone()) {
                            align = this.tryConvertTextAlignFormatOrNoneToRSTextAlign(initialAlign);
                        }
                        else {
                            if (selectedAlign.isCenter() || selectedAlign.isLeft() || selectedAlign.isRight() || selectedAlign.isJustify()) {
                                // Choosing the same alignment the paragraph already has is not
                                // reported as a change.
                                if (selectedAlign.eq(initialAlign)) {
                                    align = null;
                                }
                                else {
                                    align = this.tryConvertTextAlignFormatOrNoneToRSTextAlign(selectedAlign);
                                }
                            }
                            else {
                                throw ocean.common.Err.errM(selectedAlign);
                            }
                        }
                    }
                    else {
                        throw ocean.common.Err.errM(initialAlign);
                    }
                }
            }
            else {
                if (result.isCANCEL()) {
                    align = null;
                }
                else {
                    throw ocean.common.Err.errM(result);
                }
            }
            return align;
        }

        /// <summary>
        /// Layout rows run top to bottom as general (0–1), indent (2–4) and spacing (5–8). Each add
        /// method places its own rows, so the call order does not affect placement.
        /// </summary>
        private void createAlignmentPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory) {
            // addGeneralPanel reads the initial alignment from parSettingsSM, so the snapshot must
            // exist before this method runs. The constructor ensures that by creating the model
            // first.
            this.addGeneralPanel(cFactory, panel);
            this.addSpacingPanel(cFactory, panel);
            this.addIndentPanel(cFactory, panel);
        }

        /// <summary>
        /// Builds the indentation rows. Left and right indents are optional fields limited to 0 up
        /// to the page width. The "by" field is tied to the chosen indent kind.
        /// </summary>
        private void addIndentPanel(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.framework.Panel panel) {
            // Indent section header, spanning all five columns on row 2.
            panel.add(cFactory.createDivider(this.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getPlainIndent())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 5, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INSETS));
            // Each field model is a projection of the shared cached model, so any snapshot change
            // refreshes every field.
            ocean.models.Model  leftModel = new ocean.models.FilterModel(this.parSettingsM, new LeftFilter(this));
            ocean.models.Model  rightModel = new ocean.models.FilterModel(this.parSettingsM, new RightFilter(this));
            // Each proc writes a new snapshot into parSettingsSM. The FilterModel views over
            // parSettingsM then show the changed part, along with anything another control
            // changed.
            ocean.common.ArgProc  setLeft = new SetLeftProc(this);
            ocean.common.ArgProc  setRight = new SetRightProc(this);
            ocean.common.ArgProc  setIndentationBy = new SetIndentationByProc(this);
            ocean.common.ArgProc  setKind = new IndentKindProc(this);
            // Turns each indentation kind into its localized combo label.
            genrap.ui.compLib.@base.ListFilter  kindFilter = new IndentKindListFilter(this);
            // The list order fixes the combo order. NoChanges comes first so a style without
            // indentation shows "no change" selected.
            genrap.ui.appLogic.mgrs.types.IndentationKind[]  kinds = new genrap.ui.appLogic.mgrs.types.IndentationKind[] {
                genrap.ui.appLogic.mgrs.types.IndentationKind.createNoChanges(),
                genrap.ui.appLogic.mgrs.types.IndentationKind.createNone(),
                genrap.ui.appLogic.mgrs.types.IndentationKind.createFirstLine(),
                genrap.ui.appLogic.mgrs.types.IndentationKind.createHanging()
            };
            // The combo shows the kind that CurrentIndentKindFilter returns and offers the kinds
            // array in its order. It labels items through kindFilter and passes a pick to
            // IndentKindProc, which also rewrites the by text for the new kind.
            genrap.ui.compLib.@base.ListAction  kindAction = new genrap.ui.compLib.@base.ListAction(setKind, this.MODEL_TRUE, new ocean.models.FilterModel(this.parSettingsM, this.getCurrentIndentKind()), new ocean.models.SimpleModel(kinds).getModel(), kindFilter);
            // All three indent fields share this eight-character width.
            genrap.ui.framework.types.CharGraphicUnit  fieldWidth = genrap.ui.framework.types.CharGraphicUnit.create(8);
            // The nullable validator lets an empty left indent through; empty means "leave
            // unchanged". Its upper bound is the page width, because indents are horizontal.
            genrap.ui.appLogic.dialog.StringValidator  leftValidator = genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeNullableValidator(this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIndentationLeftSubject()), genrap.ui.appLogic.dialog.types.Gender.createNeutrum(), genrap.reportschema.@base.LengthHelper.createZero(), this.pageSize.getWidth(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), this.dictionary);
            // The left field reads through LeftFilter and writes through SetLeftProc. That proc
            // stores whatever StringInput it gets, invalid ones included, and tryGetMargin decides
            // on OK whether the text becomes a value.
            genrap.ui.appLogic.dialog.InputField  leftField = genrap.ui.appLogic.dialog.InputField.createStr(leftModel, setLeft, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationLeftField()), leftValidator, fieldWidth, this.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
            genrap.ui.appLogic.dialog.StringValidator  rightValidator = genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeNullableValidator(this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIndentationRightSubject()), genrap.ui.appLogic.dialog.types.Gender.createNeutrum(), genrap.reportschema.@base.LengthHelper.createZero(), this.pageSize.getWidth(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), this.dictionary);
            // Same arrangement as the left field, using the right-indent label, RightFilter and
            // SetRightProc.
            genrap.ui.appLogic.dialog.InputField  rightField = genrap.ui.appLogic.dialog.InputField.createStr(rightModel, setRight, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationRightField()), rightValidator, fieldWidth, this.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
            // The "by" field uses the non-nullable validator with the same 0 to page-width range
            // in centimetres. Its enabled state comes from IndentFieldEnabledFilter, so it is
            // editable only for first-line and hanging kinds.
            genrap.ui.appLogic.dialog.StringValidator  byValidator = genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeValidator(this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIndentationBySubject()), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIndentationByObject()), genrap.ui.appLogic.dialog.types.Gender.createNeutrum(), genrap.reportschema.@base.LengthHelper.createZero(), this.pageSize.getWidth(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), this.dictionary);
            // The by field reads through ByValueFilter, so it shows empty for NoChanges and 0 for
            // None whatever text is stored. Its edits go to SetIndentationByProc, which keeps the
            // current kind.
            genrap.ui.appLogic.dialog.InputField  byField = genrap.ui.appLogic.dialog.InputField.createStr(new ocean.models.FilterModel(this.parSettingsM, this.getByValue()), setIndentationBy, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationByField()), byValidator, fieldWidth, new ocean.models.FilterModel(this.parSettingsM, this.getIndentFieldEnabled()), genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
            // Row 3 holds the left label in column 0, the left field over columns 1 and 2, the
            // right label in column 3 and the right field in column 4.
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationLeftField())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationRightField())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 4, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
            panel.add(genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, leftField), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_NORMAL_INSETS));
            panel.add(genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, rightField), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
            // Row 4 uses the same columns for the special-indent label, the kind combo, the by
            // label and the by field.
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationSpecial())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 4, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getIndentationByField())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 4, 4, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
            // The kind combo gets the do-nothing proc; its work happens in the ListAction's
            // IndentKindProc.
            panel.add(cFactory.createComboBox(kindAction, this.EMPTY_PROC), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 4, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
            panel.add(genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, byField), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 4, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
        }

        /// <summary>
        /// Builds the spacing rows. Before and after are optional lengths limited to 0 up to the
        /// page height, because they are vertical. The "at" field follows the chosen line-spacing
        /// kind.
        /// </summary>
        private void addSpacingPanel(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.framework.Panel panel) {
            // Spacing section header, spanning all five columns on row 5.
            panel.add(cFactory.createDivider(this.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getPlainSpacing())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 5, 5, 6, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INSETS));
            // Before and after each read through their own filter and write through their own
            // proc, like left and right in the indent rows.
            ocean.models.Model  beforeModel = new ocean.models.FilterModel(this.parSettingsM, new BeforeFilter(this));
            ocean.models.Model  afterModel = new ocean.models.FilterModel(this.parSettingsM, new AfterFilter(this));
            ocean.common.ArgProc  setBefore = new SetBeforeProc(this);
            ocean.common.ArgProc  setAfter = new SetAfterProc(this);
            ocean.common.ArgProc  setSpacingAt = new SetSpacingAtProc(this);
            // Kind picks go through SpacingKindProc, which rewrites the at text for the chosen
            // kind before it stores the kind.
            ocean.common.ArgProc  setKind = new SpacingKindProc(this);
            genrap.ui.compLib.@base.ListFilter  kindFilter = new SpacingKindListFilter(this);
            // Combo order follows this array. NoChanges is first, matching the default used when
            // the style has no line spacing.
            genrap.ui.appLogic.mgrs.types.SpacingKind[]  kinds = new genrap.ui.appLogic.mgrs.types.SpacingKind[] {
                genrap.ui.appLogic.mgrs.types.SpacingKind.createNoChanges(),
                genrap.ui.appLogic.mgrs.types.SpacingKind.createSingle(),
                genrap.ui.appLogic.mgrs.types.SpacingKind.createOneAndAHalfLine(),
                genrap.ui.appLogic.mgrs.types.SpacingKind.createDouble(),
                genrap.ui.appLogic.mgrs.types.SpacingKind.createAccurate(),
                genrap.ui.appLogic.mgrs.types.SpacingKind.createAtLeast(),
                genrap.ui.appLogic.mgrs.types.SpacingKind.createMultiple()
            };
            // The selection comes from CurrentSpacingKindFilter, the items from the kinds array in
            // order, and the labels from kindFilter.
            genrap.ui.compLib.@base.ListAction  kindAction = new genrap.ui.compLib.@base.ListAction(setKind, this.MODEL_TRUE, new ocean.models.FilterModel(this.parSettingsM, this.getCurrentSpacingKind()), new ocean.models.SimpleModel(kinds).getModel(), kindFilter);
            genrap.ui.framework.types.CharGraphicUnit  fieldWidth = genrap.ui.framework.types.CharGraphicUnit.create(8);
            // The nullable validator accepts an empty field, which tryGetMargin reads as leaving
            // the spacing above unchanged.
            genrap.ui.appLogic.dialog.StringValidator  beforeValidator = genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeNullableValidator(this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSpacingBeforeSubject()), genrap.ui.appLogic.dialog.types.Gender.createMasculinum(), genrap.reportschema.@base.LengthHelper.createZero(), this.pageSize.getHeight(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), this.dictionary);
            // Edits pass through SetBeforeProc into parSettingsSM. On OK, tryGetMargin turns the
            // text into the before margin.
            genrap.ui.appLogic.dialog.InputField  beforeField = genrap.ui.appLogic.dialog.InputField.createStr(beforeModel, setBefore, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSpacingBeforeField()), beforeValidator, fieldWidth, this.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
            genrap.ui.appLogic.dialog.StringValidator  afterValidator = genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeNullableValidator(this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSpacingAfterSubject()), genrap.ui.appLogic.dialog.types.Gender.createMasculinum(), genrap.reportschema.@base.LengthHelper.createZero(), this.pageSize.getHeight(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), this.dictionary);
            // The after field mirrors the before field, with its own label, filter and proc.
            genrap.ui.appLogic.dialog.InputField  afterField = genrap.ui.appLogic.dialog.InputField.createStr(afterModel, setAfter, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSpacingAfterField()), afterValidator, fieldWidth, this.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
            // The same height-based length range also checks the "at" field when it holds a
            // multiplier. The value is read as a centimetre length for validation even though
            // Multiple later parses it as a plain number.
            genrap.ui.appLogic.dialog.StringValidator  atValidator = genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeValidator(this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLinespacingAtSubject()), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLinespacingAtObject()), genrap.ui.appLogic.dialog.types.Gender.createMasculinum(), genrap.reportschema.@base.LengthHelper.createZero(), this.pageSize.getHeight(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), this.dictionary);
            // The "at" field is enabled only for Accurate, AtLeast and Multiple. The fixed presets
            // show their factor read-only through AtValueFilter.
            genrap.ui.appLogic.dialog.InputField  atField = genrap.ui.appLogic.dialog.InputField.createStr(new ocean.models.FilterModel(this.parSettingsM, this.getAtValue()), setSpacingAt, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getLinespacingAtField()), atValidator, fieldWidth, new ocean.models.FilterModel(this.parSettingsM, this.getSpacingFieldEnabled()), genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
            // Row 6 holds the before label, the before field, the after label and the after field,
            // in columns 0, 1 to 2, 3 and 4.
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSpacingBeforeField())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSpacingAfterField())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 4, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
            panel.add(genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, beforeField), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_NORMAL_INSETS));
            panel.add(genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, afterField), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
            // Row 7 holds the line-spacing label, the kind combo, the at label and the at field,
            // in the same columns.
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getLinespacing())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 7, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getLinespacingAtField())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 4, 7, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
            panel.add(cFactory.createComboBox(kindAction, this.EMPTY_PROC), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 7, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
            panel.add(genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, atField), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 7, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
        }

        /// <summary>
        /// Builds the alignment row. None is offered only when the style had no alignment. Once an
        /// alignment exists, the user can change it but cannot clear it from here.
        /// </summary>
        private void addGeneralPanel(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.framework.Panel panel) {
            // The list shown when the style had no alignment, with None first so that it matches
            // the initial selection.
            genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone[]  alignsWithNone = new genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone[] {
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createNone(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createLeft(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createCenter(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createRight(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createJustify()
            };
            // The list shown when an alignment is already set. Leaving None out is what stops the
            // user from clearing the alignment here.
            genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone[]  alignsWithoutNone = new genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone[] {
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createLeft(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createCenter(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createRight(),
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createJustify()
            };
            genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone[]  aligns;
            // Read straight from parSettingsSM. No control exists yet, so this is still the
            // snapshot the constructor built.
            genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.parSettingsSM.get());
            genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone  initialAlign = inputs.getInitialAlign();
            if (initialAlign.isNone()) {
                aligns = alignsWithNone;
            }
            else {
                if (initialAlign.isCenter() || initialAlign.isLeft() || initialAlign.isRight() || initialAlign.isJustify()) {
                    aligns = alignsWithoutNone;
                }
                else {
                    // Any alignment outside None and the four known values is an error, so a new
                    // alignment kind cannot be shown without a label and a list entry.
                    throw ocean.common.Err.errM(initialAlign);
                }
            }
            // AlignProc keeps the initial alignment so that choosing None restores it instead of
            // storing a separate "none" selection.
            ocean.common.ArgProc  setAlign = new AlignProc(this, initialAlign);
            // Maps each alignment to its localized label.
            genrap.ui.compLib.@base.ListFilter  alignFilter = new AlignListFilter(this);
            // The combo shows the selected alignment from CurrentAlignFilter, offers the list
            // chosen above and writes picks through AlignProc.
            genrap.ui.compLib.@base.ListAction  alignAction = new genrap.ui.compLib.@base.ListAction(setAlign, this.MODEL_TRUE, new ocean.models.FilterModel(this.parSettingsM, this.getCurrentAlign()), new ocean.models.SimpleModel(aligns).getModel(), alignFilter);
            // Top section header on row 0, using the top-divider insets instead of the ordinary
            // divider insets.
            panel.add(cFactory.createDivider(this.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getPlain())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 5, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.TOP_DIVIDER_INSETS));
            // The combo is wrapped with createCustom so it can sit in an EditBox, as the text
            // fields do.
            genrap.ui.appLogic.dialog.InputField  alignField = genrap.ui.appLogic.dialog.InputField.createCustom(cFactory.createComboBox(alignAction, this.EMPTY_PROC), this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getParAlign()));
            genrap.ui.framework.CompHandle  alignBox = genrap.ui.appLogic.comps.EditBox.createWithoutLabel(cFactory, alignField);
            // Stores the alignment box as the first control to receive focus. The constructor
            // reads this field right after building the panels.
            this.initialFocusTransfer = alignBox.getFocusTransfer();
            // Row 1 puts the alignment label over columns 0 and 1 and the alignment box over
            // columns 2 to 4.
            panel.add(cFactory.createTextLabel(this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getParAlign())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
            panel.add(alignBox, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 5, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
        }

        /// <summary>
        /// Maps a stored alignment to the dialog's form one to one. An unknown stored alignment
        /// throws rather than defaulting.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone convertRSTextAlignToTextAlignFormatOrNone(genrap.reportschema.document.RSTextAlign initialAlign) {
            genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone  align;
            // The stored alignment has no None form, so this method never yields None. That is why
            // the constructor handles a missing alignment before calling it.
            if (initialAlign.isCenter()) {
                align = genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createCenter();
            }
            else {
                if (initialAlign.isJustify()) {
                    align = genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createJustify();
                }
                else {
                    if (initialAlign.isLeft()) {
                        align = genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createLeft();
                    }
                    else {
                        if (initialAlign.isRight()) {
                            align = genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone.createRight();
                        }
                        else {
                            throw ocean.common.Err.errM(initialAlign);
                        }
                    }
                }
            }
            return align;
        }

        /// <summary>
        /// Inverse mapping, where None maps to null. Callers use null as "no alignment change".
        /// </summary>
        private genrap.reportschema.document.RSTextAlign tryConvertTextAlignFormatOrNoneToRSTextAlign(genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone initialAlign) {
            // Despite the parameter name, tryCheckAlign passes either the initial or the selected
            // value here.
            genrap.reportschema.document.RSTextAlign  align;
            if (initialAlign.isCenter()) {
                align = genrap.reportschema.document.RSTextAlign.createCenter();
            }
            else {
                if (initialAlign.isJustify()) {
                    align = genrap.reportschema.document.RSTextAlign.createJustify();
                }
                else {
                    if (initialAlign.isLeft()) {
                        align = genrap.reportschema.document.RSTextAlign.createLeft();
                    }
                    else {
                        if (initialAlign.isRight()) {
                            align = genrap.reportschema.document.RSTextAlign.createRight();
                        }
                        else {
                            if (initialAlign.isNone()) {
                                align = null;
                            }
                            else {
                                throw ocean.common.Err.errM(initialAlign);
                            }
                        }
                    }
                }
            }
            return align;
        }

        /// <summary>
        /// Shows stored line spacing as kind plus text. Accurate and AtLeast are printed as
        /// centimetre lengths. A multiplier that is exactly 1, 1.5 or 2 is shown as Single,
        /// One-and-a-half or Double; any other value, such as 1.25, is shown as Multiple.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.Spacing convertRSLineSpacingToSpacing(genrap.reportschema.document.RSLineSpacing lineSpacing, System.Char decimalPoint) {
            genrap.ui.appLogic.mgrs.types.Spacing  spacing;
            // Accurate and AtLeast carry a length. It is printed in centimetres with the
            // dictionary's decimal point, so getLength can read the same text back on OK.
            if (lineSpacing.isAccurate()) {
                spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(lineSpacing.asAccurate(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint)), genrap.ui.appLogic.mgrs.types.SpacingKind.createAccurate());
            }
            else {
                if (lineSpacing.isAtLeast()) {
                    spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(lineSpacing.asAtLeast(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint)), genrap.ui.appLogic.mgrs.types.SpacingKind.createAtLeast());
                }
                else {
                    if (lineSpacing.isMultiple()) {
                        // The factor is turned into text with Java number formatting, which writes
                        // a dot. For example, 1.25 becomes "1.25" whatever the dictionary's
                        // decimal point is. The same text is stored for all four multiplier kinds.
                        genrap.ui.appLogic.dialog.types.StringInput  multipleInput = genrap.ui.appLogic.dialog.types.StringInput.createValid(com.ms.vjsharp.lang.StringImpl.valueOf(lineSpacing.asMultiple()));
                        // The exact double comparison works because the presets are written back
                        // as the literals 1, 1.5 and 2 in tryConvertSpacingToRSLineSpacing.
                        if (lineSpacing.asMultiple() == 1d) {
                            spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(multipleInput, genrap.ui.appLogic.mgrs.types.SpacingKind.createSingle());
                        }
                        else {
                            if (lineSpacing.asMultiple() == 1.5) {
                                spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(multipleInput, genrap.ui.appLogic.mgrs.types.SpacingKind.createOneAndAHalfLine());
                            }
                            else {
                                if (lineSpacing.asMultiple() == 2d) {
                                    spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(multipleInput, genrap.ui.appLogic.mgrs.types.SpacingKind.createDouble());
                                }
                                else {
                                    spacing = genrap.ui.appLogic.mgrs.types.Spacing.create(multipleInput, genrap.ui.appLogic.mgrs.types.SpacingKind.createMultiple());
                                }
                            }
                        }
                    }
                    else {
                        throw ocean.common.Err.errM(lineSpacing);
                    }
                }
            }
            return spacing;
        }

        /// <summary>
        /// Gives the line spacing to apply on OK, or null when there is nothing to change. Empty
        /// text, NoChanges, an invalid field and Cancel all yield null.
        /// </summary>
        private genrap.reportschema.document.RSLineSpacing tryConvertSpacingToRSLineSpacing(genrap.ui.appLogic.mgrs.types.Spacing spacing, genrap.ui.appLogic.dialog.types.DialogResult result) {
            genrap.reportschema.document.RSLineSpacing  lineSpacing;
            if (result.isOK()) {
                // Kind and text are read together. The text only feeds a value for Accurate,
                // AtLeast and Multiple, but an empty text still cancels the change for every kind.
                genrap.ui.appLogic.mgrs.types.SpacingKind  kind = spacing.getKind();
                genrap.ui.appLogic.dialog.types.StringInput  spacingAt = spacing.getSpacingAt();
                // Only a valid field is converted; the else branch below deals with entries that
                // failed validation.
                if (spacingAt.isValid()) {
                    System.String  text = spacingAt.asValid();
                    // An empty "at" text means no change even when a kind is chosen. For example,
                    // Accurate with an empty field changes nothing.
                    if (text.Length > 0) {
                        // NoChanges can still carry non-empty text, because SpacingKindProc keeps
                        // the old text when NoChanges is picked. The kind test, not the empty
                        // check, is what gives null here.
                        if (kind.isNoChanges()) {
                            lineSpacing = null;
                        }
                        else {
                            if (kind.isAccurate()) {
                                // The text is read as a centimetre length with the dictionary's
                                // decimal point, as the at validator checked it.
                                lineSpacing = genrap.reportschema.document.RSLineSpacing.createAccurate(this.getLength(text));
                            }
                            else {
                                if (kind.isAtLeast()) {
                                    lineSpacing = genrap.reportschema.document.RSLineSpacing.createAtLeast(this.getLength(text));
                                }
                                else {
                                    // Worked example: with a comma as decimal point, the text
                                    // "1,25" becomes "1.25" and is stored as the factor 1.25. Text
                                    // already written with a dot, as convertRSLineSpacingToSpacing
                                    // and SpacingKindProc produce, passes through unchanged.
                                    if (kind.isMultiple()) {
                                        // Multiple stores the text as a plain factor parsed with
                                        // Java double parsing, after the localized decimal point
                                        // that getLength uses is turned into a dot.
                                        lineSpacing = genrap.reportschema.document.RSLineSpacing.createMultiple(java.lang.Double.parseDouble(text.Replace(((System.String) this.dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0], '.')));
                                    }
                                    else {
                                        if (kind.isSingle()) {
                                            // Presets ignore the field text and always store their
                                            // fixed factor, so Double is stored as 2 whatever the
                                            // field shows.
                                            lineSpacing = genrap.reportschema.document.RSLineSpacing.createMultiple(1d);
                                        }
                                        else {
                                            if (kind.isOneAndAHalfLine()) {
                                                lineSpacing = genrap.reportschema.document.RSLineSpacing.createMultiple(1.5);
                                            }
                                            else {
                                                if (kind.isDouble()) {
                                                    lineSpacing = genrap.reportschema.document.RSLineSpacing.createMultiple(2d);
                                                }
                                                else {
                                                    throw ocean.common.Err.errM(kind);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // An empty at field means no line-spacing change, whatever kind is chosen.
                        lineSpacing = null;
                    }
                }
                else {
                    // An entry that failed syntax or meaning checks is dropped, not applied. Any
                    // other input state is an error.
                    if (spacingAt.isSemInvalid() || spacingAt.isSynInvalid()) {
                        lineSpacing = null;
                    }
                    else {
                        throw ocean.common.Err.errM(spacingAt);
                    }
                }
            }
            else {
                if (result.isCANCEL()) {
                    lineSpacing = null;
                }
                else {
                    throw ocean.common.Err.errM(result);
                }
            }
            return lineSpacing;
        }

        /// <summary>
        /// Shows a stored indent. First-line and hanging indents are printed in centimetres; an
        /// explicit None shows "0" with the None kind.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.Indentation convertRSTextIndentToIndentation(genrap.reportschema.document.RSTextIndent textIndent, System.Char decimalPoint) {
            genrap.ui.appLogic.mgrs.types.Indentation  indentation;
            // First-line and hanging amounts are printed in centimetres, so that IndentKindProc
            // and the OK conversion can parse them back with getLength.
            if (textIndent.isFirstLine()) {
                indentation = genrap.ui.appLogic.mgrs.types.Indentation.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(textIndent.asFirstLine(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint)), genrap.ui.appLogic.mgrs.types.IndentationKind.createFirstLine());
            }
            else {
                if (textIndent.isHanging()) {
                    indentation = genrap.ui.appLogic.mgrs.types.Indentation.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(textIndent.asHanging(), genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint)), genrap.ui.appLogic.mgrs.types.IndentationKind.createHanging());
                }
                else {
                    if (textIndent.isNone()) {
                        // "0" matches what ByValueFilter shows for None and keeps the text
                        // non-empty. An unchanged None therefore still reaches OK as an explicit
                        // None indent.
                        indentation = genrap.ui.appLogic.mgrs.types.Indentation.create(genrap.ui.appLogic.dialog.types.StringInput.createValid("0"), genrap.ui.appLogic.mgrs.types.IndentationKind.createNone());
                    }
                    else {
                        throw ocean.common.Err.errM(textIndent);
                    }
                }
            }
            return indentation;
        }

        /// <summary>
        /// Gives the indent to apply on OK, or null for no change. None becomes an explicit
        /// no-indent value only when the "by" text is non-empty, which IndentKindProc ensures by
        /// writing "0".
        /// </summary>
        private genrap.reportschema.document.RSTextIndent tryConvertIndentationToRSTextIndent(genrap.ui.appLogic.mgrs.types.Indentation indent, genrap.ui.appLogic.dialog.types.DialogResult result) {
            genrap.reportschema.document.RSTextIndent  textIndent;
            if (result.isOK()) {
                // Kind and by text are read together. The amount only matters for first-line and
                // hanging, but empty text cancels the change for every kind.
                genrap.ui.appLogic.mgrs.types.IndentationKind  kind = indent.getKind();
                genrap.ui.appLogic.dialog.types.StringInput  indentationBy = indent.getIndentationBy();
                if (indentationBy.isValid()) {
                    System.String  text = indentationBy.asValid();
                    if (text.Length > 0) {
                        // NoChanges with text still gives null; the kind decides here, not the
                        // text.
                        if (kind.isNoChanges()) {
                            textIndent = null;
                        }
                        else {
                            if (kind.isNone()) {
                                // None ignores the number. The text only had to be non-empty to
                                // get this far, which the "0" written by IndentKindProc provides.
                                textIndent = genrap.reportschema.document.RSTextIndent.createNone();
                            }
                            else {
                                if (kind.isFirstLine()) {
                                    // First-line and hanging parse the by text as a centimetre
                                    // length with the dictionary's decimal point.
                                    textIndent = genrap.reportschema.document.RSTextIndent.createFirstLine(this.getLength(text));
                                }
                                else {
                                    if (kind.isHanging()) {
                                        textIndent = genrap.reportschema.document.RSTextIndent.createHanging(this.getLength(text));
                                    }
                                    else {
                                        throw ocean.common.Err.errM(kind);
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // Empty by text means no indent change, whatever kind is chosen.
                        textIndent = null;
                    }
                }
                else {
                    // A by entry that failed validation is dropped rather than applied. Any other
                    // input state throws.
                    if (indentationBy.isSemInvalid() || indentationBy.isSynInvalid()) {
                        textIndent = null;
                    }
                    else {
                        throw ocean.common.Err.errM(indentationBy);
                    }
                }
            }
            else {
                if (result.isCANCEL()) {
                    textIndent = null;
                }
                else {
                    throw ocean.common.Err.errM(result);
                }
            }
            return textIndent;
        }

        /// <summary>
        /// Parses field text as a centimetre length using the dictionary's decimal point, and
        /// raises an error through Err.errN if parsing yields nothing. Callers only pass non-empty
        /// text from valid inputs, so a failure here means validator and parser disagree.
        /// </summary>
        private genrap.reportschema.@base.Length getLength(System.String s) {
            // Read from the dictionary on each call, the same entry the constructor uses for
            // printing, so the text printed there parses back here.
            System.Char  decimalPoint = ((System.String) this.dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
            // tryParse can yield null; the next line turns that into an error instead of returning
            // it to the caller.
            genrap.reportschema.@base.Length  length = genrap.ui.appLogic.helpers.LengthInterpreter.tryParse(s, genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint);
            ocean.common.Err.errN(length);
            return length;
        }

        /// <summary>
        /// Converts one margin field into the change to apply: empty or invalid text gives null
        /// (unchanged), otherwise a centimetre length.
        /// </summary>
        private genrap.reportschema.@base.Length tryGetMargin(genrap.ui.appLogic.dialog.types.StringInput input) {
            genrap.reportschema.@base.Length  length;
            if (input.isValid()) {
                System.String  text = input.asValid();
                if (text.Length > 0) {
                    // Valid non-empty text is parsed as centimetres; for example, with a dot as
                    // decimal point, "0.5" gives a 0.5 cm length for that side.
                    length = this.getLength(text);
                }
                else {
                    // Empty text leaves this side of the margin unchanged.
                    length = null;
                }
            }
            else {
                // Invalid margin text is dropped silently rather than blocking OK.
                if (input.isSemInvalid() || input.isSynInvalid()) {
                    length = null;
                }
                else {
                    throw ocean.common.Err.errM(input);
                }
            }
            return length;
        }

        /// <summary>
        /// The filters below read the current snapshot from parSettingsSM when called, not from the
        /// value passed in. The one exception is AtValueFilter, which uses its argument.
        /// </summary>
        private ocean.models.Filter getCurrentIndentKind() {
            // Selection source for the indent-kind combo.
            ocean.models.Filter  filter = new CurrentIndentKindFilter(this);
            return filter;
        }

        /// <summary>
        /// Selection source for the line-spacing combo.
        /// </summary>
        private ocean.models.Filter getCurrentSpacingKind() {
            ocean.models.Filter  filter = new CurrentSpacingKindFilter(this);
            return filter;
        }

        /// <summary>
        /// Selection source for the alignment combo. It yields the selected value, never the
        /// initial one.
        /// </summary>
        private ocean.models.Filter getCurrentAlign() {
            ocean.models.Filter  filter = new CurrentAlignFilter(this);
            return filter;
        }

        /// <summary>
        /// Enabled state of the by field.
        /// </summary>
        private ocean.models.Filter getIndentFieldEnabled() {
            ocean.models.Filter  filter = new IndentFieldEnabledFilter(this);
            return filter;
        }

        /// <summary>
        /// Enabled state of the at field.
        /// </summary>
        private ocean.models.Filter getSpacingFieldEnabled() {
            ocean.models.Filter  filter = new SpacingFieldEnabledFilter(this);
            return filter;
        }

        /// <summary>
        /// Text shown in the at field.
        /// </summary>
        private ocean.models.Filter getAtValue() {
            ocean.models.Filter  filter = new AtValueFilter(this);
            return filter;
        }

        /// <summary>
        /// Text shown in the by field.
        /// </summary>
        private ocean.models.Filter getByValue() {
            ocean.models.Filter  filter = new ByValueFilter(this);
            return filter;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual  object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override  System.String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// A Proc whose run does nothing, handed to each combo box as its second callback.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class EmptyProc : ocean.common.Proc {
            /// <summary>
            /// Reference to the enclosing dialog. Each nested class that reads or writes the
            /// snapshot or the dictionary does so through a field like this.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            public virtual void  run() {
            }
            
            public EmptyProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// ArgProc whose run ignores its argument and does nothing.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class EmptyArgProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            public virtual void  run(object o) {
            }
            
            public EmptyArgProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Value comparison for the cached model. Two snapshots with equal fields count as the same
        /// state.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/EqualsComparator;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ParSetInputsComparator : ocean.common.EqualsComparator {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Both arguments are cast to ParSetInputs, so only snapshots may ever be stored in the
            /// cached model; anything else fails the cast. Equality itself is decided by
            /// ParSetInputs.eq.
            /// </summary>
            public virtual  bool  compare(object o1, object o2) {
                bool  equal = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) o1).eq(((genrap.ui.appLogic.mgrs.types.ParSetInputs) o2));
                return equal;
            }
            
            public ParSetInputsComparator(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Projects the left-indent input out of the snapshot that the FilterModel passes in.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class LeftFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Uses its argument rather than re-reading parSettingsSM, unlike the Current filters
            /// further down.
            /// </summary>
            public virtual  object filter(object o) {
                object  left = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) o).getLeft();
                return left;
            }
            
            public LeftFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Projects the right-indent input out of the snapshot that the FilterModel passes in.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class RightFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            public virtual  object filter(object o) {
                object  right = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) o).getRight();
                return right;
            }
            
            public RightFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Replaces only the left indent in a new snapshot. The other inputs carry over unchanged.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SetLeftProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// The StringInput is stored as given, valid or not. tryGetMargin decides on OK whether
            /// invalid text is dropped and empty text means no change.
            /// </summary>
            public virtual  void  run(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                inputs = inputs.setLeft(((genrap.ui.appLogic.dialog.types.StringInput) o));
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SetLeftProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Right-indent counterpart of SetLeftProc.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SetRightProc : ocean.common.ArgProc {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Reads the snapshot at call time, so an edit made by another control just before is
            /// not lost when this one writes.
            /// </summary>
            public virtual  void  run(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                inputs = inputs.setRight(((genrap.ui.appLogic.dialog.types.StringInput) o));
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SetRightProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Updates the "by" text inside the current indentation and keeps its kind.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SetIndentationByProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Nested update: a new Indentation is built from the current one, a new snapshot from
            /// that, and only the outer snapshot is written to parSettingsSM.
            /// </summary>
            public virtual  void  run(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Indentation  indentation = inputs.getIndentation();
                indentation = indentation.setIndentationBy(((genrap.ui.appLogic.dialog.types.StringInput) o));
                inputs = inputs.setIndentation(indentation);
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SetIndentationByProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Switching indent kind also rewrites the "by" text so it suits the new kind. The current
        /// text is parsed first, and empty or invalid text counts as zero.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class IndentKindProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Rewrites the text first and the kind last, then writes once, so no reader sees a
            /// kind paired with text meant for another kind.
            /// </summary>
            public virtual  void  run(object param) {
                // Needed when first-line or hanging reprint the amount in centimetres.
                System.Char  decimalPoint = ((System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                // The combo passes one of the four IndentationKind values from its array. Any
                // other value fails the cast or throws below.
                genrap.ui.appLogic.mgrs.types.IndentationKind  kind = ((genrap.ui.appLogic.mgrs.types.IndentationKind) param);
                // The text is taken before the kind changes, so the amount entered under the old
                // kind carries over to the new one.
                genrap.ui.appLogic.dialog.types.StringInput  si = inputs.getIndentation().getIndentationBy();
                genrap.reportschema.@base.Length  lVal;
                if (si.isValid()) {
                    if ((si.asValid()).Length > 0) {
                        // The text came from a valid input, so getLength is expected to succeed
                        // here.
                        lVal = this.outer.getLength(si.asValid());
                    }
                    else {
                        lVal = genrap.reportschema.@base.LengthHelper.createZero();
                    }
                }
                else {
                    // Failed text counts as zero, so a bad entry does not block the kind change.
                    if (si.isSemInvalid() || si.isSynInvalid()) {
                        lVal = genrap.reportschema.@base.LengthHelper.createZero();
                    }
                    else {
                        throw ocean.common.Err.errM(si);
                    }
                }
                if (kind.isNoChanges()) {
                    // NoChanges clears the text, so OK reports no indent change.
                    inputs = inputs.setIndentation(inputs.getIndentation().setIndentationBy(genrap.ui.appLogic.dialog.types.StringInput.createValid("")));
                }
                else {
                    // Coming from NoChanges, whose text is empty, the amount starts at zero
                    // centimetres. Coming from None, the text "0" also parses to zero.
                    if (kind.isFirstLine() || kind.isHanging()) {
                        // First-line and hanging keep the previous amount, reprinted in
                        // centimetres. For example, switching from first-line 1.25 cm to hanging
                        // keeps 1.25.
                        inputs = inputs.setIndentation(inputs.getIndentation().setIndentationBy(genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(lVal, genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint))));
                    }
                    else {
                        if (kind.isNone()) {
                            // None stores "0" so that tryConvertIndentationToRSTextIndent sees
                            // non-empty text and emits an explicit no-indent.
                            inputs = inputs.setIndentation(inputs.getIndentation().setIndentationBy(genrap.ui.appLogic.dialog.types.StringInput.createValid("0")));
                        }
                        else {
                            throw ocean.common.Err.errM(kind);
                        }
                    }
                }
                // The kind is set after the text so that both land in the single snapshot written
                // next.
                inputs = inputs.setIndentation(inputs.getIndentation().setKind(kind));
                // A single write, so listeners see the new kind and its text together.
                this.outer.parSettingsSM.set(inputs);
            }
            
            public IndentKindProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class IndentKindListFilter : genrap.ui.compLib.@base.ListFilter {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Turns an indent kind into its localized combo label. An unknown kind throws rather
            /// than showing an empty label.
            /// </summary>
            public virtual  genrap.ui.compLib.types.ListItem  convert(object o) {
                // The argument is an entry of the kinds array built in addIndentPanel.
                genrap.ui.appLogic.mgrs.types.IndentationKind  idlkind = ((genrap.ui.appLogic.mgrs.types.IndentationKind) o);
                System.String  label = "";
                if (idlkind.isNoChanges()) {
                    // The NoChanges entry reuses the spacing "no changes" label.
                    label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNoChangesSpacing()).get();
                }
                else {
                    if (idlkind.isFirstLine()) {
                        label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFirstlineIndentation()).get();
                    }
                    else {
                        if (idlkind.isHanging()) {
                            label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getHangingIndentation()).get();
                        }
                        else {
                            if (idlkind.isNone()) {
                                label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNoneIndentation()).get();
                            }
                            else {
                                throw ocean.common.Err.errM(idlkind);
                            }
                        }
                    }
                }
                // Only the label is supplied to the list item; the other three arguments are null.
                genrap.ui.compLib.types.ListItem  li = genrap.ui.compLib.types.ListItem.create(label, null, null, null);
                return li;
            }
            
            public IndentKindListFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Projects the before input, the spacing above the paragraph, out of the snapshot passed
        /// in.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class BeforeFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            public virtual  object filter(object o) {
                object  before = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) o).getBefore();
                return before;
            }
            
            public BeforeFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Projects the after input, the spacing below the paragraph, out of the snapshot passed
        /// in.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class AfterFilter : ocean.models.Filter {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            public virtual  object filter(object o) {
                object  after = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) o).getAfter();
                return after;
            }
            
            public AfterFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Stores the before text as given. tryGetMargin turns it into the before margin on OK.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SetBeforeProc : ocean.common.ArgProc {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            public virtual  void  run(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                inputs = inputs.setBefore(((genrap.ui.appLogic.dialog.types.StringInput) o));
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SetBeforeProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Stores the after text as given. tryGetMargin turns it into the after margin on OK.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SetAfterProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            public virtual  void  run(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                inputs = inputs.setAfter(((genrap.ui.appLogic.dialog.types.StringInput) o));
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SetAfterProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Updates the "at" text within the current line spacing and keeps its kind.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SetSpacingAtProc : ocean.common.ArgProc {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Like SetIndentationByProc: it builds a new Spacing from the current one, keeps its
            /// kind and writes one new snapshot.
            /// </summary>
            public virtual  void  run(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Spacing  spacing = inputs.getLineSpacing();
                spacing = spacing.setSpacingAt(((genrap.ui.appLogic.dialog.types.StringInput) o));
                inputs = inputs.setLineSpacing(spacing);
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SetSpacingAtProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Switching line-spacing kind reformats the "at" text for the new kind. The current text
        /// is parsed as a centimetre length; empty or invalid text counts as zero.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SpacingKindProc : ocean.common.ArgProc {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Rewrites the at text first and sets the kind last, writing once at the end.
            /// </summary>
            public virtual  void  run(object param) {
                // Needed when Accurate or AtLeast reprint the amount in centimetres.
                System.Char  decimalPoint = ((System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.SpacingKind  sk = ((genrap.ui.appLogic.mgrs.types.SpacingKind) param);
                // Taken before the kind changes, so the old amount carries over.
                genrap.ui.appLogic.dialog.types.StringInput  si = inputs.getLineSpacing().getSpacingAt();
                genrap.reportschema.@base.Length  value;
                if (si.isValid()) {
                    System.String  val = si.asValid();
                    if (val.Length > 0) {
                        // Worked example: switching from Multiple with the text "1.5" to Accurate
                        // reads it as 1.5 cm and reprints it as a centimetre length with the
                        // dictionary's decimal point.
                        value = this.outer.getLength(si.asValid());
                    }
                    else {
                        value = genrap.reportschema.@base.LengthHelper.createZero();
                    }
                }
                else {
                    // Failed text counts as zero, so a bad entry does not block the kind change.
                    if (si.isSemInvalid() || si.isSynInvalid()) {
                        value = genrap.reportschema.@base.LengthHelper.createZero();
                    }
                    else {
                        throw ocean.common.Err.errM(si);
                    }
                }
                // NoChanges keeps the existing text. Only the kind changes below, and
                // AtValueFilter then shows an empty field.
                if (sk.isNoChanges()) {
                }
                else {
                    if (sk.isAccurate() || sk.isAtLeast()) {
                        // Length kinds keep the amount, reprinted as centimetres with the
                        // localized decimal point.
                        inputs = inputs.setLineSpacing(inputs.getLineSpacing().setSpacingAt(genrap.ui.appLogic.dialog.types.StringInput.createValid(genrap.ui.appLogic.helpers.LengthInterpreter.print(value, genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint))));
                    }
                    else {
                        if (sk.isMultiple() || sk.isDouble() || sk.isOneAndAHalfLine() || sk.isSingle()) {
                            // Multiplier kinds take the centimetre number of the parsed value as
                            // the factor, written with Java's number formatting. For example, text
                            // that parses as 1.5 cm becomes the factor 1.5.
                            inputs = inputs.setLineSpacing(inputs.getLineSpacing().setSpacingAt(genrap.ui.appLogic.dialog.types.StringInput.createValid(com.ms.vjsharp.lang.StringImpl.valueOf(genrap.reportschema.@base.LengthHelper.calcCm(value)))));
                        }
                        else {
                            throw ocean.common.Err.errM(sk);
                        }
                    }
                }
                // The kind is set last so the rewritten text and the new kind go into one
                // snapshot.
                inputs = inputs.setLineSpacing(inputs.getLineSpacing().setKind(sk));
                // One write carries both the rewritten text and the new kind.
                this.outer.parSettingsSM.set(inputs);
            }
            
            public SpacingKindProc(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SpacingKindListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Turns a spacing kind into its localized combo label. Every kind in the combo array
            /// must have a branch here.
            /// </summary>
            public virtual  genrap.ui.compLib.types.ListItem  convert(object o) {
                // The argument is an entry of the kinds array built in addSpacingPanel.
                genrap.ui.appLogic.mgrs.types.SpacingKind  sk = ((genrap.ui.appLogic.mgrs.types.SpacingKind) o);
                System.String  label = "";
                if (sk.isNoChanges()) {
                    label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNoChangesSpacing()).get();
                }
                else {
                    if (sk.isAccurate()) {
                        label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAccurateSpacing()).get();
                    }
                    else {
                        if (sk.isAtLeast()) {
                            label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAtleastSpacing()).get();
                        }
                        else {
                            if (sk.isMultiple()) {
                                label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMultipleSpacing()).get();
                            }
                            else {
                                if (sk.isSingle()) {
                                    label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSingleSpacing()).get();
                                }
                                else {
                                    if (sk.isOneAndAHalfLine()) {
                                        label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOneandahalfSpacing()).get();
                                    }
                                    else {
                                        if (sk.isDouble()) {
                                            label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDoubleSpacing()).get();
                                        }
                                        else {
                                            throw ocean.common.Err.errM(sk);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only the label is supplied to the list item; the other three arguments are null.
                genrap.ui.compLib.types.ListItem  li = genrap.ui.compLib.types.ListItem.create(label, null, null, null);
                return li;
            }
            
            public SpacingKindListFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Stores the chosen alignment. Picking None restores the alignment the paragraph started
        /// with, so tryCheckAlign reports no change.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class AlignProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            /// <summary>
            /// Fixed at construction. This is the value that a None pick falls back to.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone initialAlign;
            
            /// <summary>
            /// Reads the current snapshot and writes one in which only the selected alignment is
            /// swapped. The initial alignment in the snapshot stays as the constructor set it.
            /// </summary>
            public virtual  void  run(object param) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone  param1 = ((genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone) param);
                // Any of the four real alignments is stored exactly as picked.
                if (param1.isCenter() || param1.isJustify() || param1.isLeft() || param1.isRight()) {
                    inputs = inputs.setSelectedAlign(((genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone) param));
                    this.outer.parSettingsSM.set(inputs);
                }
                else {
                    if (param1.isNone()) {
                        // With an initial None this stores None again, and tryCheckAlign then
                        // reports no change.
                        inputs = inputs.setSelectedAlign(this.initialAlign);
                        this.outer.parSettingsSM.set(inputs);
                    }
                    else {
                        throw ocean.common.Err.errM(param1);
                    }
                }
            }
            
            public AlignProc(ParSettingsDialog outer, genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone initialAlign) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
                this.initialAlign = initialAlign;
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class AlignListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// None appears only in the list built when the style had no alignment; the four
            /// alignments use their own alignment labels.
            /// </summary>
            public virtual  genrap.ui.compLib.types.ListItem  convert(object o) {
                genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone  talign = ((genrap.ui.appLogic.mgrs.types.TextAlignFormatOrNone) o);
                System.String  label = "";
                if (talign.isNone()) {
                    label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNone()).get();
                }
                else {
                    if (talign.isCenter()) {
                        label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getParAlignCenter()).get();
                    }
                    else {
                        if (talign.isLeft()) {
                            label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getParAlignLeft()).get();
                        }
                        else {
                            if (talign.isRight()) {
                                label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getParAlignRight()).get();
                            }
                            else {
                                if (talign.isJustify()) {
                                    label = (System.String) this.outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getParAlignJustify()).get();
                                }
                                else {
                                    throw ocean.common.Err.errM(talign);
                                }
                            }
                        }
                    }
                }
                genrap.ui.compLib.types.ListItem  li = genrap.ui.compLib.types.ListItem.create(label, null, null, null);
                return li;
            }
            
            public AlignListFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class CurrentIndentKindFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Ignores its argument and re-reads parSettingsSM, returning the kind inside the
            /// current indentation.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Indentation  indentation = inputs.getIndentation();
                object  kind = indentation.getKind();
                return kind;
            }
            
            public CurrentIndentKindFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class CurrentSpacingKindFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Ignores its argument and re-reads parSettingsSM, returning the kind inside the
            /// current line spacing.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Spacing  spacing = inputs.getLineSpacing();
                object  kind = spacing.getKind();
                return kind;
            }
            
            public CurrentSpacingKindFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class CurrentAlignFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Returns the selected alignment, so the combo follows the user's picks rather than
            /// the starting value.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                object  align = inputs.getSelectedAlign();
                return align;
            }
            
            public CurrentAlignFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class IndentFieldEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// The "by" field is editable only for first-line and hanging kinds. For NoChanges and
            /// None its text is fixed by ByValueFilter.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Indentation  indentation = inputs.getIndentation();
                genrap.ui.appLogic.mgrs.types.IndentationKind  kind = indentation.getKind();
                System.Object  r;
                // Returns Java Boolean objects, the same kind of value MODEL_TRUE holds for the
                // fields that are always enabled.
                if (kind.isNoChanges() || kind.isNone()) {
                    r = java.lang.Boolean.FALSE;
                }
                else {
                    if (kind.isHanging() || kind.isFirstLine()) {
                        r = java.lang.Boolean.TRUE;
                    }
                    else {
                        throw ocean.common.Err.errM(kind);
                    }
                }
                return r;
            }
            
            public IndentFieldEnabledFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class SpacingFieldEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// The "at" field is editable only where the user supplies a value: Accurate, AtLeast
            /// and Multiple. The presets and NoChanges show fixed text.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Spacing  spacing = inputs.getLineSpacing();
                genrap.ui.appLogic.mgrs.types.SpacingKind  spkind = spacing.getKind();
                System.Object  r;
                // NoChanges and the three presets give FALSE, so the field cannot be edited while
                // they are chosen.
                if (spkind.isNoChanges() || spkind.isSingle() || spkind.isDouble() || spkind.isOneAndAHalfLine()) {
                    r = java.lang.Boolean.FALSE;
                }
                else {
                    if (spkind.isAccurate() || spkind.isAtLeast() || spkind.isMultiple()) {
                        r = java.lang.Boolean.TRUE;
                    }
                    else {
                        throw ocean.common.Err.errM(spkind);
                    }
                }
                return r;
            }
            
            public SpacingFieldEnabledFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class AtValueFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Presets show their fixed factor as "1", "1.5" or "2", while user-valued kinds show
            /// the stored text. This filter reads the snapshot passed in rather than re-reading
            /// parSettingsSM.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) o);
                genrap.ui.appLogic.mgrs.types.Spacing  spacing = inputs.getLineSpacing();
                genrap.ui.appLogic.mgrs.types.SpacingKind  spkind = spacing.getKind();
                System.Object  r;
                if (spkind.isNoChanges()) {
                    // NoChanges shows an empty field even when SpacingKindProc kept older text in
                    // the snapshot.
                    r = genrap.ui.appLogic.dialog.types.StringInput.createValid("");
                }
                else {
                    if (spkind.isSingle()) {
                        // The preset texts are fixed literals written with a dot, matching the
                        // factors 1, 1.5 and 2 stored on OK. They are for display only, and the
                        // stored text may differ.
                        r = genrap.ui.appLogic.dialog.types.StringInput.createValid("1");
                    }
                    else {
                        if (spkind.isOneAndAHalfLine()) {
                            r = genrap.ui.appLogic.dialog.types.StringInput.createValid("1.5");
                        }
                        else {
                            if (spkind.isDouble()) {
                                r = genrap.ui.appLogic.dialog.types.StringInput.createValid("2");
                            }
                            else {
                                if (spkind.isMultiple()) {
                                    // The user-valued kinds show the stored text as is, including
                                    // a text that failed validation.
                                    r = spacing.getSpacingAt();
                                }
                                else {
                                    if (spkind.isAtLeast()) {
                                        r = spacing.getSpacingAt();
                                    }
                                    else {
                                        if (spkind.isAccurate()) {
                                            r = spacing.getSpacingAt();
                                        }
                                        else {
                                            throw ocean.common.Err.errM(spkind);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return r;
            }
            
            public AtValueFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ByValueFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ParSettingsDialog outer;
            
            /// <summary>
            /// Indent field text per kind: empty for NoChanges, "0" for None, otherwise the stored
            /// amount.
            /// </summary>
            public virtual  object filter(object o) {
                genrap.ui.appLogic.mgrs.types.ParSetInputs  inputs = ((genrap.ui.appLogic.mgrs.types.ParSetInputs) this.outer.parSettingsSM.get());
                genrap.ui.appLogic.mgrs.types.Indentation  indentation = inputs.getIndentation();
                genrap.ui.appLogic.mgrs.types.IndentationKind  kind = indentation.getKind();
                System.Object  r;
                // NoChanges shows empty text, which is also what IndentKindProc stores for it.
                if (kind.isNoChanges()) {
                    r = genrap.ui.appLogic.dialog.types.StringInput.createValid("");
                }
                else {
                    if (kind.isNone()) {
                        // None shows "0", the same text IndentKindProc stores for it.
                        r = genrap.ui.appLogic.dialog.types.StringInput.createValid("0");
                    }
                    else {
                        if (kind.isFirstLine() || kind.isHanging()) {
                            // First-line and hanging show the stored amount as is.
                            r = indentation.getIndentationBy();
                        }
                        else {
                            throw ocean.common.Err.errM(kind);
                        }
                    }
                }
                return r;
            }
            
            public ByValueFilter(ParSettingsDialog outer) {
                this.outer = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual  object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override  System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }    
}
