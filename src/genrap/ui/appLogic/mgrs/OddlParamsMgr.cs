/*
 * Lets a user edit a document's query parameters and arguments through a wizard or a prompt
 * dialog, and writes the results back through the document and logic model managers. The
 * constructor stores the models and wraps the data source in a PromptingDS. That PromptingDS is
 * fed by a filtered view of the logic model that yields the report schema's parameter keys.
 * doShowParamsDialog turns the schema's entity and value params into change dictionaries, opens
 * the wizard and stores what it returns. PromptAllProc asks for argument values with the schema's
 * prompting settings, splices them into the document's arguments and marks every entity param as
 * not to update. The nested filters derive the live views both dialogs read, and dispose releases
 * the prompt queue and data source.
 */
using System;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.prompting.dialogs;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
/// <summary>
/// Class <code>OddlParamsMgr</code> manages the <code>ODDLParams</code> for a
/// <code>Document</code>.
/// </summary>
public class OddlParamsMgr
{
    private readonly ParentComp parentComp;
    private readonly CompsFactory cFactory;
    private readonly Model docM;
    private readonly DocumentCmd.MMIntf docMM;
    private readonly Model logicM;
    private readonly LogicCmd.MMIntf logicMM;
    private readonly PromptingDS dataSource;
    private readonly Dictionary dictionary;
    private readonly bool userMode;
    /// <summary>
    /// This flag is checked directly only in removeOddlParams, and is also handed to the wizard.
    /// </summary>
    private readonly bool readOnlyParamsMode;
    /// <summary>
    /// This is stored as given and is never run by this class.
    /// </summary>
    public readonly Proc refreshDataActionProc;
    public readonly Proc promptAllParamsActionProc;
    private readonly Model ufsM;
    private readonly Model ufsConfM;
    private readonly Model limitM;
    private readonly Model ufnM;
    private readonly Model dialogConfM;
    private readonly DialogConfigCmd.MMIntf configMM;
    /// <summary>
    /// The wizard and PromptAllProc share this one queue, and dispose closes it.
    /// </summary>
    private readonly ProcQueue promptQueue;
    private ProcDispatcher uiThread;
    private readonly ExpressionCreatorFactory ecFactory;

