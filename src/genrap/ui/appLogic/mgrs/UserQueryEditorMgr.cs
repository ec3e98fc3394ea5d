/*
 * Adds, edits and removes user-written SQL queries kept in the document's ODDL schema, and answers
 * naming and data-source questions about them. A dialog returns a MetadataInfo that changeOrAdd
 * turns into three entries under the query name: an entity, an optional table-returning function,
 * and SQL mapping entries. It also registers the query as a user-defined entity in the logic
 * model. It then writes the rebuilt schema, its index and possibly corrected report query
 * arguments back through docMM. Reads go through docM (the document store), stateM (a filtered
 * view of docM giving the ServerState) and logicM. Every schema step reassigns the value returned
 * by remove, put or set.
 */
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ufn.helpers;
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.ui.lang;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.mgrs.dialogs.userquery;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.helpers;
using DataSource = genrap.odl.intf.types.server.DataSource;
using DataSources = genrap.odl.intf.types.server.DataSources;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
using StringArray = genrap.logic.intf.types.StringArray;

namespace genrap.ui.appLogic.mgrs
{
	public class UserQueryEditorMgr {
		
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		
		/// <summary>
		/// Public action for callers; running it opens the editor dialog in add mode with a fresh
		/// unique name and a "SELECT " stub.
		/// </summary>
		public readonly Proc addActionProc;
		private readonly Model docM;
		private readonly DocumentCmd.MMIntf docMM;
		/// <summary>
		/// View of docM whose get() yields the store's ServerState rather than the DocumentOption,
		/// built by getStoreModel.
		/// </summary>
		private readonly Model stateM;
		private readonly Model logicM;
		private readonly ODDLDataSource dataSource;
		private readonly ErrorDialog dialog;
		private readonly FunctionArgsDialog fArgsDialog;
		private readonly ExprTextIntf exprTextFunc;

		public UserQueryEditorMgr(ParentComp parentComp, CompsFactory cFactory, ErrorDialog dialog, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, Dictionary dictionary, ODDLDataSource dataSource, Model docM, DocumentCmd.MMIntf docMM, Model logicM) {
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.dialog = dialog;
			this.exprTextFunc = exprTextFunc;
			this.fArgsDialog = fArgsDialog;
			this.dictionary = dictionary;
			this.dataSource = dataSource;
			this.docM = docM;
			this.docMM = docMM;
			this.logicM = logicM;
			this.stateM = getStoreModel(docM);
			this.addActionProc = new AddAction(this);
		}

		/// <summary>
		/// Serves both add and edit, because any entry already under the query name is replaced.
		/// The index, primary-key info and corrected args are all derived from the rebuilt schema.
		/// The logic command is sent before the ODDL is set.
		/// </summary>
		public virtual void changeOrAdd(MetadataInfo metaInfo) {
			ServerState ss = (ServerState)stateM.get();
			ODDLSchema schema = getOddlSchema();
			schema = changeOrAdd(schema, metaInfo);
			ODDLIndex index = ODLFactory.create().getIndex(schema);
			
			updateUfn(metaInfo);
			RSQueryArgs args = tryCorrectEntityArgs(schema);
			EntsWithoutPK cols = PrimaryKeyHelper.createEntsWithoutPK(schema.getMapping());
			ODDLValue value = ODDLValue.create(AppODDLSchema.create(schema, cols), index);
			// args is null when there is no document or no report logic, so only the ODDL is
			// replaced; otherwise the corrected args are stored together with it.
			if (args == null) {
				docMM.setODDL(ss, value, true);
			}
			else {
				docMM.setODDLAndArgs(ss, value, args, true);
			}
		}

		private void updateUfn(MetadataInfo metaInfo) {
			UFUserDefEnt e = UFUserDefEnt.create(
				metaInfo.getName(),
				SPResultDef.create(metaInfo.getResult()),
				EntKind.createUserQuery(metaInfo.getQuery()),
				metaInfo.getDriverInfo(),
				tryGetParams(metaInfo.getParams())
			);
			docMM.logicCmd(LogicCmd.createPutUserDefEnt(e));
		}

