// Metadata (database schema, ODDL) of the open document: server switches and retrievals through MetaDataProcessor, and the joining of a retrieved or stored schema with the document's one.
using genrap.logic.intf.appliers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using MMIntf = genrap.logic.intf.appliers.DocumentCmd.MMIntf;

namespace genrap.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// How a newly read schema joins the document's schema is set by SchemaSynchMode:
	/// forced adding takes every new or changed element, quiet appending takes new elements only
	/// (or all of them), user-driven asks in the synchronisation dialog when the schemas differ in
	/// more than new elements. A schema of another mapping kind (SQL against XML) replaces the old
	/// one.
	/// </summary>
	public class MetaDataManager
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly MMIntf docMM;
		private readonly Model docM;
		private readonly Model serverStateM;
		private readonly Model oddlValueM;
		private readonly ErrorDialog dialog;
		private readonly Dictionary dictionary;
		private readonly MetaDataProcessor processor;

		public MetaDataManager(ParentComp pc, CompsFactory cFactory, MMIntf docMM, ODDLDataSource dataSource, Model docM, ErrorDialog dialog, Dictionary dictionary, StatusBarOperation status, AppCmd.MMIntf appMM)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.docMM = docMM;
			this.docM = docM;
			this.dialog = dialog;
			this.dictionary = dictionary;
			this.serverStateM = new FilterModel(docM, new ServerStateFilter());
			this.oddlValueM = new FilterModel(docM, new ODDLValueFilter());
			this.processor = new MetaDataProcessor(docMM, dataSource, serverStateM, oddlValueM);
		}

		/// <summary>
		/// Reads the schema from the current server and joins it with oddlOrNull (or, without
		/// one, the document's schema). errorRetrieveProc runs when reading fails;
		/// appenderProcOrNull replaces the joining by synchMode.
		/// </summary>
		public virtual void retrieve(ODDLSchema oddlOrNull, Proc errorRetrieveProc, ArgProc appenderProcOrNull, SchemaSynchMode synchMode)
		{
			ArgProc appender = appenderProcOrNull != null ? appenderProcOrNull : new AppenderProc(this, synchMode);
			processor.retrieve(oddlOrNull, errorRetrieveProc, appender, true);
		}

		public virtual void setServer(Server server, ODDLSchema oddlOrNull, ODDLState oddlStateOrNull, ArgProc setServerResultProc, bool checkChangedUfn)
		{
			processor.setServer(server, oddlOrNull, oddlStateOrNull, setServerResultProc, checkChangedUfn);
		}

		public virtual void SetServer(Server server, ODDLSchema oddlOrNull, ODDLState oddlStateOrNull, ArgProc setServerResultProc, bool checkChangedUfn)
		{
			setServer(server, oddlOrNull, oddlStateOrNull, setServerResultProc, checkChangedUfn);
		}

		public virtual void setServerAndRetrieveMetaData(Server server, ODDLSchema oddlOrNull, ArgProc setServerResultProc, Proc errorRetrieveProc, SchemaSynchMode synchMode)
		{
			processor.setServerAndRetriveMetaData(server, oddlOrNull, setServerResultProc, errorRetrieveProc, new AppenderProc(this, synchMode));
		}

		public virtual void SetServerAndRetrieveMetaData(Server server, ODDLSchema oddlOrNull, ArgProc setServerResultProc, Proc errorRetrieveProc, SchemaSynchMode synchMode)
		{
			setServerAndRetrieveMetaData(server, oddlOrNull, setServerResultProc, errorRetrieveProc, synchMode);
		}

		/// <summary>
		/// The document gets the empty schema of its server (SQL or XML kind).
		/// </summary>
		public virtual void applyEmptyOddl()
		{
			ServerState state = (ServerState)serverStateM.get();
			docMM.setODDLValue(MetaDataHelper.createODDLValue(MetaDataHelper.createEmptyODDL(state.getServer())), false);
		}

		/// <summary>
		/// Schema of an opened semantic layer: the one stored in it, else the empty one of its
		/// server (or of the current server). The document takes it at once.
		/// </summary>
		public virtual AppendUfnResult appendUfs(genrap.ufn.intf.types.UFSchema ufs, Server docServerOrNull)
		{
			ODDLSchema oddlOrNull = ufs.tryGetOddlSchema();
			bool emptyODDL = oddlOrNull == null;
			Server server = docServerOrNull != null ? docServerOrNull : ((ServerState)serverStateM.get()).getServer();
			ODDLSchema oddl = emptyODDL ? MetaDataHelper.createEmptyODDL(server) : oddlOrNull;
			docMM.setODDLValue(MetaDataHelper.createODDLValue(oddl), false);
			return AppendUfnResult.create(oddl, false, emptyODDL, ufs.tryGetServer());
		}

		public virtual AppendUfnResult AppendUfs(genrap.ufn.intf.types.UFSchema ufs, Server docServerOrNull)
		{
			return appendUfs(ufs, docServerOrNull);
		}

		/// <summary>
		/// Schema of an opened report: the semantic layer's schema (baseSchOrNull) joined with the
		/// one stored in the report, new elements only; either alone when the other is missing,
		/// the document's one when both are. The report's parameter values are corrected against
		/// the result, and the document takes the schema, the server (when a new one is given)
		/// and the state (when given). Cancel when the user cancels the synchronisation.
		/// </summary>
		public virtual SetODDLResult appendGrsOddl(ODDLSchema baseSchOrNull, ODDLSchema grsSchOrNull, RSQueryArgs args, genrap.reportschema.document.RSEntityParams entityParams, Server newServerOrNull, ODDLState oddlStateOrNull, bool apiMode)
		{
			ODDLSchema oddl;
			if (baseSchOrNull != null && grsSchOrNull != null)
			{
				oddl = trySynchronize(baseSchOrNull, grsSchOrNull, SchemaSynchMode.mkQuietAppending(true));
				if (oddl == null)
				{
					return SetODDLResult.createCancel();
				}
			}
			else if (baseSchOrNull != null)
			{
				oddl = baseSchOrNull;
			}
			else if (grsSchOrNull != null)
			{
				oddl = grsSchOrNull;
			}
			else
			{
				oddl = ((ODDLValue)oddlValueM.get()).getSchema().getSchema();
			}

			ServerState state = (ServerState)serverStateM.get();
			if (newServerOrNull != null)
			{
				state = state.setServer(newServerOrNull);
			}
			if (oddlStateOrNull != null)
			{
				state = state.setOddlState(oddlStateOrNull);
			}
			if (!MetaDataHelper.isMappingSuitable(state.getServer(), oddl.getMapping()))
			{
				oddl = MetaDataHelper.createEmptyODDL(state.getServer());
			}

			RSQueryArgs correctedArgs = genrap.odl.ODLFactory.createValidator().correctEntityArgs(args, extractRSQueryParams(entityParams), oddl);
			docMM.setODDLAndArgs(state, MetaDataHelper.createODDLValue(oddl), correctedArgs, false);
			return SetODDLResult.createOddl(oddl);
		}

		private static RSQueryParams extractRSQueryParams(genrap.reportschema.document.RSEntityParams entityParams)
		{
			genrap.reportschema.document.RSEntityParams.Entry[] all = entityParams.getAll();
			RSQueryParams result = RSQueryParams.EMPTY;
			for (int i = 0; i < all.Length; i++)
			{
				result = result.put(all[i].key, all[i].value.getRef());
			}
			return result;
		}

		/// <summary>
		/// Joins other into current by the mode; null when the user cancels.
		/// </summary>
		private ODDLSchema trySynchronize(ODDLSchema current, ODDLSchema other, SchemaSynchMode mode)
		{
			// A schema with no entities yet (the first retrieval) takes the retrieved one whole:
			// appending keeps neither its relations nor its XML schema.
			if (current.getEr().getEntities().size() == 0)
			{
				return other;
			}
			ODLIntf odl = genrap.odl.ODLFactory.create();
			OddlSchemaCompareRes cmp = odl.compare(current, other);
			if (cmp.isSubset())
			{
				return current.getMapping().isXml() ? withXmlRels(current, other) : current;
			}
			if (cmp.isDifferentMapping())
			{
				return other;
			}
			if (!cmp.isConflicts())
			{
				throw Err.errM(cmp);
			}
			AllCompareConflicts conflicts = cmp.asConflicts();
			ODDLConflictsDecisions decisions;
			if (mode.isForcedAdding())
			{
				decisions = ODDLSynchHelper.convertToAddAllDecs(conflicts);
			}
			else if (mode.isQuietAppending())
			{
				decisions = mode.asQuietAppending().getAddOnlyNew() ? ODDLSynchHelper.convertOnlyToAddDecs(conflicts) : ODDLSynchHelper.convertToAddAllDecs(conflicts);
			}
			else if (mode.isUserDrivenMode())
			{
				// New elements only: taken without asking.
				if (ODDLSynchHelper.checkIfOnlyAddElems(conflicts))
				{
					decisions = ODDLSynchHelper.convertToAddAllDecs(conflicts);
				}
				else
				{
					ODDLSynchOptions options = ODDLSynchMainDialog.tryShow(pc, cFactory, conflicts, dictionary);
					if (options == null)
					{
						return null;
					}
					if (options.isChooseWholeNewSchema())
					{
						return other;
					}
					if (options.isLeaveOldSchema())
					{
						return current;
					}
					if (!options.isCustom())
					{
						throw Err.errM(options);
					}
					decisions = options.asCustom();
				}
			}
			else
			{
				throw Err.errM(mode);
			}
			ODDLSchema joined = odl.addMissingInfo(current, other, toSynchStruct(decisions));
			return joined.getMapping().isXml() ? withXmlRels(joined, other) : joined;
		}

		/// <summary>
		/// The XML compare and append see entities only, while an XML source's relations and its
		/// XML schema come from its XSD: the joined schema takes the other's relations between the
		/// entities it holds, and the other's XML mapping with its own entity mappings.
		/// </summary>
		private static ODDLSchema withXmlRels(ODDLSchema joined, ODDLSchema other)
		{
			EntityDefs ents = joined.getEr().getEntities();
			RelationshipDefs rels = joined.getEr().getRels();
			RelationshipDefs.Entry[] all = other.getEr().getRels().getAll();
			for (int i = 0; i < all.Length; i++)
			{
				if (ents.tryGet(all[i].value.getEntFrom().getEntityName()) != null && ents.tryGet(all[i].value.getEntTo().getEntityName()) != null)
				{
					rels = rels.put(all[i].key, all[i].value);
				}
			}
			XMLMapping mapping = other.getMapping().asXml().setEntities(joined.getMapping().asXml().getEntities());
			return ODDLSchema.create(joined.getEr().setRels(rels), Mapping.createXml(mapping));
		}

		/// <summary>
		/// The elements chosen from the new schema, by kind.
		/// </summary>
		private static ODDLSynchStruct toSynchStruct(ODDLConflictsDecisions decisions)
		{
			ODDLSynchDict ents = ODDLSynchDict.EMPTY;
			EntityDecision[] entDecs = decisions.getEnts().getAll();
			for (int i = 0; i < entDecs.Length; i++)
			{
				if (entDecs[i].getChooseNewElem())
				{
					ents = ents.put(ODDLSynchItem.create(entDecs[i].getKey()));
				}
			}
			ODDLSynchDict funcs = ODDLSynchDict.EMPTY;
			FuncDecision[] funcDecs = decisions.getFuncs().getAll();
			for (int i = 0; i < funcDecs.Length; i++)
			{
				if (funcDecs[i].getChooseNewElem())
				{
					funcs = funcs.put(ODDLSynchItem.create(funcDecs[i].getKey()));
				}
			}
			ODDLSynchDict rels = ODDLSynchDict.EMPTY;
			RelDecision[] relDecs = decisions.getRels().getAll();
			for (int i = 0; i < relDecs.Length; i++)
			{
				if (relDecs[i].getChooseNewElem())
				{
					rels = rels.put(ODDLSynchItem.create(relDecs[i].getKey()));
				}
			}
			return ODDLSynchStruct.create(ents, funcs, rels);
		}

		public virtual void dispose()
		{
			processor.dispose();
		}

		/// <summary>
		/// Receives the pair (document schema, read schema) from the processor and stores the
		/// joined schema when it differs from the document's.
		/// </summary>
		private class AppenderProc : ArgProc
		{
			private readonly MetaDataManager mgr;
			private readonly SchemaSynchMode mode;

			public AppenderProc(MetaDataManager mgr, SchemaSynchMode mode)
			{
				this.mgr = mgr;
				this.mode = mode;
			}

			public virtual void run(object o)
			{
				ODDLSchemas schemas = (ODDLSchemas)o;
				ODDLSchema current = schemas.getBase();
				ODDLSchema joined = mgr.trySynchronize(current, schemas.getAppendix(), mode);
				if (joined != null && !joined.eq(((ODDLValue)mgr.oddlValueM.get()).getSchema().getSchema()))
				{
					mgr.docMM.setODDLValue(MetaDataHelper.createODDLValue(joined), true);
				}
			}
		}

		private class ServerStateFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((DocumentOption)o).getStore().getServerState();
			}
		}

		private class ODDLValueFilter : Filter
		{
			public virtual object filter(object o)
			{
				return ((DocumentOption)o).getStore().getOddlValue();
			}
		}
	}
}