    public OddlParamsMgr(
		ParentComp		pc,
		CompsFactory		cFactory, 
		ExpressionCreatorFactory ecFactory,
		Model 			docM,
		DocumentCmd.MMIntf		docMM,
		Model			logicM,
		LogicCmd.MMIntf		logicMM,
		ODDLDataSource		dataSource,
		EntityIntf		entityFunc,
		Model			ufsM,
		Proc              	refreshDataProc,
		Model 			ufsConfM,
		Model			limitM,
		Model			ufnM,
		Model			dialogConfM, 
		DialogConfigCmd.MMIntf configMM,
		Dictionary 		dictionary,
		bool			userMode,
		bool 		readOnlyParamsMode,
		ProcDispatcher 		uiThread) {
		parentComp		= pc;
		this.cFactory		= cFactory;
		this.docM		= docM;
		this.docMM		= docMM;
		this.logicM		= logicM;
		this.logicMM		= logicMM;
		this.ufsM		= ufsM;
		this.dictionary		= dictionary;
		this.userMode		= userMode;
		this.readOnlyParamsMode	= readOnlyParamsMode;
		this.ufsConfM 		= ufsConfM;
		// The manager creates and owns this wrapper and disposes it in dispose, so it must not be
		// shared beyond this instance's life.
		this.dataSource 	= new PromptingDS(dataSource, createParamsListM(logicM));
		this.uiThread 		= uiThread;
		this.limitM		= limitM;
		this.ufnM		= ufnM;
		this.configMM 		= configMM;
		this.dialogConfM 	= dialogConfM;
		this.ecFactory		= ecFactory;
		promptQueue 		= new ProcQueue(new Monitor(), "PromptQueue");
		// The proc keeps a reference to this manager and reads its fields only when run, so it
		// sees the state set in this constructor.
		promptAllParamsActionProc = createPromptAllProc();
		refreshDataActionProc	= refreshDataProc;
	}//constructor
	private static Model createParamsListM(Model logicM) {
		Model m = new FilterModel(logicM, new ParamsListFilter());

		return m;
	}//method
	private Proc createPromptAllProc() {
		Proc proc = new PromptAllProc(this);

		return proc;
	}
	/// <summary>
	/// Returns null when no logic is loaded, and raises through Err.errM for any other option kind
	/// than none or logic.
	/// </summary>
	private ReportSchema tryGetReportSchema() {
		LogicOption logic = getLogicOption();
		ReportSchema rs;
		if (logic.isNone()) {
			rs = null;
		} else if (logic.isLogic()) {
			rs = logic.asLogic().getRs();
		} else {
			throw Err.errM(logic);
		}//if
		return rs;
	}//method
	/// <summary>
	/// Expects logic and a document to be loaded, since asLogic and tryGetDocument results are used
	/// without checks; both arguments may be null and are passed straight to the wizard.
	/// </summary>
	public virtual void doShowParamsDialog(EntityRef entOrNull, ODDLParamKey keyOrNull) {
		LogicOption lo = getLogicOption();
		DocumentOption doco = (DocumentOption) docM.get();

		EntityParamChangesDict entityParamChanges = createEntityParamChanges(lo.asLogic().getRs().getEntityParams());
		ValueParamChangesDict valueParamChanges = createValueParamChanges(lo.asLogic().getRs().getValueParams());
		RSQueryArgs docArgs = doco.tryGetDocument().getQueryArgs();
		ReportSchema rs = tryGetReportSchema();
		// Falls back to ParameterPrompts.EMPTY when there is no schema or it has no prompting
		// settings.
		ParameterPrompts prompting = ParameterPrompts.EMPTY;
		if (rs != null) {
			ParameterPrompts rsPrompting = rs.tryGetPromptingSettings();
			if (rsPrompting != null) {
				prompting = rsPrompting;
			}//if
		}//if
		ParamsWithArgsOption valuesOption = OddlParamsWizard.show(
			parentComp, cFactory, ecFactory,
			createODDLSchemaM(docM), createODDLStateM(docM), docArgs, entityParamChanges, valueParamChanges, prompting,
			ufsM, dictionary, ufsConfM, entOrNull, keyOrNull, getUFNames(logicM), userMode, dataSource, promptQueue, limitM, createPrivM(ufsM), uiThread, readOnlyParamsMode);
		// A value result writes the args, which args to update and not to update, the query and
		// value params combined, and the prompts in a single docMM call; a none result leaves the
		// document untouched.
		if (valuesOption.isValue()) {
			ParamsWithArgs vals = valuesOption.asValue();
			docMM.setODDLArgsAndParams(vals.getArgs(), vals.getArgsToUpdate(), vals.getArgsNotToUpdate(), ODDLParams.create(vals.getQparams(), vals.getVparams()), vals.getPromptToUpdate());
		} else if (valuesOption.isNone()) {

		} else {
			throw Err.errM(valuesOption);
		}//if
	}//method
	/// <summary>
	/// Each call builds a new FilterModel over docM, so the view follows later document changes.
	/// </summary>
	private static Model createODDLStateM(Model docM) {
		Filter f = new OddlStateFilter();

		Model m = new FilterModel(docM, f);

		return m;
	}//method
	private static Model createPrivM(Model ufsM) {
		Model m = new FilterModel(ufsM, new PrivilegesFilter());

		return m;
	}//method
	private static Model createODDLSchemaM(Model docM) {
		Filter f = new OddlSchemaFilter();

		Model m = new FilterModel(docM, f);

		return m;
	}//method
	private LogicOption getLogicOption() {
		ExtLogic l = (ExtLogic) logicM.get();
		LogicOption o = l.getLogicOption();

		return o;
	}//method
	/// <summary>
	/// Null slots in the entry array are skipped; put's result is reassigned on each pass, so the
	/// dictionary grows one entry per non-null slot.
	/// </summary>
	private ValueParamChangesDict createValueParamChanges(RSQueryValueParams @params) 
	{
		RSQueryValueParams.Entry[] entries = @params.getAll();
		ValueParamChangesDict dict = ValueParamChangesDict.EMPTY;
		for (int i = 0; i < entries.Length; i++)
		{
			RSQueryValueParams.Entry e = entries[i];
			if (e != null)
			{
				dict = dict.put(
					ValueParamChanges.create(e.key, e.value.getSimpleType(), e.value.getList(), e.key)
				);
			}
		}

		return dict;
	}//method
	private EntityParamChangesDict createEntityParamChanges(RSEntityParams @params) 
	{
		RSEntityParams.Entry[] entries = @params.getAll();
		EntityParamChangesDict dict = EntityParamChangesDict.EMPTY;
		for (int i = 0; i < entries.Length; i++)
		{
			RSEntityParams.Entry e = entries[i];
			if (e != null)
			{
				dict = dict.put(
					EntityParamChanges.create(e.key, e.value, e.key)
				);
			}
		}

		return dict;
	}//method
  	/// <summary>
  	/// In read-only mode the removal is ignored without notice.
  	/// </summary>
  	public virtual void removeOddlParams(ODDLParamKeys keys) 
	{
		if  (readOnlyParamsMode) {return;}
		logicMM.removeOddlParams(keys);
	}
	private static UFNames getUFNames(Model logicM) {
		ExtLogic logic = (ExtLogic) logicM.get();
		UFNames ufs = UFNHelpers.getEnhancedUFNames(logic.getUfs());

		return ufs;
	}//method
	public virtual void dispose() {
		promptQueue.dispose();
		dataSource.dispose();
	}