		/// <summary>
		/// Yields null instead of an empty params object, so a query with no parameters is
		/// registered without FunctionParams.
		/// </summary>
		private FunctionParams tryGetParams(SPResultColArray @params) {
			if (@params.size() == 0) return null;
			return UserQueryUtil.getParams(@params);
		}
		
		private MetadataInfo getEmptyInfo() {
			MetadataInfo i = MetadataInfo.create(
					getNewEntityName(),
					"SELECT ",
					getInitialInfo(),
					SPResultColArray.EMPTY,
					SPResultColArray.EMPTY);
			return i;
		}
		
		/// <summary>
		/// Appends " 1", " 2" and so on to the dictionary label until checkUniqueQueryName accepts
		/// it; with base Q, if Q and "Q 1" are taken, the result is "Q 2".
		/// </summary>
		private string getNewEntityName() {
			string baseName = (string)dictionary.get(OtherlabelDictLabelKeys.getUserQueryNewEntity()).get();
			string s = baseName;
			for (int i = 1; !checkUniqueQueryName(s); i++) 
				s = baseName + " " + i;
			return s;
		}
		
		/// <summary>
		/// An entity name always blocks. A function name blocks only when it returns a table or
		/// unknown type, and a simple return type leaves the name free. Other return kinds raise
		/// through Err.errM. UniqueChecker.isNameUnique applies a stricter test.
		/// </summary>
		private bool checkUniqueQueryName(string queryName) {
			ODDLSchema s = getOddlSchema();
			ERSchema er = s.getEr();
			EntityDefs e = er.getEntities();
			if (e.hasKey(queryName)) return false;
			FunctionDefs fs = er.getFunctions();
			Function f = fs.tryGet(queryName);
			if (f == null) return true;
			ReturnType t = f.getReturnType();
			if (t.isSimple()) return true;
			else if (t.isTable() || t.isUnknown()) return false;
			else  throw Err.errM(t);
		}
		
		/// <summary>
		/// The listed single-source server kinds get the default driver. A multi-source server gets
		/// a driver named after its first data source, or an empty name when it has none. Any other
		/// kind raises through Err.errM.
		/// </summary>
		private SQLTableDriver getInitialInfo() {
			ServerState ss = (ServerState)stateM.get();
			Server server = ss.getServer();
			if (server.isServer() || server.isOracle() || server.isXml() ||
				server.isExternalOracle() || server.isExternalXml() || 
				server.isExternalResultSets() || server.isNone() ||
				server.isDb2() || server.isNamed() || server.isLotus())
			{
				return SQLTableDriver.createDefault();
			}
			else if (server.isMulti()) {
				DataSources srv = server.asMulti();
				DataSource[] alls = srv.getAll();
				if (alls.Length == 0) 
					return SQLTableDriver.createNamed("");
				DataSource ds = alls[0];
				Err.errN(ds);
				return SQLTableDriver.createNamed(ds.getName());
			}
			else 
				throw Err.errM(server);
		}

		/// <summary>
		/// Old entries are removed before new ones are put, so an edit replaces rather than merges.
		/// The entity's boolean argument is true exactly when the query has parameters. The result
		/// always carries an SQL mapping.
		/// </summary>
		private static ODDLSchema changeOrAdd(ODDLSchema schema, MetadataInfo metaInfo) {
			ERSchema er = schema.getEr();
			Mapping mapping = schema.getMapping();
			EntityDefs ents = er.getEntities();
			string qName = metaInfo.getName();
			SPResultColArray cols = metaInfo.getParams();
			Entity entDef = Entity.create(StoredProcHelper.getRecAttrType(metaInfo.getResult()), cols.size() > 0 ? true : false);
			EntitySQLMapping mEntDef = getMapping(metaInfo);
			
			//change Entity
			ents = ents.remove(qName);
			ents = ents.put(qName, entDef);
			er = er.setEntities(ents);
			
			//change function
			FunctionDefs functions = er.getFunctions();
			// The old function is removed unconditionally, so an edited query that lost all its
			// parameters keeps no function entry. A new one is added only when parameters exist.
			functions = functions.remove(qName);
			SQLFunction qFunc = null;
			if (cols.size() > 0) {
				Function f = Function.create(getParams(cols), ReturnType.createTable());
				functions = functions.put(qName, f);
				qFunc = SQLFunction.create(metaInfo.getQuery(), f, FunctKind.createQuery());
			}
			er = er.setFunctions(functions);
			
			//change SQLMapping
			SQLMapping sm = getSqlMapping(mapping);
			sm = changeSqlMapping(sm, qName, mEntDef, qFunc);
			
			return ODDLSchema.create(er, Mapping.createSql(sm));
		}
		
