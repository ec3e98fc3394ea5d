/*
 * Runs a modal OK/Cancel dialog that creates or edits one entity attribute: its ER name and
 * datatype, its SQL mapping name, SQL type and ordinal position, and whether it is a primary-key
 * column. All editing state lives in one AttrEditorDialogState held by the SimpleModel stateSM.
 * Each input field reads its value through a Filter over that model and writes back through an
 * ArgProc setter, which builds a new state and sets it on stateSM. Setters always store the raw
 * StringInput, even when it is invalid, but copy only valid values into the mapping and
 * definition, so a field can redisplay what was typed while the attribute keeps its last valid
 * value. The static show builds the dialog for one call, and on OK the state current at that
 * moment becomes the result.
 */
using System;

namespace genrap.ui.appLogic.metadataEditor {
    /// <summary>
    /// Instances are made only through show, and the private constructor fixes the starting state
    /// and title.
    /// </summary>
    public class AttrEditorDialog {
        /// <summary>
        /// Field widths in character units: 5 for the ordinal position, 18 for the datatype
        /// drop-down and 22 for the name fields; the SQL type field reuses the 22 width of the name
        /// fields.
        /// </summary>
        private static readonly genrap.ui.framework.types.CharGraphicUnit ATTR_ORDINAL_POS_TEXTBOX_LENGTH = genrap.ui.framework.types.CharGraphicUnit.create(5);
        private static readonly genrap.ui.framework.types.CharGraphicUnit ATTRS_TYPES_COMBO_WIDHT = genrap.ui.framework.types.CharGraphicUnit.create(18);
        private static readonly genrap.ui.framework.types.CharGraphicUnit ATTR_NAME_TEXTBOX_LENGTH = genrap.ui.framework.types.CharGraphicUnit.create(22);
        /// <summary>
        /// Picks the initial state by input kind. A new attribute gets a state from
        /// AttrEditorDialogHelper.createInitialState, built from the dictionary, the other
        /// attributes and the editor mode. An edit reuses the state carried by the input, and any
        /// other kind throws through Err.errM. Title and state are set in the same branch, so a
        /// new-attribute title always comes with a freshly created state.
        /// </summary>
        private AttrEditorDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput input, genrap.ui.appLogic.metadataEditor.types.AttrsData attrsData, bool isFunReturnTypeEditor) {
            this.pc = pc;
            this.cf = cf;
            this.dictionary = dictionary;
            this.attrsData = attrsData;
            this.isFunReturnTypeEditor = isFunReturnTypeEditor;
            if (input.isNew()) {
                stateSM = new ocean.models.SimpleModel(genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.createInitialState(dictionary, attrsData, isFunReturnTypeEditor));
                titleM = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getMetadataNewAttrDialog());
            } else if (input.isEdit()) {
                stateSM = new ocean.models.SimpleModel(input.asEdit());
                titleM = dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getMetadataEditAttrDialog());
            } else {
                throw ocean.common.Err.errM(input);
            }
        }
        /// <summary>
        /// Builds a separate dialog object for each call and shows it, so no state carries over
        /// between calls.
        /// </summary>
        static public genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogResult show(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogInput input, genrap.ui.appLogic.metadataEditor.types.AttrsData attrsData, bool isFunReturnTypeEditor) {
            genrap.ui.appLogic.metadataEditor.AttrEditorDialog ed = new genrap.ui.appLogic.metadataEditor.AttrEditorDialog(pc, cf, dictionary, input, attrsData, isFunReturnTypeEditor);
            return ed.doShow();
        }
        /// <summary>
        /// Wraps freshly built content in the OK/Cancel frame and maps its outcome. OK returns
        /// whatever stateSM holds at that moment, which may include StringInput entries that are
        /// still invalid. Cancel returns a result with no state, and any other outcome throws.
        /// </summary>
        private genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogResult doShow() {
            genrap.ui.appLogic.dialog.types.DialogResult dialogR = genrap.ui.appLogic.dialog.OkCancelDialog.show(pc, cf, titleM, this.createContent(), dictionary);
            if (dialogR.isOK()) {
                return genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogResult.createOK(getCurrentState());
            } else if (dialogR.isCANCEL()) {
                return genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogResult.createCancel();
            } else {
                throw ocean.common.Err.errM(dialogR);
            }
        }
        /// <summary>
        /// The DialogContent is created before the panel is filled because the text fields receive
        /// it as an argument.
        /// </summary>
        private genrap.ui.appLogic.dialog.DialogContent createContent() {
            genrap.ui.framework.Panel mainPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 1, 0, 2));
            genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getMetadataAttrDialog()), mainPanel.getHandle());
            ocean.common.Proc ft = fillMainPanel(mainPanel, content);
            // Initial focus goes to the attribute group, whose focus transfer fillMainPanel
            // returns.
            content.setInitialFocusTransfer(ft);
            return content;
        }
        /// <summary>
        /// The five input fields are added in display order (ER name, ER type, mapping name, SQL
        /// type, ordinal position) into one edit-box group. The PK check box is added to the panel
        /// after the group, outside it. The returned Proc is the group's focus transfer.
        /// </summary>
        private ocean.common.Proc fillMainPanel(genrap.ui.framework.Panel mainPanel, genrap.ui.appLogic.dialog.DialogContent content) {
            // Each add result is reassigned to attrComps, and the group is built from the final
            // value, so a field added without reassignment would not appear.
            genrap.ui.appLogic.dialog.InputField.Array attrComps = genrap.ui.appLogic.dialog.InputField.Array.EMPTY;
            attrComps = attrComps.add(createERAttrNameTextBox(content));
            attrComps = attrComps.add(createERAttrTypeComboBox());
            attrComps = attrComps.add(createMappingAttrNameTextBox(content));
            attrComps = attrComps.add(createMappingAttrTypeTextBox(content));
            attrComps = attrComps.add(createMappingAttrOrdinalPosTextBox(content));
            genrap.ui.framework.CompHandle attrGroup = genrap.ui.appLogic.comps.EditBox.createGroup(cf, attrComps);
            addToPanel(mainPanel, attrGroup);
            addToPanel(mainPanel, createPKColCheckBox());
            return attrGroup.getFocusTransfer();
        }
        private void addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle handle) {
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, handle);
        }
        /// <summary>
        /// Reads the ER name StringInput from the state through ErNameFilter and writes edits back
        /// through ErNameSetter. That setter also renames the mapping and the PK entry, so this
        /// field drives three parts of the state. Entries are checked by getNameValidator.
        /// </summary>
        private genrap.ui.appLogic.dialog.InputField createERAttrNameTextBox(genrap.ui.appLogic.dialog.DialogContent content) {
            ocean.models.Model filteredModel = new ocean.models.FilterModel(
                    stateSM.getModel(), new ErNameFilter(this)
            );
            ocean.common.ArgProc argProc = new ErNameSetter(this)
                    ;
            return genrap.ui.appLogic.dialog.InputField.createStr(
                    filteredModel, argProc, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataEntityAttributeName()), getNameValidator(), ATTR_NAME_TEXTBOX_LENGTH, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content
            );
        }
        /// <summary>
        /// Combines NameValidator, which rejects names already present among attrsData's
        /// attributes, with the object label used in its messages.
        /// </summary>
        private genrap.ui.appLogic.dialog.StringValidator getNameValidator() {
            return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(new NameValidator(this), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataAttrNameObject()), dictionary);
        }
        /// <summary>
        /// MappingNameValidator accepts every string, so only checks made inside
        /// ValidatorHelper.getStringValidator itself can reject a mapping name.
        /// </summary>
        private genrap.ui.appLogic.dialog.StringValidator getMappingNameValidator() {
            return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(
                    new MappingNameValidator(this), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataAttrSqlNameObject()), dictionary
            );
        }
        /// <summary>
        /// The cast relies on every value set on stateSM being an AttrEditorDialogState, which the
        /// constructor and each setter here store.
        /// </summary>
        private genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState getCurrentState() {
            return (genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState) stateSM.get();
        }
        /// <summary>
        /// Edits the SQL column name of the mapping. It reads through MappingNameFilter and writes
        /// through MappingNameSetter, and it does not touch the ER name or the PK list.
        /// </summary>
        private genrap.ui.appLogic.dialog.InputField createMappingAttrNameTextBox(genrap.ui.appLogic.dialog.DialogContent content) {
            ocean.models.Model filteredModel = new ocean.models.FilterModel(
                    stateSM.getModel(), new MappingNameFilter(this)
            );
            ocean.common.ArgProc argProc = new MappingNameSetter(this)
                    ;
            return genrap.ui.appLogic.dialog.InputField.createStr(
                    filteredModel, argProc, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataMappingName()), getMappingNameValidator(), ATTR_NAME_TEXTBOX_LENGTH, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content
            );
        }
        /// <summary>
        /// Text field for the mapping's ordinal position. Its validator and setter both go through
        /// AttrEditorDialogHelper.tryParsePos, so they agree on what a position is.
        /// </summary>
        private genrap.ui.appLogic.dialog.InputField createMappingAttrOrdinalPosTextBox(genrap.ui.appLogic.dialog.DialogContent content) {
            ocean.models.Model filteredModel = new ocean.models.FilterModel(
                    stateSM.getModel(), new OrdPosFilter(this)
            );
            ocean.common.ArgProc argProc = new OrdPosSetter(this);
            genrap.ui.appLogic.dialog.StringValidator validator = genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(
                    new OrdPosValidator(this), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataPosSubject()), dictionary
            );
            // The constant is TRUE when isFunReturnTypeEditor is true and FALSE otherwise, so the
            // field is shown only in the function return-type editor.
            ocean.models.ConstModel vidibilityModel = new ocean.models.ConstModel(!isFunReturnTypeEditor ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE);
            return genrap.ui.appLogic.dialog.InputField.createStr(
                    filteredModel, argProc, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataOrdinalPos()), validator, ATTR_ORDINAL_POS_TEXTBOX_LENGTH, vidibilityModel, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content
            );
        }
        /// <summary>
        /// Drop-down offering MetadataEditorHelper.DATATYPES_VALS, with their display text supplied
        /// by the dictionary-based converter. Values pass in and out as ObjectOption through
        /// ErTypeFilter and ErTypeSetter.
        /// </summary>
        private genrap.ui.appLogic.dialog.InputField createERAttrTypeComboBox() {
            ocean.models.Model filteredModel = new ocean.models.FilterModel(
                    stateSM.getModel(), new ErTypeFilter(this)
            );
            ocean.common.ArgProc argProc = new ErTypeSetter(this)
                    ;
            return genrap.ui.appLogic.dialog.InputField.createDropDown(
                    filteredModel, argProc, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataErType()),
                    ATTRS_TYPES_COMBO_WIDHT, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, genrap.ui.appLogic.metadataEditor.MetadataEditorHelper.getDatatypesConverter(dictionary), genrap.ui.appLogic.metadataEditor.MetadataEditorHelper.DATATYPES_VALS
            );
        }
        /// <summary>
        /// Returns a new toggle on each call; it becomes the action of the PK check box.
        /// </summary>
        private ocean.common.Proc doSetOrUnsetAsPKColumn() {
            return new PKColumnToggle(this);
        }
        /// <summary>
        /// Edits the SQL type of the mapping, validated by
        /// AttrEditorDialogHelper.getMappingTypeValidator. Reading goes through SqlTypeFilter and
        /// writing through SqlTypeSetter.
        /// </summary>
        private genrap.ui.appLogic.dialog.InputField createMappingAttrTypeTextBox(genrap.ui.appLogic.dialog.DialogContent content) {
            ocean.models.Model filteredModel = new ocean.models.FilterModel(
                    stateSM.getModel(), new SqlTypeFilter(this)
            );
            ocean.common.ArgProc argProc = new SqlTypeSetter(this)
                    ;
            return genrap.ui.appLogic.dialog.InputField.createStr(
                    filteredModel, argProc, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataMappingType()), genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.getMappingTypeValidator(dictionary), ATTR_NAME_TEXTBOX_LENGTH, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content
            );
        }
        /// <summary>
        /// The check box has no image and no shortcut. Its action is PKColumnToggle, and its
        /// checked model is isPKColumn, so the check mark is always derived from the state rather
        /// than kept separately.
        /// </summary>
        private genrap.ui.framework.CompHandle createPKColCheckBox() {
            genrap.ui.compLib.@base.Action checkBoxAction = new genrap.ui.compLib.@base.Action(
                    this.doSetOrUnsetAsPKColumn(),
                    genrap.ui.framework.types.ImageOption.createNone(),
                    genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataPkcolumn()), genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, isPKColumn()
            );
            return cf.createCheckBox(checkBoxAction, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
        }
        /// <summary>
        /// Derived from stateSM, so the check mark follows both toggles and renames made by
        /// ErNameSetter.
        /// </summary>
        private ocean.models.Model isPKColumn() {
            return new ocean.models.FilterModel(
                    stateSM.getModel(), new PKColumnFilter(this)
            );
        }

        /// <summary>
        /// Calls com.ms.vjsharp.lang.ObjectImpl.clone on this object, discards its return value,
        /// then returns the shallow copy from Object.MemberwiseClone. Each nested class repeats
        /// this pattern.
        /// </summary>
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
           return base.MemberwiseClone();
        }
        /// <summary>
        /// Text form comes from ObjectImpl.jloToString rather than the .NET default of the type
        /// name.
        /// </summary>
        public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }

        readonly private genrap.ui.framework.ParentComp pc;
        readonly private genrap.ui.compLib.@base.CompsFactory cf;
        readonly private genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Holds the dialog's whole editing state. Filters read from it, and setters replace its
        /// value with a new state object rather than changing one in place.
        /// </summary>
        readonly private ocean.models.SimpleModel stateSM;
        /// <summary>
        /// Title label chosen in the constructor: the new-attribute title or the edit title.
        /// </summary>
        readonly private ocean.models.Model titleM;
        /// <summary>
        /// Sibling attributes; NameValidator searches them for duplicate names, and
        /// createInitialState receives them for a new attribute.
        /// </summary>
        readonly private genrap.ui.appLogic.metadataEditor.types.AttrsData attrsData;
        /// <summary>
        /// Chooses the initial state for a new attribute and whether the ordinal position field is
        /// visible.
        /// </summary>
        readonly private bool isFunReturnTypeEditor;

        /// <summary>
        /// Maps the state passed in to its ER name StringInput. It uses its argument, while
        /// MappingNameFilter, SqlTypeFilter and PKColumnFilter read dialog.getCurrentState()
        /// instead.
        /// </summary>
        public class ErNameFilter : ocean.models.Filter
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            public virtual Object filter(Object o)            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = (genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState) o;
                return ((genrap.ui.appLogic.dialog.types.StringInput) state.getErName());
            }
            public ErNameFilter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class ErNameSetter : ocean.common.ArgProc
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// A valid name is applied in three places so they stay in step: the mapping's
            /// attribute name, the field name in the ER definition, and the PK column list. For
            /// example, renaming id to code sets both names to code and passes id and code to
            /// updatePKColumns. Invalid input changes none of the three.
            /// </summary>
            public virtual void run(Object o)            {
                genrap.ui.appLogic.dialog.types.StringInput si = (genrap.ui.appLogic.dialog.types.StringInput) o;
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                if (si.isValid()) {
                    String newName = si.asValid();
                    //mapping
                    genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping mapping = state.getMapping();
                    mapping = mapping.setAttrName(newName);
                    state = state.setMapping(mapping);
                    //er
                    genrap.ui.appLogic.metadataEditor.types.FieldAttrType def = state.getDef();
                    // The old name must be read before setFieldName replaces it, because
                    // updatePKColumns needs both the old and the new name.
                    String oldName = def.getFieldName();
                    def = def.setFieldName(newName);
                    state = state.setDef(def);
                    //pk column
                    state = genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.updatePKColumns(state, oldName, newName);
                } else if (si.isSemInvalid()) {

                } else if (si.isSynInvalid()) {

                } else {
                    // A StringInput is expected to be valid, semantically invalid or syntactically
                    // invalid; any other kind throws.
                    throw ocean.common.Err.errM(si);
                }
                // Runs after every branch that did not throw, so an invalid entry is still stored
                // and redisplayed, while the mapping and definition keep the last valid name.
                state = state.setErName(si);
                // Setting the new state is what makes every filter-based field and the PK check
                // box show the change.
                dialog.stateSM.set(state);
            }
            public ErNameSetter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        /// <summary>
        /// Validates ER attribute names against the attributes of this entity.
        /// </summary>
        public class NameValidator : genrap.ui.appLogic.dialog.Validator
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// If AttrEditorDialogHelper.find locates the string among attrsData's attributes, the
            /// result is semantically invalid, carrying the column-exists message and the string.
            /// Every other string is valid and passed through unchanged.
            /// </summary>
            public virtual genrap.ui.appLogic.dialog.ValidationResult validate(Object o)            {
                String s = (String) o;
                if (genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.find(dialog.attrsData.getAttrs(), s)) {
                    return genrap.ui.appLogic.dialog.ValidationResult.createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidString.create(((String) dialog.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getMetadataColumnExists()).get()), s));
                }
                return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
            }
            public NameValidator(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class MappingNameValidator : genrap.ui.appLogic.dialog.Validator
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Every value is returned as valid, without change.
            /// </summary>
            public virtual genrap.ui.appLogic.dialog.ValidationResult validate(Object o)            {
                return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
            }
            public MappingNameValidator(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class MappingNameFilter : ocean.models.Filter
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Ignores its argument and returns the mapping name StringInput from the dialog's
            /// current state.
            /// </summary>
            public virtual Object filter(Object o)            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                return ((genrap.ui.appLogic.dialog.types.StringInput) state.getMappingName());
            }
            public MappingNameFilter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class MappingNameSetter : ocean.common.ArgProc
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// A valid value becomes the mapping's SQL column, and semantic or syntactic invalid
            /// input leaves the column unchanged. The raw StringInput is stored in all three cases,
            /// and any other input kind throws.
            /// </summary>
            public virtual void run(Object param)            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                genrap.ui.appLogic.dialog.types.StringInput si = (genrap.ui.appLogic.dialog.types.StringInput) param;
                if (si.isValid()) {
                    String newSql = si.asValid();
                    genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping mapping = state.getMapping();
                    mapping = mapping.setSqlColumn(newSql);
                    state = state.setMapping(mapping);
                } else if (si.isSemInvalid()) {
                    //do nothing
                } else if (si.isSynInvalid()) {
                    // do nothing
                } else {
                    throw ocean.common.Err.errM(si);
                }
                state = state.setMappingName(si);
                dialog.stateSM.set(state);
            }
            public MappingNameSetter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class OrdPosFilter : ocean.models.Filter
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Maps the state passed in to its ordinal-position StringInput for the text field.
            /// </summary>
            public virtual Object filter(Object o)            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = (genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState) o;
                return ((genrap.ui.appLogic.dialog.types.StringInput) state.getOrdPos());
            }
            public OrdPosFilter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class OrdPosSetter : ocean.common.ArgProc
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// A valid entry is parsed again with tryParsePos and stored in the mapping. When that
            /// returns -1 the ordinal position is set to null; any other result is boxed, so a
            /// parse result of 3 stores Integer 3. Invalid entries leave the mapping unchanged, but
            /// they are still stored through setOrdPos.
            /// </summary>
            public virtual void run(Object param)            {
                genrap.ui.appLogic.dialog.types.StringInput si = (genrap.ui.appLogic.dialog.types.StringInput) param;
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                if (si.isValid()) {
                    int pos = genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.tryParsePos(si.asValid());
                    genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping mapping = state.getMapping();
                    if (pos != -1) {
                        mapping = mapping.setOrdinalPos(new java.lang.Integer(pos));
                    } else {
                        // The cast on null selects the java.lang.Integer overload of
                        // setOrdinalPos.
                        mapping = mapping.setOrdinalPos((java.lang.Integer)null);
                    }
                    state = state.setMapping(mapping);
                } else if (si.isSemInvalid()) {

                } else if (si.isSynInvalid()) {

                } else {
                    throw ocean.common.Err.errM(si);
                }
                state = state.setOrdPos(si);
                dialog.stateSM.set(state);
            }
            public OrdPosSetter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class OrdPosValidator : genrap.ui.appLogic.dialog.Validator
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// A string for which tryParsePos returns a negative number is syntactically invalid
            /// and gets the position-invalid message. Results of zero and above pass, and the
            /// original string is carried forward.
            /// </summary>
            public virtual genrap.ui.appLogic.dialog.ValidationResult validate(Object o)            {
                String s = (String) o;
                int pos = genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.tryParsePos(s);
                if (pos < 0) {
                    return genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(((String) dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataPosInvalid()).get()), s));
                }
                return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
            }
            public OrdPosValidator(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class ErTypeFilter : ocean.models.Filter
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Wraps the definition's DataType as an ObjectOption value, the same form ErTypeSetter
            /// unwraps when a selection is made.
            /// </summary>
            public virtual Object filter(Object o)            {
                genrap.odl.intf.types.datatypes.DataType type = ((genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState) o).getDef().getType();
                return ((genrap.ui.compLib.@base.ObjectOption) genrap.ui.compLib.@base.ObjectOption.createValue(type));
            }
            public ErTypeFilter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class ErTypeSetter : ocean.common.ArgProc
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            
            /// <summary>
            /// Only a value option is accepted, and it replaces the definition's type. A none
            /// option throws through Err.err, and any other kind throws through Err.errM. The type
            /// set here does not change pkCols, which received the type when PKColumnToggle added
            /// the column.
            /// </summary>
            public virtual void run(Object o)            {
                genrap.ui.compLib.@base.ObjectOption val = (genrap.ui.compLib.@base.ObjectOption) o;
                if (val.isValue()) {
                    genrap.odl.intf.types.datatypes.DataType value = (genrap.odl.intf.types.datatypes.DataType) val.asValue();
                    genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                    genrap.ui.appLogic.metadataEditor.types.FieldAttrType def = state.getDef();
                    def = def.setType(value);
                    state = state.setDef(def);
                    dialog.stateSM.set(state);
                } else if (val.isNone()) {
                    throw ocean.common.Err.err();
                } else {
                    throw ocean.common.Err.errM(val);
                }
            }
            public ErTypeSetter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class PKColumnToggle : ocean.common.Proc
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Membership is looked up by the mapping's attribute name, which ErNameSetter keeps
            /// equal to the ER name for valid input. If the name is found it is removed. Otherwise
            /// it is added with the mapping and the current ER type, and the definition is made
            /// non-optional. Removing the column does not make the attribute optional again.
            /// </summary>
            public virtual void run()            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                genrap.odl.intf.types.erschema.PKColumns pkCols = state.getPkCols();
                genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping mapping = state.getMapping();
                String mappingName = mapping.getAttrName();
                if (genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.findAmongPKCols(mappingName, pkCols)) {
                    pkCols = genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.removeFromPKCols(mappingName, pkCols);
                } else {
                    genrap.odl.intf.types.datatypes.DataType type = state.getDef().getType();

                    pkCols = genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.addToPKCols(mapping, pkCols, type);
                    //set attr to not optional
                    genrap.ui.appLogic.metadataEditor.types.FieldAttrType def = state.getDef();
                    def = def.setOptional(false);
                    state = state.setDef(def);
                }
                // pkCols is written back in both branches; the non-optional change from the add
                // branch is already in state at this point.
                state = state.setPkCols(pkCols);
                dialog.stateSM.set(state);
            }
            public PKColumnToggle(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class SqlTypeFilter : ocean.models.Filter
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Ignores its argument and returns the SQL type StringInput from the dialog's current
            /// state.
            /// </summary>
            public virtual Object filter(Object o)            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                return ((genrap.ui.appLogic.dialog.types.StringInput) state.getSqlType());
            }
            public SqlTypeFilter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class SqlTypeSetter : ocean.common.ArgProc
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// A valid value becomes the mapping's SQL type, and invalid input leaves it unchanged.
            /// The raw StringInput is stored in every accepted case, so the field shows exactly
            /// what was typed.
            /// </summary>
            public virtual void run(Object param)            {
                genrap.ui.appLogic.dialog.types.StringInput si = (genrap.ui.appLogic.dialog.types.StringInput) param;
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                if (si.isValid()) {
                    String newType = si.asValid();
                    genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping mapping = state.getMapping();
                    mapping = mapping.setSqlType(newType);
                    state = state.setMapping(mapping);
                } else if (si.isSemInvalid()) {

                } else if (si.isSynInvalid()) {
                    //do nothing
                } else {
                    throw ocean.common.Err.errM(si);
                }
                state = state.setSqlType(si);
                dialog.stateSM.set(state);
            }
            public SqlTypeSetter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        public class PKColumnFilter : ocean.models.Filter
        {
            private genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog;
            /// <summary>
            /// Answers true when the mapping's attribute name is among the state's PK columns, as a
            /// BoolOption for the check box. It is recomputed from the current state on each read,
            /// using the same lookup as PKColumnToggle.
            /// </summary>
            public virtual Object filter(Object o)            {
                genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state = dialog.getCurrentState();
                genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping mapping = state.getMapping();
                String mappingName = mapping.getAttrName();
                if (genrap.ui.appLogic.metadataEditor.AttrEditorDialogHelper.findAmongPKCols(mappingName, state.getPkCols())) {
                    return genrap.ui.framework.types.BoolOption.createTrue();
                } else {
                    return genrap.ui.framework.types.BoolOption.createFalse();
                }
            }
            public PKColumnFilter(genrap.ui.appLogic.metadataEditor.AttrEditorDialog dialog) {
                this.dialog=dialog;
            }
            public virtual Object MemberwiseClone()            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
    }
}
