/*
 * Shows a one-step wizard for adding or editing a user query and returns the edited metadata. The
 * static tryShow builds an instance that wraps each part of the given MetadataInfo (driver, query
 * text, name, parameters, result) in its own SimpleModel. It then hands those same models to a
 * UserQueryEditStep inside Wizard.show. When the wizard returns OK, the values are read back from
 * the models into a new MetadataInfo. Cancel yields null, and any other outcome is raised as an
 * error.
 */
using genrap.ui.lang;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.lang.helpers;
using genrap.ui.framework.types;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;

using ocean.models;
using ocean.common;
using Dim = genrap.ui.framework.types.Dim;

namespace genrap.ui.appLogic.mgrs.dialogs.userquery
{
    public class UserQueryEditorDialog
    {
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly SimpleModel querySM;
        private readonly ParentComp parentComp;
        private readonly SimpleModel nameSM;
        private readonly SimpleModel parametersSM, resultSM;
        private readonly ODDLDataSource dataSource;
        private readonly Model stateM;
        private readonly ErrorDialog dialog;
        private readonly SimpleModel driverInfoSM;
        private readonly FunctionArgsDialog fArgsDialog;
        private readonly ExprTextIntf exprTextFunc;
        /// <summary>
        /// Holds a boolean flag that is passed to the edit step; its starting value depends on
        /// whether the dialog adds or edits.
        /// </summary>
        private readonly SimpleModel retrieveOnNextSM;
        private readonly UserQueryUniqueChecker checker;

        private const int WIDTH = 530;
        private const int HEIGHT = 280;

        /// <summary>
        /// Private so that callers go through the static tryShow, which pairs construction with
        /// display.
        /// </summary>
        private UserQueryEditorDialog(ParentComp parentComp, CompsFactory cFactory, ErrorDialog dialog, 
                ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog,
                Dictionary dictionary, ODDLDataSource dataSource, UserQueryUniqueChecker checker, 
                Model stateM, MetadataInfo metaInfo, bool editMode)
        {
            this.parentComp = parentComp;
            this.cFactory = cFactory;
            this.dialog = dialog;
            this.exprTextFunc = exprTextFunc;
            this.fArgsDialog = fArgsDialog;
            this.dictionary = dictionary;
            this.dataSource = dataSource;
            this.checker = checker;
            this.stateM = stateM;
            
            this.driverInfoSM = new SimpleModel(metaInfo.getDriverInfo());
            this.querySM = new SimpleModel(metaInfo.getQuery());
            // The name is stored as a StringInput rather than a plain string, and on OK it is read
            // back as such through InputHelper.getAnything.
            this.nameSM = new SimpleModel(StringInput.createValid(metaInfo.getName()));
            this.parametersSM = new SimpleModel(metaInfo.getParams());
            this.resultSM = new SimpleModel(metaInfo.getResult());
            // The flag starts true when adding a query and false when editing one, so editMode =
            // false gives true.
            this.retrieveOnNextSM = new SimpleModel(new java.lang.Boolean(!editMode));
        }
        /// <summary>
        /// Entry point: creates a dialog instance over metaInfo and shows it. Returns null on
        /// cancel.
        /// </summary>
        public static MetadataInfo tryShow(ParentComp parentComp, CompsFactory cFactory, ErrorDialog errorDialog,
                ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, Dictionary dictionary, 
                ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, 
                MetadataInfo metaInfo, bool editMode)
        {
            UserQueryEditorDialog td = new UserQueryEditorDialog(
                    parentComp, cFactory, errorDialog, 
                    exprTextFunc, fArgsDialog, dictionary, 
                    dataSource, checker, stateM,
                    metaInfo, editMode);
            return td.tryShow(metaInfo, editMode);
        }
        
        private MetadataInfo tryShow(MetadataInfo metaInfo, bool editMode)
        {
            UserQueryEditorDialog f = this;
            Model titleM;
            // The title label key is chosen by mode: the edit title when editing an existing
            // query, the add title otherwise.
            if(editMode)
                titleM = dictionary.get(TitleDictLabelKeys.getUserQueryEdit());
            else
                titleM = dictionary.get(TitleDictLabelKeys.getUserQueryAdd());

            // The step receives the same model instances that are read after the wizard closes, so
            // what ends up in those models is what is returned.
            DialogResult dr = Wizard.show(parentComp, cFactory, titleM, 
                Dim.create(WIDTH, HEIGHT), new UserQueryEditStep(parentComp, cFactory, 
                        this.dialog, exprTextFunc, fArgsDialog, dictionary,dataSource, checker, stateM, 
                        driverInfoSM, querySM, nameSM, parametersSM, resultSM, retrieveOnNextSM, editMode), dictionary);
            // Only OK and CANCEL are handled; any other DialogResult is turned into an exception
            // by Err.errM.
            if(dr.isOK())
            	return MetadataInfo.create(InputHelper.getAnything((StringInput)nameSM.get()), f.getQuery(),
                        (SQLTableDriver)driverInfoSM.get(), (SPResultColArray)parametersSM.get(), (SPResultColArray)resultSM.get());
            else if(dr.isCANCEL())
                return null;
            else
                throw Err.errM(dr);
        }
        private string getQuery()
        {
            // Concatenating with an empty string always yields a string; if the model holds null,
            // the result is empty.
            return "" + querySM.get();
        }   
    }
}