		/// <summary>
		/// Mirrors the ER-side update: the entity mapping is always replaced, and the function
		/// mapping entry is dropped and re-added only for a non-null SQL function.
		/// </summary>
		private static SQLMapping changeSqlMapping(SQLMapping sqlMapping, string queryName, EntitySQLMapping entSQLMapping, 
			SQLFunction sqlFuncOrNull) 
		{
			EntitiesSQLMapping ents = sqlMapping.getEntities();
			ents = ents.remove(queryName);
			ents = ents.put(queryName, entSQLMapping);
			sqlMapping = sqlMapping.setEntities(ents);
			
			FunctionMapping fm = sqlMapping.getFunctions();
			fm = fm.remove(queryName);
			if (sqlFuncOrNull != null) {
				fm = fm.put(queryName, sqlFuncOrNull);
			}
			sqlMapping = sqlMapping.setFunctions(fm);
			
			return sqlMapping;
		}
		
		/// <summary>
		/// Only SQL mappings are handled; an XML mapping raises Err.err() and any other kind raises
		/// Err.errM.
		/// </summary>
		private static SQLMapping getSqlMapping(Mapping mapping) {
			SQLMapping rs;
			if (mapping.isSql()) {
				rs = mapping.asSql();
			}
			else if (mapping.isXml()) {
				throw Err.err();
			}
			else {
				throw Err.errM(mapping);
			}
			return rs;
		}
		
		/// <summary>
		/// The entity's table definition is the query text itself; attribute mappings and
		/// primary-key columns come from the result columns, and the driver comes from metaInfo.
		/// </summary>
		private static EntitySQLMapping getMapping(MetadataInfo metaInfo) {
			SQLTableDef sqlTable = SQLTableDef.createSqlQuery(metaInfo.getQuery());
			EntitySQLMapping entSQLMapping = EntitySQLMapping.create(sqlTable, StoredProcHelper.getAttrsSQLMapping(metaInfo.getResult()),
				StoredProcHelper.getPKColumns(metaInfo.getResult()), true, metaInfo.getDriverInfo());
			return entSQLMapping;
		}
		
		private ODDLSchema getOddlSchema() {
			DocumentOption store = (DocumentOption)docM.get();
			return store.getStore().getOddlValue().getSchema().getSchema();
		}
		
		/// <summary>
		/// Returns null when no document is open or the logic option is none. Otherwise the
		/// validator adjusts the previous query args against the new schema, using the report's
		/// entity params converted to RSQueryParams.
		/// </summary>
		private RSQueryArgs tryCorrectEntityArgs(ODDLSchema oddl) {
			ODLValidatorIntf odlVal = ODLFactory.createValidator();
			DocumentOption dOpt = (DocumentOption)docM.get();
			Document doc = dOpt.tryGetDocument();
			if (doc == null) return null;
			RSQueryArgs prevArgs = doc.getQueryArgs();
			LogicOption lo = ((ExtLogic)logicM.get()).getLogicOption();
			if (lo.isNone()) return null;
			else if (lo.isLogic()) {
				RSEntityParams ep = lo.asLogic().getRs().getEntityParams();
				return odlVal.correctEntityArgs(prevArgs, extractRSQueryParams(ep), oddl);
			}
			else
				throw Err.errM(lo);
		}
		
