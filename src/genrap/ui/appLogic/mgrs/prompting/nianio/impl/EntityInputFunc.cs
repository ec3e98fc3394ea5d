/*
 * Keeps the state of a prompt for an entity reference, which the user fills in either as
 * comma-separated primary key text or by picking from a combo box of fetched entries. Each handler
 * returns an updated EntityInput built through its setters. Handlers that change the value
 * (inputValue, comboboxValue, setData) end in valueChanged, which stores the last key combination
 * that could be resolved, and revalidate later restores text and selection from it. tryGetResult
 * resolves the key combination from whichever input kind is active, tryGetErrorMsg checks it
 * against the entity's key types, and getUI turns the state into list items. Focus commands go out
 * through the deliverer only when detail is enabled.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl {
    using System;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.ui.appLogic.mgrs.prompting.types;
    
    
    public class EntityInputFunc : EntityValueChanged.NianioMMFunc {
        
        /// <summary>
        /// Wraps a new instance as a NianioFunc; detailEnabled decides whether focus-transfer
        /// commands are ever posted.
        /// </summary>
        public static EntityValueChanged.NianioFunc create(bool detailEnabled) {
            return EntityValueChanged.NianioConvFunc.asNianioFunc(new EntityInputFunc(detailEnabled));
        }
        private EntityInputFunc(bool detailEnabled) {
            this.detailEnabled = detailEnabled;
        }
        /// <summary>
        /// Combo box index meaning "use the typed input field text" rather than a fetched entry;
        /// getUI, comboboxValue and doToggleInputKindTo use the literal -1 with the same meaning.
        /// </summary>
        private const System.Int32 INPUT_FIELD_VALUE = -1;
        
        /// <summary>
        /// Matches the -2 id that getUI gives the "(...)" item shown when more values exist.
        /// </summary>
        private const System.Int32 MORE_DATA_VALUE = -2;
        
        private readonly bool detailEnabled;
        
        /// <summary>
        /// Returns null when the input is acceptable, otherwise the first problem found, checked in
        /// this order: nothing resolvable, key count differing from the entity's key types, then
        /// the first key whose value fails its type after unifying the decimal point. Example: for
        /// an entity with two integer keys, "5, x" passes the count check and fails on the second
        /// key.
        /// </summary>
        public static PromptingValidationProblem tryGetErrorMsg(EntityInput input, genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, System.Char decimalPoint) {
            PrimaryKeyCombination inputValue = tryGetResult(input);
            // Null only comes from a combo box index outside the entry list, because parsing text
            // always yields at least one key.
            if (inputValue == null) {
                return PromptingValidationProblem.createNoEntrySelected();
            }
            genrap.odl.intf.types.datatypes.DataTypeArray types = genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, @ref.getEntityName());
            // Empty text parses to the single key pk_1 with an empty value, so for a one-key
            // entity it passes here and is judged by the type check.
            if (inputValue.size() != types.size()) {
                return PromptingValidationProblem.createWrongPKCount();
            }
            PrimaryKey[] keys = inputValue.getAll();
            {
                for (System.Int32 i = 0; i < keys.Length; i++) {
                    PrimaryKey key = keys[i];
                    ocean.common.Err.errN(key);
                    genrap.odl.intf.types.datatypes.DataType type = types.@get(i);
                    if (!ExprFunc.isTypeCorrect(key.getValue(), type, decimalPoint)) {
                        return PromptingValidationProblem.createNotValidEntityType(types);
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Input field kind parses the text; combo box kind parses the text when the selection is
        /// -1, returns the stored entry's keys for an in-range index, and null for any other index
        /// such as -2. Any other kind throws.
        /// </summary>
        public static PrimaryKeyCombination tryGetResult(EntityInput input) {
            EntityValueInputKind inputKind = input.getInputKind();
            if (inputKind.isInputField()) {
                return EntityValueParserFunc.parse(input.getInputFieldValue());
            }
            if (inputKind.isCombobox()) {
                System.Int32 comboBoxValue = input.getComboBoxValue();
                if (comboBoxValue == INPUT_FIELD_VALUE) {
                    return EntityValueParserFunc.parse(input.getInputFieldValue());
                } else {
                    if (comboBoxValue < 0 || input.getComboBoxValues().size() <= comboBoxValue) {
                        return null;
                    }
                    PromptingEntityValue value = input.getComboBoxValues().@get(comboBoxValue);
                    return value.getValue();
                }
            }
            throw ocean.common.Err.errM(inputKind);
        }
        
        /// <summary>
        /// Builds one list item per fetched entry with id equal to its position, so for those
        /// entries the combo box value is also the list position.
        /// </summary>
        public static EntityInputUI getUI(EntityInput input, System.String inputFieldLabel, System.Boolean allDisabled) {
            PromptingEntityValues values = input.getComboBoxValues();
            ListItems is_ = ListItems.EMPTY;
            {
                for (System.Int32 i = 0, size = values.size(); i < size; i++) {
                    PromptingEntityValue entityValue = values.@get(i);
                    is_ = is_.add(ListItem.create(i, entityValue.getText()));
                }
            }
            System.Int32 comboBoxValue = input.getComboBoxValue();
            // With 3 entries and typed text "7" under label L, the extra item "7 (L)" gets id -1
            // at position 3, and position 3 is then selected.
            if (comboBoxValue == -1) {
                comboBoxValue = is_.size();
                System.String text = new java.lang.StringBuffer().append(input.getInputFieldValue()).append(" (").append(inputFieldLabel).append(")").ToString();
                is_ = is_.add(ListItem.create(-1, text));
            }
            // Appended last, so it never shifts the positions used for selection above.
            if (input.getHasMoreValues()) {
                is_ = is_.add(ListItem.create(-2, "(...)"));
            }
            SingleValueFromListUI value = SingleValueFromListUI.create(is_.@get(comboBoxValue), is_);
            return EntityInputUI.create(!allDisabled, input.getInputKind(), input.getInputFieldValue(), value);
        }
        
        /// <summary>
        /// Typing turns off the automatic switch to combo box that setData would otherwise perform
        /// when data arrives.
        /// </summary>
        public virtual EntityInput inputValue(EntityInput state, System.String value, EntityInputExtCmds.AccIntfFunc deliverer) {
            state = state.setAutoKindChangeAvl(false);
            state = state.setInputFieldValue(value);
            return valueChanged(state);
        }
        
        /// <summary>
        /// A value that cannot be resolved leaves the previous last valid value in place, so
        /// revalidate can roll back to it.
        /// </summary>
        private EntityInput valueChanged(EntityInput state) {
            PrimaryKeyCombination inputValue = tryGetResult(state);
            if (inputValue != null) {
                state = state.setLastValidValue(inputValue);
            }
            return state;
        }
        
        public virtual EntityInput comboboxValue(EntityInput state, System.Int32 value, EntityInputExtCmds.AccIntfFunc deliverer) {
            // Only a real entry index or -1 is accepted; the -2 "(...)" item and any other index
            // leave the state unchanged.
            if ((value >= 0 && value < state.getComboBoxValues().size())
                        || value == -1) {
                state = state.setComboBoxValue(value);
                return valueChanged(state);
            }
            return state;
        }
        
        /// <summary>
        /// Captures the currently chosen keys before replacing the list (from the selected entry,
        /// or parsed from the text when the selection is -1 or out of range), then reselects them
        /// by value in the new list. Example: old selection 2 holding key (10), new list has (10)
        /// at index 0, so the selection becomes 0; if absent it becomes -1 and the typed text is
        /// used.
        /// </summary>
        public virtual EntityInput setData(EntityInput state, PromptingEntityValues value, System.Boolean hasMore, EntityInputExtCmds.AccIntfFunc deliverer) {
            PrimaryKeyCombination pkComb = null;
            System.Int32 oldIndex = state.getComboBoxValue();
            if (oldIndex >= 0 && oldIndex < state.getComboBoxValues().size()) {
                pkComb = state.getComboBoxValues().@get(oldIndex).getValue();
            }
            else {
                pkComb = EntityValueParserFunc.parse(state.getInputFieldValue());
            }
            state = state.setHasMoreValues(hasMore);
            state = state.setComboBoxValues(value);
            state = state.setComboBoxValue(find(value, pkComb));
            // Runs without moving focus, and doToggleInputKindTo clears the flag when it actually
            // switches, so the automatic switch happens at most once.
            if (state.getAutoKindChangeAvl()) {
                state = doToggleInputKindTo(state, EntityValueInputKind.createCombobox(), deliverer, false);
            }
            return valueChanged(state);
        }
        
        /// <summary>
        /// Flips between the two known kinds and moves focus to the new control; any other kind
        /// throws.
        /// </summary>
        public virtual EntityInput toggleInputKind(EntityInput state, EntityInputExtCmds.AccIntfFunc deliverer) {
            EntityValueInputKind inputKind = state.getInputKind();
            if (inputKind.isInputField()) {
                return toggleInputKindTo(state, EntityValueInputKind.createCombobox(), deliverer);
            }
            if (inputKind.isCombobox()) {
                return toggleInputKindTo(state, EntityValueInputKind.createInputField(), deliverer);
            }
            throw ocean.common.Err.errM(inputKind);
        }
        
        public virtual EntityInput toggleInputKindTo(EntityInput state, EntityValueInputKind value, EntityInputExtCmds.AccIntfFunc deliverer) {
            return doToggleInputKindTo(state, value, deliverer, true);
        }
        
        /// <summary>
        /// Switching to the current kind is a no-op that keeps the auto-switch flag. Otherwise the
        /// value is carried across: to the input field as the selected entry's printed keys, to the
        /// combo box as the entry whose keys equal the parsed text, or -1 if none does.
        /// </summary>
        private EntityInput doToggleInputKindTo(EntityInput state, EntityValueInputKind value, EntityInputExtCmds.AccIntfFunc deliverer, System.Boolean transferFocus) {
            if (value.eq(state.getInputKind())) {
                return state;
            }
            state = state.setAutoKindChangeAvl(false);
            if (value.isInputField()) {
                // With selection -1 the text already holds the value, so it is kept as is.
                if (state.getComboBoxValue() != -1) {
                    PromptingEntityValue v = state.getComboBoxValues().@get(state.getComboBoxValue());
                    System.String txt = EntityValueParserFunc.pretyPrint(v.getValue());
                    state = state.setInputFieldValue(txt);
                }
            }
            else {
                if (value.isCombobox()) {
                    PrimaryKeyCombination pk = EntityValueParserFunc.parse(state.getInputFieldValue());
                    state = state.setComboBoxValue(find(state.getComboBoxValues(), pk));
                }
                else {
                    throw ocean.common.Err.errM(value);
                }
            }
            state = state.setInputKind(value);
            return transferFocus ? doTransferFocus(state, deliverer) : state;
        }
        
        public virtual EntityInput requestFocus(EntityInput state, EntityInputExtCmds.AccIntfFunc deliverer) {
            return doTransferFocus(state, deliverer);
        }
        
        /// <summary>
        /// Posts a focus command for the control matching the current kind; the state itself is
        /// returned unchanged.
        /// </summary>
        private EntityInput doTransferFocus(EntityInput state, EntityInputExtCmds.AccIntfFunc deliverer) {
            if (!detailEnabled) {
                return state;
            }
            EntityValueInputKind inputKind = state.getInputKind();
            EntityInputCtrlId ctrlId = null;
            if (inputKind.isInputField()) {
                ctrlId = EntityInputCtrlId.createInput();
            }
            else {
                if (inputKind.isCombobox()) {
                    ctrlId = EntityInputCtrlId.createCombo();
                }
                else {
                    throw ocean.common.Err.errM(inputKind);
                }
            }
            deliverer.post(EntityInputExtCmd.createTransferFocus(ctrlId));
            return state;
        }
        
        /// <summary>
        /// Returns the first index whose keys compare equal, or -1, which doubles as the "use the
        /// input field" selection.
        /// </summary>
        private System.Int32 find(PromptingEntityValues comboBoxValues, PrimaryKeyCombination res) {
            {
                for (System.Int32 i = 0, size = comboBoxValues.size(); i < size; i++) {
                    if (comboBoxValues.@get(i).getValue().eq(res)) {
                        return i;
                    }
                }
            }
            return -1;
        }
        
        /// <summary>
        /// A last valid value with no keys leaves the state untouched; otherwise both the text and
        /// the combo selection are reset to match it.
        /// </summary>
        public virtual EntityInput revalidate(EntityInput state, EntityInputExtCmds.AccIntfFunc deliverer) {
            PrimaryKeyCombination lastValidValue = state.getLastValidValue();
            if (lastValidValue.size() == 0) {
                return state;
            }
            System.String txt = EntityValueParserFunc.pretyPrint(lastValidValue);
            state = state.setInputFieldValue(txt);
            state = state.setComboBoxValue(find(state.getComboBoxValues(), lastValidValue));
            return state;
        }
    }
}
