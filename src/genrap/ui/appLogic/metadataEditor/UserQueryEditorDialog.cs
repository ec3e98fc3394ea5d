/*
 * Adds or edits a user query's metadata in a dialog. The static tryShow builds an instance that
 * copies each part of the given MetadataInfo (driver info, query text, name, parameters, result
 * columns) into its own SimpleModel. It then runs a Wizard with a single UserQueryEditStep that
 * shares those models. When the wizard closes with OK, the models are read back into a new
 * MetadataInfo. Cancel yields null, and any other result raises an error.
 */
using genrap.lang.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Dim = genrap.ui.framework.types.Dim;

namespace genrap.ui.appLogic.metadataEditor
{
	public class UserQueryEditorDialog {

		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;

		private readonly SimpleModel querySM;
		private readonly ParentComp parentComp;

		private readonly SimpleModel nameSM;
		private readonly SimpleModel parametersSM;
		private readonly SimpleModel resultSM;
		private readonly ODDLDataSource dataSource;
		private readonly Model stateM;

		private readonly SimpleModel driverInfoSM;
		private readonly UserQueryUniqueChecker checker;
		private readonly ExprTextIntf exprTextFunc;
		private readonly FunctionArgsDialog fArgsDialog;
		private readonly ErrorDialog errorDialog;
		private readonly SimpleModel retrieveOnNextSM;
		
		//-------------------------------------
		// C O N S T R U C T O R   &   F A C T.
		//-------------------------------------

		private const int WIDTH = 530;
		private const int HEIGHT = 320;

		/// <summary>
		/// Private, so callers go through the static tryShow. Wrapping each value in a separate
		/// SimpleModel lets the wizard step change them while the passed metaInfo itself is left
		/// untouched.
		/// </summary>
		private UserQueryEditorDialog(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary,
				ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, 
				MetadataInfo metaInfo, bool editMode, 
				ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog) {
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.dataSource = dataSource;
			this.checker = checker;
			this.stateM = stateM;
			this.exprTextFunc = exprTextFunc;
			this.fArgsDialog = fArgsDialog;
			this.errorDialog = errorDialog;
			
			driverInfoSM = new SimpleModel(metaInfo.getDriverInfo());
			querySM = new SimpleModel(metaInfo.getQuery());
			// The name is stored as a StringInput and unwrapped again with InputHelper.getAnything
			// when OK is pressed.
			nameSM = new SimpleModel(StringInput.createValid(metaInfo.getName())); 
			parametersSM = new SimpleModel(metaInfo.getParams());
			resultSM = new SimpleModel(metaInfo.getResult());
			// Holds true when adding (editMode false) and false when editing, and is handed to the
			// step unchanged.
			retrieveOnNextSM = new SimpleModel(new java.lang.Boolean(editMode == false));
		}
		
		/// <summary>
		/// Returns the edited MetadataInfo on OK or null on cancel.
		/// </summary>
		public static MetadataInfo tryShow(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary,
				ODDLDataSource dataSource, UserQueryUniqueChecker checker, Model stateM, MetadataInfo metaInfo, 
				bool editMode,
				ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, ErrorDialog errorDialog) {

			UserQueryEditorDialog d = new UserQueryEditorDialog(parentComp, cFactory, dictionary, dataSource, checker, stateM, metaInfo, editMode, exprTextFunc, fArgsDialog, errorDialog);
			return d.tryShow(metaInfo, editMode);
		}
		
		//-------------------------------------
		// M A I N   L O G I C
		//-------------------------------------
		
		private MetadataInfo tryShow(MetadataInfo metaInfo, bool editMode) {
			Model title;
			if(editMode) {
				title = dictionary.get(TitleDictLabelKeys.getUserQueryEdit());
			} else {
				title = dictionary.get(TitleDictLabelKeys.getUserQueryAdd());
			}
			// The step gets the same SimpleModel instances held in the fields, so whatever it
			// writes there is what the OK branch below reads back.
			DialogResult result = Wizard.show(parentComp, cFactory, title, Dim.create(WIDTH, HEIGHT),
				new UserQueryEditStep(parentComp, cFactory, dictionary, dataSource, checker, stateM, 
					driverInfoSM, querySM, nameSM, parametersSM, resultSM, retrieveOnNextSM, editMode, exprTextFunc, fArgsDialog, errorDialog),
				dictionary);
			
			MetadataInfo @out;
			if(result.isOK()) {
				// These casts assume the step stored values of these exact types; any other type
				// in a model throws InvalidCastException here.
				@out = MetadataInfo.create(InputHelper.getAnything((StringInput)nameSM.get()), getQuery(),
						(SQLTableDriver)driverInfoSM.get(), (SPResultColArray)parametersSM.get(), (SPResultColArray)resultSM.get());
			} else if(result.isCANCEL()) {
				@out = null;
			} else {
				// Results other than OK and CANCEL are turned into an exception rather than
				// treated as a cancel.
				throw Err.errM(result);
			}
			return @out;
		}
		
		/// <summary>
		/// The query model holds a string, so the cast only relabels the stored value.
		/// </summary>
		private string getQuery() {
			return (string)querySM.get();
		}
	}
}