		private static ocean.models.Model getStoreModel(Model docM) {
			ocean.models.Filter filter = new StateFilter();
			return new ocean.models.FilterModel(docM, filter);
		}
		
		/// <summary>
		/// All names are stripped from the schema first, then a single logic command and a single
		/// setODDL are issued. Report query args are not re-corrected here, unlike in changeOrAdd.
		/// </summary>
		public virtual void remove(StringArray queriesToRemove) {
			ServerState ss = (ServerState)stateM.get();
			ODDLSchema schema = getOddlSchema();
			for (int i = 0; i < queriesToRemove.size(); i++) {
				schema = remove(schema, queriesToRemove.get(i));
			}
			ODDLIndex index = ODLFactory.create().getIndex(schema);
			EntsWithoutPK cols = PrimaryKeyHelper.createEntsWithoutPK(schema.getMapping());
			
			docMM.logicCmd(LogicCmd.createRemoveUserDefEnts(queriesToRemove));
			docMM.setODDL(ss, ODDLValue.create(AppODDLSchema.create(schema, cols), index), true);
		}
		
		/// <summary>
		/// Does nothing when the entity is missing, unmapped, or not backed by an SQL query.
		/// </summary>
		public virtual void edit(string entityName) {
			MetadataInfo info = tryGetQueryInfo(entityName);
			if (info == null) return;
			doShowDialog(info, true);
		}
		
		/// <summary>
		/// tryShow yields null when the dialog produces no result, in which case the document is
		/// left unchanged.
		/// </summary>
		private void doShowDialog(MetadataInfo metaInfo, bool editMode) {
			MetadataInfo newInfo = UserQueryEditorDialog.tryShow(parentComp, cFactory, this.dialog, exprTextFunc, fArgsDialog,
				dictionary, dataSource, getChecker(), stateM, metaInfo, editMode);
			if (newInfo != null) {
				changeOrAdd(newInfo);
			}
		}
		
		private UserQueryUniqueChecker getChecker() {
			return new UniqueChecker(this);
		}

		private UFSchema getUFSchema() {
			return ((ExtLogic)logicM.get()).getUfs();
		}

		private UFNames getUFNames() {
			return UFNHelpers.getEnhancedUFNames(getUFSchema());
		}

		/// <summary>
		/// Reverses changeOrAdd. Returns null when the entity or its SQL mapping is absent, or when
		/// its table definition is not query text. Parameters are read only from a query-kind
		/// function mapping; func and proc kinds leave them empty.
		/// </summary>
		private MetadataInfo tryGetQueryInfo(string entityName) {
			ODDLSchema schema = getOddlSchema();
			ERSchema er = schema.getEr();
			Mapping m = schema.getMapping();
			EntityDefs ents = er.getEntities();
			Entity entity = ents.tryGet(entityName);
			SQLMapping sm = getSqlMapping(m);
			EntitiesSQLMapping entSQLMap = sm.getEntities();
			EntitySQLMapping esm = entSQLMap.tryGet(entityName);
			if (entity == null || esm == null) return null;
			SPResultColArray @params = SPResultColArray.EMPTY;
			FunctionMapping fm = sm.getFunctions();
			SQLFunction f = fm.tryGet(entityName);
			if (f != null) {
				FunctKind kind = f.getKind();
				if (kind.isQuery()) {
					FunctionParams fps = f.getDef().getParams();
					@params = getCols(fps);
				}
				else if (kind.isFunc() || kind.isProc()) {
					//tu nie powinien byc
				}
				else
					throw Err.errM(kind);
			}
			string sql = tryGetQuery(esm.getSqlTable());
			if (sql == null) return null;
			return MetadataInfo.create(entityName, sql, esm.getDriver(), @params, getCols(entity, esm));
		}
		
		/// <summary>
		/// Rebuilds dialog parameter columns from function parameters; the two false arguments are
		/// passed through unchanged to the column and attribute types.
		/// </summary>
		private SPResultColArray getCols(FunctionParams @params) {
			SPResultColArray c = SPResultColArray.EMPTY;
			for (int i = 0; i < @params.size(); i++)
				c = c.add(toCol(@params.get(i)));
			return c;
		}
		
