/*
 * Modal OK/Cancel dialog that creates or edits one function parameter and returns its edited
 * state. show builds an instance whose SimpleModel holds a ParamEditorDialogState seeded from the
 * input, then opens the dialog. The name and type fields read that state through NameFilter and
 * TypeFilter and write changes back through NameWriter and TypeWriter. ValidatorImpl marks a name
 * as semantically invalid when functionData already has a parameter with that name. On OK the
 * state then held in the model is returned; on Cancel no state is returned.
 */
using System;
using System.Collections.Generic;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.lang.helpers;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.metadataEditor
{
    public class FunctionParameterEditorDialog
    {
        private readonly genrap.ui.compLib.@base.CompsFactory cf;
        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.lang.Dictionary dictionary;

        /// <summary>
        /// Holds the current ParamEditorDialogState; the writers replace it and the field filters
        /// read from it.
        /// </summary>
        private readonly SimpleModel stateSM;
        /// <summary>
        /// The function's existing parameters, used for both the default new name and the
        /// duplicate-name check.
        /// </summary>
        private readonly genrap.ui.appLogic.metadataEditor.types.FunctionData functionData;
        private readonly Model titleM;

        // private constructor, we always want to go through calling function "show"
        private FunctionParameterEditorDialog(ParentComp pc, CompsFactory cf, Dictionary dictionary, ParamEditorDialogInput input, genrap.ui.appLogic.metadataEditor.types.FunctionData functionData)
        {
            this.pc = pc;
            this.cf = cf;
            this.dictionary = dictionary;
            this.functionData = functionData;
            // functionData must be assigned before this call, because the initial state of a new
            // parameter reads it to build an unused name.
            this.stateSM = new SimpleModel(createInitialState(input));

            // title
            if (input.isEdit())
            {
                this.titleM = dictionary.get(TitleDictLabelKeys.getMetadataEditParamDialog());
            }
            else if (input.isNew())
            {
                this.titleM = dictionary.get(TitleDictLabelKeys.getMetadataNewParamDialog());
            }
            else
            {
                // Input that is neither edit nor new is rejected here, so the dialog never opens.
                throw Err.errM(input);
            }
            return;
        }

        private ParamEditorDialogState createInitialState(ParamEditorDialogInput input)
        {
            ParamEditorDialogState state;
            if (input.isEdit())
            {
                state = input.asEdit();
            }
            else if (input.isNew())
            {
                // A new parameter starts as a string input parameter, and its name input and
                // parameter share one generated name; both calls return the same name because
                // functionData does not change between them.
                state = ParamEditorDialogState.create(StringInput.createValid(getInitialParamName()),
                               FunctionParam.create(getInitialParamName(), DataType.createString(), Mode.createIn())
                       );
            }
            else
            {
                throw Err.errM(input);
            }

            return state;
        }

        private String getInitialParamName()
        {
            // Tries "@param", then "@param1", "@param2" and so on; with "@param" and "@param1"
            // taken, the result is "@param2".
            String paramName = "@param";
            String s = paramName;

            int i = 1;
            while (find(functionData.getParams(), s))
            {
                // Post-increment means the first retry appends 1, not 0.
                s = paramName + i++;
            }

            return s;
        }

        public static ParamEditorDialogResult show(ParentComp pc, CompsFactory cf, Dictionary dictionary, ParamEditorDialogInput input, genrap.ui.appLogic.metadataEditor.types.FunctionData functionData)
        {
            // just an initialization
            FunctionParameterEditorDialog param = new FunctionParameterEditorDialog(pc, cf, dictionary, input, functionData);

            // the front door of the dialog
            return param.doShow();
        }

        private ParamEditorDialogResult doShow()
        {
            DialogResult dialogResult = OkCancelDialog.show(pc, cf, titleM, this.createContent(), dictionary);

            ParamEditorDialogResult paramEditorResult;
            // OK returns the state held in stateSM at that moment, including a name input that may
            // still be invalid.
            if (dialogResult.isOK())
            {
                paramEditorResult = ParamEditorDialogResult.createOK(getCurrentState());
            }
            else
            {
                if (dialogResult.isCANCEL())
                {
                    paramEditorResult = ParamEditorDialogResult.createCancel();
                }
                else
                {
                    throw Err.errM(dialogResult);
                }
            }

            return paramEditorResult;
        }

        private DialogContent createContent()
        {
            Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 1, 0, 5));
            DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getMetadataParamDialog()), mainPanel.getHandle());

            // The field group decides which control gets focus when the dialog opens.
            Proc focusTransfer = fillMainPanel(content, mainPanel);
            content.setInitialFocusTransfer(focusTransfer);

            return content;
        }

        private Proc fillMainPanel(DialogContent content, Panel panel)
        {
            InputField.Array comps = InputField.Array.EMPTY;
           
            // Order here sets field order: name first, then type.
            comps = comps.add(createParamNameInput(content));
            comps = comps.add(createTypeInput());

            CompHandle group = EditBox.createGroup(cf, comps);
            CompsHelper.addToPanel(panel, group);

            return group.getFocusTransfer();
        }

        private ParamEditorDialogState getCurrentState()
        {
            return (ParamEditorDialogState) stateSM.get();
        }

        private InputField createTypeInput()
        {
            // Shows the current type from stateSM; the type field is always enabled and offers
            // only DATATYPES_VALS.
            Model displayM = new FilterModel(stateSM.getModel(), new TypeFilter(this));
            ArgProc valueApply = new TypeWriter(this);
            Model enabledM = new ConstModel(java.lang.Boolean.TRUE);
            ListFilter displayConverter = MetadataEditorHelper.getDatatypesConverter(this.dictionary);

            InputField res =
                    InputField.createDropDown(
                            displayM,
                            valueApply,
                            dictionary.get(LabelDictLabelKeys.getMetadataParamType()),
                            CharGraphicUnit.create(0),
                            enabledM,
                            displayConverter,
                            MetadataEditorHelper.DATATYPES_VALS);

            return res;
        }

        private InputField createParamNameInput(DialogContent content)
        {
            // Displays the stored name input, not the parameter's own name, so text that failed
            // validation is still shown.
            Model displayM = new FilterModel(stateSM.getModel(), new NameFilter(this));
            ArgProc valueApply = new NameWriter(this);

            InputField res =
                    InputField.createStr(
                            displayM,
                            valueApply,
                            dictionary.get(LabelDictLabelKeys.getMetadataParamName()),
                            getNameValidator(),
                            CharGraphicUnit.create(15),
                            CompsHelper.MODEL_TRUE,
                            ToStringFilterHelper.getFromAny(),
                            content /* from this part - one line is added to dialog */);

            return res;
        }

        private StringValidator getNameValidator()
        {
            // Wraps ValidatorImpl so the dictionary's parameter-name label is used in validation
            // messages.
            return ValidatorHelper.getStringValidator(new ValidatorImpl(this), dictionary.get(OtherlabelDictLabelKeys.getMetadataParamNameObject()), dictionary);
        }

        private bool find(FunctionParams @params, String paramName)
        {
            int i;
            for (i = 0; i < @params.size(); i++)
            {
                // Exact, case-sensitive match, the same rule the helper's findParam uses.
                if (@params.get(i).getName().Equals(paramName))
                {
                    return true;
                }
            }

            return false;
        }

        public class TypeFilter : Filter
        {
            private FunctionParameterEditorDialog sc;

            public TypeFilter(FunctionParameterEditorDialog sc)
            {
                this.sc = sc;
            }

            virtual public Object filter(Object o)
            {
                ParamEditorDialogState state = (ParamEditorDialogState) o;
                // The type is wrapped in an ObjectOption value because the drop-down exchanges
                // ObjectOption values.
                return ObjectOption.createValue(state.getParam().getType());
            }
        }

        public class TypeWriter : ArgProc
        {
            private FunctionParameterEditorDialog sc;

            public TypeWriter(FunctionParameterEditorDialog sc)
            {
                this.sc = sc;
            }

            virtual public void run(Object o)
            {
                // Always starts from the latest model state, so earlier name edits are kept.
                ParamEditorDialogState state = sc.getCurrentState();
                ObjectOption val = (ObjectOption) o;
                if (val.isValue())
                {
                    FunctionParam param = state.getParam();
                    param = param.setType((DataType)val.asValue());
                    state = state.setParam(param);
                    sc.stateSM.set(state);
                }
                else
                {
                    // An empty selection is treated as an error; the drop-down must always supply
                    // a type.
                    if (val.isNone())
                    {
                        throw Err.err();
                    }
                    else
                    {
                        throw Err.errM(val);
                    }
                }
            }
        }

        public class NameFilter : Filter
        {
            private FunctionParameterEditorDialog sc;

            public NameFilter(FunctionParameterEditorDialog sc)
            {
                this.sc = sc;
            }

            virtual public Object filter(Object o)
            {
                return ((ParamEditorDialogState) o).getParamName();
            }
        }

        public class NameWriter : ArgProc
        {
            private FunctionParameterEditorDialog sc;

            public NameWriter(FunctionParameterEditorDialog sc)
            {
                this.sc = sc;
            }

            virtual public void run(Object o)
            {
                ParamEditorDialogState state = sc.getCurrentState();
                StringInput val = (StringInput) o;
                // Only a valid input renames the parameter; invalid input leaves it with its last
                // valid name.
                if (val.isValid())
                {
                    FunctionParam param = state.getParam();
                    param = param.setName(val.asValid());
                    state = state.setParam(param);
                }
                else if (val.isSynInvalid() || val.isSemInvalid())
                {
                    // functions returns input always with value - at first filled with original
                    ;
                }
                else
                {
                    throw Err.errM(val);
                }

                // The name input is stored in every non-throwing case, so the field keeps what the
                // user typed even when it is invalid.
                state = state.setParamName(val);
                sc.stateSM.set(state);
            }
        }

        public class ValidatorImpl : Validator
        {
            private FunctionParameterEditorDialog sc;

            public ValidatorImpl(FunctionParameterEditorDialog sc)
            {
                this.sc = sc;
            }

            virtual public ValidationResult validate(Object o)
            {
                String s = (String)o;

                ValidationResult res;
                // Rejects a name already present in functionData's parameters, using the
                // dictionary's "parameter exists" message together with the offending string.
                if (sc.find(sc.functionData.getParams(), s))
                {
                    res = ValidationResult.createSemInvalid(InvalidString.create((String)(sc.dictionary.get(
                        MessageDictLabelKeys.getMetadataFunParamExists()).get()), s));
                }
                else
                {
                    res = ValidationResult.createValid(o);
                }

                return res;
            }
        }
    }
}
