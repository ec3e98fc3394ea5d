/*
 * Shows a modal OK/Cancel dialog with one text field for a name and returns the outcome. The
 * static entry point builds an instance that keeps the name in a SimpleModel seeded with the
 * initial name. The instance then builds a panel whose edit box is bound to that model and passes
 * it to OkCancelDialog. On OK the model's current string becomes the result; on Cancel a cancel
 * result is returned.
 */
using ocean.common;
using ocean.models;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.comps;
using genrap.ui.compLib.@base;
using genrap.lang.helpers;

namespace genrap.ui.appLogic.ufscomp.helperDialogs
{
    public class SingleNameDialog
    {
        public static NameDialogResult show(ParentComp pc, CompsFactory cf, string initName, Validator validator
            , Model titleM, Model headerM, Dictionary dictionary)
        {
            SingleNameDialog dialog = new SingleNameDialog(cf, initName, validator, titleM, headerM, dictionary);
            return dialog.show(pc);
        }

        private SingleNameDialog(CompsFactory cf, string initName, Validator validatorOrNull
            , Model titleM, Model headerM, Dictionary dictionary) 
        {
            this.cf = cf;
            this.dictionary = dictionary;
            nameSM = new SimpleModel(StringInput.createValid(initName));
            // A null validator is replaced by the empty-string validator, so createContent always
            // has one to wrap.
            validator = validatorOrNull == null ? ValidatorHelper.getEmptyStringValidator() : validatorOrNull;
            this.titleM = titleM;
            this.headerM = headerM;
        }

        private NameDialogResult show(ParentComp pc) 
        {
            DialogResult dr = OkCancelDialog.show(pc, cf, titleM, createContent(), dictionary);
            // Any dialog outcome other than OK or CANCEL raises an error. The cast holds because
            // nameSM was created with a StringInput.
            return 
                dr.isOK() ? NameDialogResult.createOk(InputHelper.getString((StringInput)nameSM.get())) : 
                dr.isCANCEL() ? NameDialogResult.createCancel() : 
                    /* otherwise */ throw Err.errM(dr);
        }

        private DialogContent createContent() 
        {
            Panel panel = FrameworkCreator.createPanel(new UniLayout(0, 0));
    
            DialogContent content = new DialogContent(headerM, panel.getHandle());
    
            // Wraps the chosen validator together with the dictionary label for the single-name
            // object.
            StringValidator stringValidator = ValidatorHelper.getStringValidator(validator, 
                dictionary.get(OtherlabelDictLabelKeys.getSingleNameObject()), dictionary);
    
            // The field reads nameSM and writes back through its setter, so edits reach the model
            // that is read on OK. The field is 25 characters wide.
            InputField inputField = InputField.createStr(nameSM.getModel(), nameSM.getSetter(), 
                dictionary.get(LabelDictLabelKeys.getNameField()), stringValidator, CharGraphicUnit.create(25), 
                CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), content);
    
            CompHandle editBox = EditBox.create(cf, inputField);
            Proc editFocusTransfer = editBox.getFocusTransfer();
    
            CompsHelper.addToPanel(panel, editBox);
    
            // Gives the edit box focus when the dialog opens.
            content.setInitialFocusTransfer(editFocusTransfer);
    
            return content;
        }

        private readonly CompsFactory cf;
        private readonly Dictionary dictionary;
        private readonly SimpleModel nameSM;
        private readonly Model titleM;
        private readonly Model headerM;
        private readonly Validator validator;
    }
}
