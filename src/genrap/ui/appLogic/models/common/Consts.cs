/*
 * Assembles the application's starting state from fixed empty values. getInitialConfig builds a
 * FullConfig from default flags plus the menu, toolbar, icons, shortcuts and actions taken from an
 * ExternalUIState. getInitialAppDoc builds the whole AppDoc around that config. It first derives
 * the ODDL state from the server. It then builds an empty logic document, UFS state, outline
 * state, condition selection and action flags, and hands them with an AppState to
 * LogicFactory.createInitialAppDoc. The static empty schema, application schema and full view are
 * built once and reused by every call.
 */
using java.lang;
using genrap.odl.intf.types.erschema;
using genrap.config;
using genrap.config.ui.types;
using genrap.logic.intf.appliers;
using genrap.ufscomp.types;
using genrap.reportschema.document;
using genrap.odl.intf.types.query;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.server;
using genrap.registration.types;
using genrap.lang;
using ocean.common;
using genrap.ui.appLogic.helpers;
using genrap.logic.factory;
using DataLimit = genrap.config.DataLimit;
using FSPathOption = genrap.config.FSPathOption;
using ServerState = genrap.logic.intf.appliers.ServerState;
using Zoom = genrap.config.Zoom;

namespace genrap.ui.appLogic.models.common
{
	/// <summary> Builds the initial configuration and the initial application document.</summary>
	public class Consts
	{	
		/// <summary>
		/// The empty schema: no entities, relationships or functions, with an empty SQL mapping.
		/// </summary>
		private static readonly ODDLSchema EMPTY_ODDL = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY), Mapping.createSql(SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY)));
	
		/// <summary>
		/// Wraps the empty schema with EntsWithoutPK.EMPTY. getInitialAppDoc pairs this with an
		/// empty entity index to form the starting ODDL value.
		/// </summary>
		private static readonly AppODDLSchema EMPTY_APPODDL = AppODDLSchema.create(EMPTY_ODDL, EntsWithoutPK.EMPTY);
	
		/// <summary>
		/// Passed as the data limit of every initial configuration: fetch all rows.
		/// </summary>
		private static readonly DataLimit DEFAULT_DATA_LIMIT = DataLimit.createFetchAll();
	
		/// <summary>
		/// Used for both the full and the filtered view of the initial UFS state: no entities,
		/// parameters, functions or relations.
		/// </summary>
		private static readonly genrap.ufscomp.types.UFSFullView EMPTY_FULLVIEW = genrap.ufscomp.types.UFSFullView.create(genrap.ufscomp.types.UFTCtx.EMPTY, genrap.ufscomp.types.UFTParams.create(genrap.ufscomp.types.UFTParamNds.EMPTY, genrap.ufscomp.types.UFTValueParamNds.EMPTY), genrap.ufscomp.types.UFTEntityNds.EMPTY, genrap.ufscomp.types.UFTEntityNds.EMPTY, genrap.ufscomp.types.FuncMap.EMPTY, genrap.ufscomp.types.UFTUserDefRelArray.EMPTY, false, genrap.ufscomp.types.MelvoRoEmptyInfo.createNone());	

		/// <summary>
		/// readOnly only chooses the config mode: true gives ConfigMode.createReadOnly() and false
		/// gives createReadWrite(). Every other setting is fixed: empty path, GRS, server and color
		/// histories, language "en", full-edit UFS working mode with no property options, and the
		/// fetch-all data limit. The five UI parts are read from externalUIState without a null
		/// check, so it must not be null.
		/// </summary>
		public static FullConfig getInitialConfig(bool readOnly,ExternalUIState externalUIState)
		{
			FullConfig config = FullConfig.create(
				Configuration.create(
					ExportPaths.create(FSPathHistory.EMPTY, FSPathHistory.EMPTY),
					GrsHistory.EMPTY,
					FSPathHistory.EMPTY,
					ServerHistory.EMPTY,
					VisualFlags.create(false, true, false, 
									   false, Zoom.createNormal(1.0), 
									   true, Zoom.createAllPage()),
					ToolbarFlags.create(false, true, true, false, false,
									    true, true, false, false, false, false, 
										true, true, true, true, true, true),
					CondSelFlags.create(false), "en",
					UFSCompConfig.create(false, 
										genrap.config.UFSLorveNorions.create(
												 genrap.config.UFSWorkingMode.createFullEdit(),
							 					 PropertiesOptions.createNone())
									   ),
					(!readOnly ? ConfigMode.createReadWrite() : ConfigMode.createReadOnly()),								
					 RGBColors.EMPTY,
					 WizardsConfig.create(ExpressionWizardConfig.create(0, 0, 0, 0), 
					 					  PromptingDialogConfig.create(0,0)),
					 DEFAULT_DATA_LIMIT,
					 UFSFilterConfig.create(false,
										  UFSGroupsToFilter.create(true, false, false, true),
										  SearchNames.createUfnAndSchema(), false)
				),
				FSPathOption.createNone(), true,
				externalUIState.getMenu(),  externalUIState.getToolbar(),
				externalUIState.getIcons(), externalUIState.getShortcuts(),
				externalUIState.getActions()
				);
			return config;
		}
	
		/// <summary>
		/// Builds the starting document for the given server. The ODDL state and ODDL value are
		/// created once here. The same instances go to the server state, the logic document and the
		/// UFS state, so all of them describe the same empty schema. The document always gets the
		/// read-only configuration, whatever the caller later does.
		/// </summary>
		public static AppDoc getInitialAppDoc(Server server, RegistrationDataOrError registrationData, 
											  RunFlags runFlags, genrap.lang.Dictionary dict,
											  ExternalUIState externalUIState)
		{
			// Must run before the logic document and UFS state are built, because both take this
			// state. For example, Server.createNone() gives a no-data-source state, and any other
			// server gives an online state with an OK status.
			ODDLState oddlState = createODDLState(server);			
			RetrievingState retrievingState = RetrievingState.create(true);			
			// The starting ODDL value holds the empty application schema and an empty entity
			// index.
			ODDLValue oddlValue = ODDLValue.create(EMPTY_APPODDL, ODDLIndex.create(EntitiesIndex.EMPTY));
	
			// The readOnly argument is hard-wired to true, so the initial document starts in
			// read-only config mode.
			FullConfig config = getInitialConfig(true, externalUIState);
			
			LogicDoc logic = createEmptyLogicDoc(server, oddlState, oddlValue, config);
			
			// The document store pairs the server state with the same oddlValue that
			// getInitialUFSState receives, so both start from one schema.
			DocumentDoc macro = DocumentDoc.create(DocumentOption.create(DocumentStore.create(
												   ServerState.create(server, oddlState, 
												   retrievingState), oddlValue), UfnDocument.create(null, false), null),
												   logic, getInitialUFSState(config, oddlValue, 
												   oddlState, logic, dict),
												   createEmptyCondSel(), getInitialOutlineState(config),
												   createDocActionsEnabled());
	
			AppState state = AppState.create(false, 0, registrationData,
											 InfoStoringStruct.create(false, false, true), 
											 runFlags);
	
			// LogicFactory assembles the final AppDoc from the document, app state, config and
			// dictionary, with no repository document.
			AppDoc doc = LogicFactory.createInitialAppDoc(macro, state,
							RepositoryDocOption.createNone(), config,dict);
	
			return doc;		
		}
	
		/// <summary>
		/// fc is ignored. Every part of the outline state starts empty: expressions, expanded
		/// nodes, tree nodes, node pointer and sub-nodes.
		/// </summary>
		private static OutlineCompState getInitialOutlineState(FullConfig fc)
		{
			OutlineCompState retVal = OutlineCompState.create(genrap.odl.intf.types.query.ExprDict.EMPTY,
							   genrap.outlinecomp.types.ExpandedNodes.EMPTY,
							   genrap.outlinecomp.types.TreeViewNodes.EMPTY, genrap.outlinecomp.types.TreeNodePtr.EMPTY,
							   genrap.outlinecomp.types.OutlineFullView.create(genrap.outlinecomp.types.SubNodes.EMPTY));
			return retVal;
		}
	
		/// <summary>
		/// Only server is used; state, oddl and fc are ignored. The UFS schema comes from
		/// UFNHelpers.getEmptySchema for that server, and the viewport is created hidden.
		/// </summary>
		private static LogicDoc createEmptyLogicDoc(Server server, ODDLState state, 
													ODDLValue oddl, FullConfig fc)
		{
			genrap.ufn.intf.types.UFSchema schema = genrap.ufn.helpers.UFNHelpers.getEmptySchema(server);				
			
			LogicDoc logic = LogicDoc.create(DocumentLogicState.createNone(),		 
			                                 ViewportDoc.createHidden(ViewportDim.create(100000, 100000, 1.0)),
			                                 schema);
			
			return logic;
		}
	
		/// <summary>
		/// Creates a condition selection with no items, a null second argument and all six action
		/// flags false.
		/// </summary>
		private static CondSelComp createEmptyCondSel()
		{
			CondSelComp condSel = 
								CondSelComp.create(
												   CondSelList.create(
																	CondSelItems.EMPTY, -1, false,
	                                                genrap.reportschema.document.ContentModifierDataArrays.EMPTY),
	                                               null,
												   genrap.logic.intf.appliers.CondSelActionsEnabled.create(
																false, false, false, false, false, false));
			return condSel;		
		}
	
		/// <summary>
		/// There are two outcomes: the none server gives a no-data-source state, and any other
		/// server gives an online state with an OK status.
		/// </summary>
		private static ODDLState createODDLState(Server server)
		{
			ODDLState state;
			
			if(isNoneServer(server)) 
				state = ODDLState.createNoDataSource();
			else
				state = ODDLState.createOnline(OperationStatus.createOk());
			return state;			 
		}
	
		/// <summary>
		/// Compares by value through eq against a newly created none server, not by reference.
		/// server must not be null.
		/// </summary>
		private static bool isNoneServer(Server server)
		{
			return server.eq(Server.createNone());
		}
	
		/// <summary>
		/// fc supplies both the UFS component config and the UFS filter config. The caller's oddl
		/// and state are passed through unchanged so they match the document store. logic.getUfs()
		/// gives the empty schema made in createEmptyLogicDoc.
		/// </summary>
		private static UFSCompState getInitialUFSState(FullConfig fc, ODDLValue oddl, ODDLState state,
					 LogicDoc logic, genrap.lang.Dictionary dict)
		{
			// The same empty view instance is passed twice below, once as the full view and once
			// as the filtered view.
			genrap.ufscomp.types.UFSFullView emptyFullView = EMPTY_FULLVIEW;
	
			UFSCompState retVal = UFSCompState.create(fc.getConfig().getUfsCompConfig(), oddl, state,
					 logic.getUfs(), EntityStack.create(EnvStack.EMPTY),
							   genrap.odl.intf.types.query.ExprDict.EMPTY,
							   RSEntityParams.EMPTY, RSQueryValueParams.EMPTY,
							   emptyFullView, emptyFullView,
							   genrap.ufscomp.types.ExpandedNodes.EMPTY,
							   genrap.ufscomp.types.TreeViewNodes.EMPTY, false,
							   genrap.ufscomp.types.MultiSelection.create (
														 genrap.ufscomp.types.TreeNodesPtr.EMPTY),
							   genrap.ufscomp.types.TreeContextActions.createEmpty(),
							   UFSDictHelper.getInitialUFSDict(dict), 
							   UFSActionsEnabled.create(false, false, false, false, false, false, 
														false,false,false,false, false, false, 
														false, false,false, false, false, false), "",
							   fc.getConfig().getUfsFilterConfig()
							   );
			return retVal;
		}
	
		/// <summary>
		/// Every document action flag starts false.
		/// </summary>
		private static DocumentActionsEnabled createDocActionsEnabled()
		{
			DocumentActionsEnabled actionsEn = DocumentActionsEnabled.create(false, false, false, 
				false, false, false, false, false, false, false, false, false, false, false,false);
			return actionsEn;
		}
	
	
	}
}
