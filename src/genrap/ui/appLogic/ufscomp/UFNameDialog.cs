/*
 * Shows a modal prompt where the user names an entity or attribute of the schema, and turns the
 * button the user pressed into a UFNameDialogResult. showDialog builds an instance only for a
 * normal name. The constructor removes the element's own entry from the name set and builds the
 * panel, which also records which text box gets focus first. doShow passes that panel and a
 * NameValidator to CustomMsgBox. The validator runs the same name check that doShow repeats after
 * YES, and every failed check also shows the error dialog.
 */
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ufn;
using genrap.ufn.intf.types;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.ufscomp
{
    public class UFNameDialog
    {
        private readonly CompsFactory cf;
        private readonly SimpleModel nameSM;
        private readonly ERSchema erSchema;
        private readonly UFNames ufNames;
        private readonly ErrorDialog errorDialog;
        private readonly UFSchemaElem elem;
        private readonly CompHandle main;
        private readonly Dictionary dictionary;
        private readonly EntitiesIndex entitiesIndex;

        /// <summary>
        /// Stays EMPTY_PROC until createTextBox runs. createMain runs in the constructor, so the
        /// text box's focus transfer is already in place when doShow passes it to the message box.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

        private UFNameDialog(CompsFactory cf, EntitiesIndex entitiesIndex, UFSchemaElem elem, string name, ERSchema erSchema, UFNames ufNames, ErrorDialog errorDialog, Dictionary dictionary)
        {
            this.dictionary = dictionary;
            this.elem = elem;
            this.erSchema = erSchema;
            // The element's own current name is removed first, so UFNameChecker compares the typed
            // name only with other elements' names and keeping the current name is not rejected.
            this.ufNames = UFNFactory.create().removeUFName(ufNames, elem);
            this.errorDialog = errorDialog;
            this.entitiesIndex = entitiesIndex;
            this.cf = cf;
            // Holds the text box value, starting with the element's current normal name. The text
            // box writes edits back through this model's setter.
            this.nameSM = new SimpleModel(name);
            // Must come after nameSM is assigned, because createTextBox binds the text box to
            // nameSM.
            this.main = this.createMain();
        }

        public static UFNameDialogResult showDialog(ParentComp pc, CompsFactory cf, EntitiesIndex entitiesIndex, UFSchemaElem elem, UFName name, ERSchema erSchema, UFNames ufSchema, ErrorDialog errorDialog, Dictionary dictionary)
        {
            UFNameDialogResult result;
            // Only normal names can be edited here. Relation names and any other kind raise an
            // error instead of opening the dialog.
            if (name.isNormal())
            {
                var dialog = new UFNameDialog(cf, entitiesIndex, elem, name.asNormal(), erSchema, ufSchema, errorDialog, dictionary);
                result = dialog.doShow(pc);
            }
            else
            {
                if (name.isRel())
                {
                    throw Err.err();
                }
                throw Err.err();
            }
            return result;
        }

        private CompHandle createTextBox()
        {
            var panel = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 0));
            CompsHelper.addToPanel(panel, this.cf.createTextLabel(this.dictionary.get(OtherlabelDictLabelKeys.getUfnamePromptMid())));
            // Binding the box to nameSM's model and setter is how getNameFwd later sees what the
            // user typed. The box is 20 character units wide.
            var textBox = this.cf.createTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(20), this.nameSM.getModel(), this.nameSM.getSetter(), CompsHelper.MODEL_TRUE);
            // Captured here so doShow can hand focus to this box when the dialog opens.
            this.initialFocusTransfer = textBox.getFocusTransfer();
            CompsHelper.addToPanel(panel, textBox);
            CompsHelper.addToPanel(panel, this.cf.createTextLabel(this.dictionary.get(OtherlabelDictLabelKeys.getUfnamePromptEnd())));
            return panel.getHandle();
        }

        private Panel createPanel()
        {
            return FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 20, 10));
        }

        private CompHandle createMain()
        {
            var panel = this.createPanel();
            CompsHelper.addToPanel(panel, this.cf.createTextLabel(this.getPromptBegin()));
            CompsHelper.addToPanel(panel, this.createTextBox());
            return panel.getHandle();
        }

        private string getNameFwd()
        {
            // The trimmed text is what gets checked and what goes into the result, so leading and
            // trailing spaces are never part of a stored name.
            return StringImpl.trim((string)this.nameSM.getModel().get());
        }

        private string cutName(string name)
        {
            // Names longer than 15 characters become their first 12 characters plus "...", giving
            // exactly 15. For example, a 20-character entity name shows as 12 characters and an
            // ellipsis, while a 15-character name is kept whole.
            if (StringImpl.length(name) > 15)
            {
                name = new StringBuffer().append(StringImpl.substring(name, 0, 12)).append("...").ToString();
            }
            return name;
        }

        /// <summary>
        /// Builds the opening prompt as the kind-specific label (entity or attribute) followed by
        /// the shortened element name. That text is then given to the begin-prompt dictionary entry
        /// as a constant model argument. Any other element kind raises an error.
        /// </summary>
        private Model getPromptBegin()
        {
            string labelKey;
            var elem = this.elem;
            if (elem.isEntity())
            {
                labelKey = new StringBuffer().append((string)this.dictionary.get(OtherlabelDictLabelKeys.getUfnamePromptEntity()).get()).append(this.cutName(elem.asEntity().getEntityName())).ToString();
            }
            else if (elem.isAttr())
            {
                labelKey = new StringBuffer().append((string)this.dictionary.get(OtherlabelDictLabelKeys.getUfnamePromptAttr()).get()).append(this.cutName(elem.asAttr().getAttr().getKey())).ToString();
            }
            else
            {
                if (elem.isUfExpr())
                {
                    throw Err.err();
                }
                if (elem.isLink())
                {
                    throw Err.err();
                }
                if (elem.isUserdefRel())
                {
                    throw Err.err();
                }
                if (elem.isFun())
                {
                    throw Err.err();
                }
                throw Err.errM(elem);
            }
            return this.dictionary.get(OtherlabelDictLabelKeys.getUfnamePromptBegin(), new ConstModel(labelKey));
        }

        /// <summary>
        /// Returns null when the name is rejected, after showing the ambiguous-names error. Both
        /// NameValidator.isValid and doShow call it, so a rejected YES can show the error more than
        /// once.
        /// </summary>
        private UFNameDialogResult tryGetResult()
        {
            UFNameDialogResult result;
            if (UFNameChecker.nameOK(this.entitiesIndex, this.elem, this.erSchema, this.ufNames, this.getNameFwd()))
            {
                result = UFNameDialogResult.createContent(UFName.createNormal(this.getNameFwd()));
            }
            else
            {
                this.errorDialog.show(this.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), this.dictionary.get(MessageDictLabelKeys.getUfnameAmbigousUfNames()));
                result = null;
            }
            return result;
        }

        private UFNameDialogResult doShow(ParentComp pc)
        {
            var msgBoxResult = CustomMsgBox.show(pc, this.cf, this.dictionary.get(TitleDictLabelKeys.getUfnameDialog()), this.main, this.initialFocusTransfer, ButtonsConsts.YES_NO_CANCEL, new NameValidator(this), this.dictionary);
            UFNameDialogResult result;
            UFNameDialogResult checkedResult;
            // Every button other than YES and NO, and closing the dialog, counts as an abort.
            if (msgBoxResult.isCANCEL() || msgBoxResult.isAPPLY() || msgBoxResult.isOK() || msgBoxResult.isDialogCancel())
            {
                result = UFNameDialogResult.createAbort();
            }
            else if (msgBoxResult.isYES())
            {
                // The name is checked again after the validator has accepted YES. If that check
                // fails, the outcome becomes an abort rather than an invalid name.
                checkedResult = this.tryGetResult();
                if (checkedResult != null)
                {
                    result = checkedResult;
                }
                else
                {
                    result = UFNameDialogResult.createAbort();
                }
            }
            else if (msgBoxResult.isNO())
            {
                // NO means no custom name is chosen, which is different from aborting the whole
                // operation.
                result = UFNameDialogResult.createNone();
            }
            else
            {
                throw Err.errM(msgBoxResult);
            }
            return result;
        }

        /// <summary>
        /// Lets CustomMsgBox ask whether a pressed button is acceptable. Only YES is checked
        /// against the name rules; all other known buttons are always valid, and an unknown result
        /// raises an error.
        /// </summary>
        public class NameValidator : MsgBoxValidator
        {
            private UFNameDialog dialog;

            public virtual bool isValid(MsgBoxResult msgBoxRes)
            {
                bool result;
                if (msgBoxRes.isCANCEL() || msgBoxRes.isAPPLY() || msgBoxRes.isOK() || msgBoxRes.isNO() || msgBoxRes.isDialogCancel())
                {
                    result = true;
                }
                else if (msgBoxRes.isYES())
                {
                    result = this.dialog.tryGetResult() != null;
                }
                else
                {
                    throw Err.errM(msgBoxRes);
                }
                return result;
            }

            public NameValidator(UFNameDialog dialog)
            {
                this.dialog = dialog;
            }
        }
    }
}