		private SPResultCol toCol(FunctionParam param) {
			SPResultCol c = SPResultCol.create(param.getName(), FieldAttrType.create(param.getType(), false),
					ODDLHelper.getFunctionParamSqlType(param.getType()), false);
			return c;
		}
		
		private static FunctionParams getParams(SPResultColArray cols) {
			FunctionParams p = FunctionParams.EMPTY;
			for (int i = 0; i < cols.size(); i++) 
				p = p.add(toParam(cols.get(i)));
			return p;
		}
		
		/// <summary>
		/// Every parameter is created with the In mode, since query parameters are only passed in.
		/// </summary>
		private static FunctionParam toParam(SPResultCol col) {
			return FunctionParam.create(col.getName(), col.getType().getType(), Mode.createIn());
		}
		
		/// <summary>
		/// Orders result columns by ordinal position: positioned columns go to their slot, and
		/// unpositioned ones fill the empty slots in listing order. For example, A at position 2, B
		/// without a position and C at 0 give [C, null, A], and B then fills slot 1 to give [C, B,
		/// A]. Positions must fall within 0 to count-1, and every slot must end non-null, which
		/// Err.errN checks.
		/// </summary>
		private SPResultColArray getCols(Entity entityDef, EntitySQLMapping esm) {
			SPResultColArray cols = SPResultColArray.EMPTY;
			AttrsSQLMapping attrs = esm.getAttrs();
			AttrsSQLMapping.Entry[] tmp1 = attrs.getAll();
			SPResultCol[] withOrder = new SPResultCol[tmp1.Length];
			SPResultColArray withoutOrder = SPResultColArray.EMPTY;
			PKColumns pkCols = esm.getPkCols();
			RecAttrType entAttrs = entityDef.getAttr();
			for (int i = 0; i < tmp1.Length; i++) {
				AttrsSQLMapping.Entry e1 = tmp1[i];
				Err.errN(e1);
				java.lang.Integer order = e1.value.tryGetOrdinalPos();
				if (order == null)
					withoutOrder = withoutOrder.add(toCol(entAttrs, pkCols, e1));
				else
					withOrder[order.intValue()] = toCol(entAttrs, pkCols, e1);
			}
			// Walks the slots left to right, giving each empty one the first remaining
			// unpositioned column.
			if(withoutOrder.size() > 0) {
				for (int i = 0; i < withOrder.Length; i++) {
					SPResultCol e2 = withOrder[i];
					if (e2 == null) {
						withOrder[i] = withoutOrder.get(0);
						withoutOrder = withoutOrder.remove(0);
					}
				}
			}
			for (int i = 0; i < withOrder.Length; i++) {
				SPResultCol e2 = withOrder[i];
				Err.errN(e2);
				cols = cols.add(e2);
			}
			return cols;
		}
		
		/// <summary>
		/// The attribute must exist in the entity's record type. The column is marked as a key when
		/// the mapping's primary-key columns include it.
		/// </summary>
		private SPResultCol toCol(RecAttrType entAttrs, PKColumns pkcols, AttrsSQLMapping.Entry attr) {
			FieldAttrType t = entAttrs.tryGet(attr.key);
			Err.errN(t);
			SPResultCol sc = SPResultCol.create(attr.key,
							t, attr.value.getSqlType(),
							StoredProcHelper.isPk(pkcols, AttrRef.create(attr.key)));
			return sc;
		}
		
		/// <summary>
		/// Only SQL-query table definitions yield text; table names, filtered entities and union
		/// entities give null, so they are not treated as user queries.
		/// </summary>
		private static string tryGetQuery(genrap.odl.intf.types.erschema.SQLTableDef sqlTable) {
			string r;
			if (sqlTable.isSqlTableName())
				r = null;
			else if (sqlTable.isSqlQuery())
				r = sqlTable.asSqlQuery();
			else if (sqlTable.isEntWithFilter())
				r = null;
			else if (sqlTable.isUnionEnt())
				r = null;
			else
				throw Err.errM(sqlTable);
			return r;		
		}
		