	/// <summary>
	/// Maps an ExtLogic to the key set of its schema's entity and value params, or to an empty set
	/// when no logic is loaded.
	/// </summary>
	public class ParamsListFilter : Filter
	{
		public virtual object filter(object o) {
			LogicOption lo = ((ExtLogic) o).getLogicOption();
			object key;
			if (lo.isNone()) {
				key = ParameterKeySet.EMPTY;
			} else if (lo.isLogic()) {
				ReportSchema rs = lo.asLogic().getRs();
				key = ParamFunc.asKeys(rs.getEntityParams(), rs.getValueParams());
			} else {
				throw Err.errM(this);
			}

			return key;
		}
	}//class

	public class PromptAllProc : Proc
	{
			private OddlParamsMgr owner;

			public PromptAllProc(OddlParamsMgr owner) {
				this.owner = owner;
			}

			/// <summary>
			/// Does nothing when either the schema or the document is missing, or when the dialog
			/// returns null.
			/// </summary>
			public virtual void run() {
				DocumentOption doco = (DocumentOption) owner.docM.get();
				Document doc = doco.tryGetDocument();

				ReportSchema rs = owner.tryGetReportSchema();
				if (rs == null || doc == null) {
				} else {
					ODDLSchema schema = ODDLHelper.getODDLValue(doco).getSchema().getSchema();
					RSQueryArgs docArgs = doc.getQueryArgs();
					RSQueryArgs args = PromptingDialog.tryShow(rs.tryGetPromptingSettings(), rs.getEntityParams(), rs.getValueParams(), docArgs, owner.parentComp, owner.cFactory, owner.dictionary,
						new ConstModel(schema), createODDLStateM(owner.docM), createPrivM(owner.ufsM), owner.dataSource,  owner.limitM,
						owner.dialogConfM, owner.configMM, true, true, owner.uiThread, owner.promptQueue, owner.ufnM, ParametersHelper.getPromptingDefaultsIntf()
					);
					if (args != null) {
						RSQueryArgs fromDialog = args;
						// Each dialog arg replaces the same-named arg in docArgs; dialog args
						// whose names are not already there are dropped. For example, docArgs
						// [a=1, b=2] with dialog [b=5, c=7] gives [a=1, b=5].
						for (int i = 0; i < fromDialog.size(); i++) {
							RSQueryArg a = fromDialog.get(i);
							docArgs = replaceArgValue(docArgs, a);
						}
						// Every entity param of the schema is listed as not to update, whether or
						// not the dialog returned a value for it.
						ArgNamesDict argsNotToUpdate = getArgsNotToUpdate(rs.getEntityParams());
						owner.docMM.setODDLArgsAndArgsNotToUpdate(docArgs, argsNotToUpdate);
					}//if
				}
			}
			private ArgNamesDict getArgsNotToUpdate(RSEntityParams entityParams) {
				ArgNamesDict dict = ArgNamesDict.EMPTY;

				RSEntityParams.Entry[] entries = entityParams.getAll();
				for (int index = 0; index < entries.Length; index++)
				{
					RSEntityParams.Entry e = entries[index];
					Err.errN(e);
					dict = dict.put(ArgName.create(e.key));
				}

				return dict;
			}
			/// <summary>
			/// Rebuilds the list in its original order and compares names with Equals, so every arg
			/// sharing toReplace's name is replaced.
			/// </summary>
			private RSQueryArgs replaceArgValue(RSQueryArgs initArgs, RSQueryArg toReplace) {
				RSQueryArgs args = RSQueryArgs.EMPTY;

				for (int i = 0; i < initArgs.size(); i++) {
					RSQueryArg a = initArgs.get(i);
					if (RSQueryArgHelper.getArgName(a).Equals(RSQueryArgHelper.getArgName(toReplace))) {
						args = args.add(toReplace);
					} else {
						args = args.add(a);
					}
				}

				return args;
			}//method
	}//class

	/// <summary>
	/// Projects a document option onto the ODDL state of its server store.
	/// </summary>
	public class OddlStateFilter : Filter
	{
		public virtual object filter(object o) {
			DocumentOption doco = (DocumentOption) o;
			object state = doco.getStore().getServerState().getOddlState();

			return state;
		}
	}//class

	/// <summary>
	/// Wraps the schema's privileges in an option, and yields none when tryGetPrivileges returns
	/// null.
	/// </summary>
	public class PrivilegesFilter : Filter
	{
		public virtual object filter(object o) {
			UFSchema us = (UFSchema) o;
			SchemaPrivileges priv = us.tryGetPrivileges();
			object v = priv != null ? SchemaPrivilegesOption.createValue(priv) : SchemaPrivilegesOption.createNone();

			return v;
		}//method
	}//class

	/// <summary>
	/// PromptAllProc reads one getSchema level deeper than this filter and wraps the result in a
	/// ConstModel, so its dialog does not follow later schema changes.
	/// </summary>
	public class OddlSchemaFilter : Filter
	{
		public virtual object filter(object o) {
			DocumentOption doco = (DocumentOption) o;
			object v = ODDLHelper.getODDLValue(doco).getSchema();

			return v;
		}//method
	}//class
}//class
}