		/// <summary>
		/// Removes the name from all four places changeOrAdd writes: entities, functions, the SQL
		/// entity mapping and the function mapping.
		/// </summary>
		private static ODDLSchema remove(ODDLSchema schema, string entityName) {
			ERSchema er = schema.getEr();
			Mapping m = schema.getMapping();
			EntityDefs ents = er.getEntities();
			
			ents = ents.remove(entityName);
			er = er.setEntities(ents);
			
			SQLMapping sm = getSqlMapping(m);
			EntitiesSQLMapping entSQLMap = sm.getEntities();
			entSQLMap = entSQLMap.remove(entityName);
			sm = sm.setEntities(entSQLMap);
			FunctionMapping fm = sm.getFunctions();
			fm = fm.remove(entityName);
			sm = sm.setFunctions(fm);
			
			FunctionDefs fs = er.getFunctions();
			fs = fs.remove(entityName);
			er = er.setFunctions(fs);
			
			return ODDLSchema.create(er, Mapping.createSql(sm));
		}
		
		/// <summary>
		/// Converts each report entity parameter into a key-to-reference pair for the validator.
		/// </summary>
		private static RSQueryParams extractRSQueryParams(RSEntityParams @params) {
			RSEntityParams.Entry[] all = @params.getAll();
			RSQueryParams rp = RSQueryParams.EMPTY;
			for (int i = 0; i < all.Length; i++) {
				RSEntityParams.Entry e = all[i];
				Err.errN(e);
				rp = rp.put(e.key, e.value.getRef());
			}
			return rp;
		}
		
		/// <summary>
		/// True only for entities mapped with a named driver, which getInitialInfo assigns on
		/// multi-source servers. Unmapped entities and those with the default driver give false,
		/// and other driver kinds raise through Err.errM.
		/// </summary>
		public virtual bool isMultiDSQuery(EntityRef elem) {
			ODDLSchema schema = getOddlSchema();
			SQLMapping sm = getSqlMapping(schema.getMapping());
			EntitySQLMapping esm = sm.getEntities().tryGet(elem.getEntityName());
			if (esm == null) return false;
			SQLTableDriver driver = esm.getDriver();
			if (driver.isDefault()) {
				return false;
			}
			else if (driver.isNamed()) {
				return true;
			}
			else
				throw Err.errM(driver);
		}

		public class AddAction : Proc {
			private UserQueryEditorMgr outer;

			public AddAction(UserQueryEditorMgr outer) {
				this.outer = outer;
			}

			public virtual void run() {
				outer.doShowDialog(outer.getEmptyInfo(), false);
			}
		}

		/// <summary>
		/// Used by getStoreModel to map each DocumentOption to its store's ServerState.
		/// </summary>
		public class StateFilter : ocean.models.Filter {
			public virtual object filter(object o) {
				DocumentOption doc = (DocumentOption)o;
				return doc.getStore().getServerState();
			}
		}

		/// <summary>
		/// Handed to the dialog. A name is unique only if no entity has it, no function of any
		/// return type has it, and no enhanced UF entity has it.
		/// </summary>
		public class UniqueChecker : UserQueryUniqueChecker {
			private UserQueryEditorMgr outer;

			public UniqueChecker(UserQueryEditorMgr outer) {
				this.outer = outer;
			}

			public virtual bool isNameUnique(string name) {
				ODDLSchema schema = outer.getOddlSchema();
				ERSchema er = schema.getEr();
				EntityDefs ents = er.getEntities();
				
				if (ents.hasKey(name)) 
					return false;
				
				FunctionDefs functions = er.getFunctions();
				if (functions.hasKey(name))
					return false;
				
				UFNames funcsEnt = outer.getUFNames();
				UFEntityArray funcEnt = funcsEnt.getEnt().getByName().tryGet(name);
				if (funcEnt == null || funcEnt.size() == 0) return true;
				else return false;
			}
		}
	}
}
