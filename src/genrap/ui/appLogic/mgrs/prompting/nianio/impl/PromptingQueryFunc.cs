/*
 * Builds the query that fetches a parameter prompt's live state and turns the fetched tree back
 * into a PromptingDataFetchResult. createQuery assembles a root node from the display and
 * read-only conditions plus a node for the prompt's type (entity, single value or value list). It
 * keeps only the entity and value parameters the prompt depends on and passes the query through a
 * query fixer built from the schema. The variable and iterator names used while building (the
 * prefix constants) are the exact keys parseResult dispatches on, so both sides must change
 * together. The exclude helpers return the complement of the extract helpers.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl {
	public class PromptingQueryFunc {
		/// <summary>
		/// Names of the root query variables that hold the read-only and display conditions; update
		/// compares result keys with these by exact string equality.
		/// </summary>
		public const System.String COND_READONLY = "ro_";
		public const System.String COND_DISPLAY = "dp_";
		private const System.String SIGNLEVAL_PREFIX = "sv_";
		/// <summary>
		/// Keys for the single-value default expression variable and the single-value from-list
		/// iterator, read from PromptingQueryDescKeys rather than written here.
		/// </summary>
		public static readonly System.String SIGNLEVAL_DEFAULT_PREFIX = genrap.ui.appLogic.mgrs.prompting.nianio.intf.types.PromptingQueryDescKeys.SVDEF_PREFIX;
		public static readonly System.String SIGNLEVAL_FROMLIST_PREFIX = genrap.ui.appLogic.mgrs.prompting.nianio.intf.types.PromptingQueryDescKeys.SVFROMLIST_PREFIX;
		private const System.String LISTVAL_PREFIX = "lv_";
		/// <summary>
		/// Keys for the list-value default-for-new-field variable and the default-selection
		/// iterator, also read from PromptingQueryDescKeys.
		/// </summary>
		public static readonly System.String LISTVAL_DEFNEW_PREFIX = genrap.ui.appLogic.mgrs.prompting.nianio.intf.types.PromptingQueryDescKeys.LVDEFNEW_PREFIX;
		public static readonly System.String LISTVAL_DEFSELECT_PREFIX = genrap.ui.appLogic.mgrs.prompting.nianio.intf.types.PromptingQueryDescKeys.LVDEFSEL_PREFIX;
		/// <summary>
		/// ENTITYVAL_PREFIX names the entity iterator. PK_PREFIX is suffixed with a 1-based index
		/// (pk_1, pk_2, ...), one per primary key column, and VE_PREFIX names the variable holding
		/// the display expression.
		/// </summary>
		public const System.String ENTITYVAL_PREFIX = "ev_";
		public const System.String PK_PREFIX = "pk_";
		public const System.String VE_PREFIX = "ve_";

		/// <summary>
		/// Folds the top-level entries of the fetched tree into one result, starting from an
		/// all-null result and applying update once per entry in the order getAll returns them. An
		/// empty tree yields the all-null result. Each entry's array limits are looked up by the
		/// same key, so only iterator entries normally carry limits.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult parseResult(genrap.odl.intf.types.datatypes.LimitedTreeData ldata) {
			genrap.odl.intf.types.datatypes.TreeData data = ldata.getData();
			genrap.odl.intf.types.datatypes.TreeDataLimits limits = ldata.getLimits();
			genrap.odl.intf.types.datatypes.TreeData.Entry[] entries = data.getAll();
			// Display, read-only and parameter type all start as null; the as* helpers treat a
			// null parameter type as a fresh, empty one of the needed kind.
			genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult paramInput = genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult.create((java.lang.Boolean)null, (java.lang.Boolean)null, (genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult)null);
			for (int i = 0; i < entries.Length; i++) {
				genrap.odl.intf.types.datatypes.TreeData.Entry entry = entries[i];
				ocean.common.Err.errN(entry);
				// tryGet returns null when the key has no limits; getHasMore then reports false.
				paramInput = update(paramInput, entry.key, entry.value, limits.tryGet(entry.key));
			}
			return paramInput;
		}

		/// <summary>
		/// Exact-match dispatch on the entry key; any key not listed here throws Err.err(), so a
		/// new variable or iterator added to the query needs a matching branch here. Only the
		/// entity and single-value from-list branches receive the limits, because only they store a
		/// has-more flag.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult update(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult paramInput, System.String key, genrap.odl.intf.types.datatypes.FieldData fieldData, genrap.odl.intf.types.datatypes.ArrDataLimits limitsOrNull) {
			if (key.Equals(COND_DISPLAY))
				paramInput = updateDisplay(paramInput, fieldData);
			else if (key.Equals(COND_READONLY))
				paramInput = updateReadOnly(paramInput, fieldData);
			else if (key.Equals(SIGNLEVAL_DEFAULT_PREFIX))
				paramInput = updateSingleValueDefault(paramInput, fieldData);
			else if (key.Equals(SIGNLEVAL_FROMLIST_PREFIX))
				paramInput = updateSingleValueFromList(paramInput, fieldData, limitsOrNull);
			else if (key.Equals(LISTVAL_DEFNEW_PREFIX))
				paramInput = updateListValueDefNew(paramInput, fieldData);
			else if (key.Equals(LISTVAL_DEFSELECT_PREFIX))
				paramInput = updateListValueDefSel(paramInput, fieldData);
			else if (key.Equals(ENTITYVAL_PREFIX))
				paramInput = updateEntityValue(paramInput, fieldData, limitsOrNull);
			else
				throw ocean.common.Err.err();
			return paramInput;
		}

		/// <summary>
		/// Puts the fetched entity rows into the entity part of the type result, together with the
		/// has-more flag. The type check in asEntityValue runs before the value is converted, so a
		/// type mismatch throws even when the value turns out to be absent. When tryAsEntityValues
		/// returns null, res is returned unchanged.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateEntityValue(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult res, genrap.odl.intf.types.datatypes.FieldData fieldData, genrap.odl.intf.types.datatypes.ArrDataLimits limitsOrNull) {
			genrap.ui.appLogic.mgrs.prompting.types.PromptingEVTypeDataFetchResult evTypeResult = asEntityValue(res.tryGetParameterType());
			genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues evValues = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsEntityValues(fieldData);
			return evValues == null ? res : res.setParameterType(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult.createEntity(evTypeResult.setComboValues(genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult.create(evValues, getHasMore(limitsOrNull)))));
		}

		/// <summary>
		/// Null limits mean nothing was cut off, so the flag is false; otherwise the limits' own
		/// more-data flag is returned.
		/// </summary>
		private static System.Boolean getHasMore(genrap.odl.intf.types.datatypes.ArrDataLimits limitsOrNull) {
			return limitsOrNull != null ? limitsOrNull.getMoreData() : false;
		}

		/// <summary>
		/// Stores the fetched default-selection list in the list part of the type result; a value
		/// that does not convert to a list leaves res unchanged.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateListValueDefSel(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult res, genrap.odl.intf.types.datatypes.FieldData fieldData) {
			genrap.ui.appLogic.mgrs.prompting.types.StaticListData lvRes = asListValue(res.tryGetParameterType());
			genrap.reportschema.document.StaticValueList slist = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsValueList(fieldData);
			return slist == null ? res : res.setParameterType(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult.createList(lvRes.setDefaultSelected(slist)));
		}

		/// <summary>
		/// Stores the default for a new list field as a string; a null conversion leaves res
		/// unchanged.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateListValueDefNew(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult res, genrap.odl.intf.types.datatypes.FieldData fieldData) {
			genrap.ui.appLogic.mgrs.prompting.types.StaticListData lvRes = asListValue(res.tryGetParameterType());
			System.String newValue = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsString(fieldData);
			return newValue == null ? res : res.setParameterType(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult.createList(lvRes.setDefaultNew(newValue)));
		}

		/// <summary>
		/// Stores the fetched from-list values of a single-value prompt and whether more rows exist
		/// beyond the limit; the existing single-value default is kept because setFromList is
		/// applied to the current single-value part.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateSingleValueFromList(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult res, genrap.odl.intf.types.datatypes.FieldData fieldData, genrap.odl.intf.types.datatypes.ArrDataLimits limitsOrNull) {
			genrap.ui.appLogic.mgrs.prompting.types.PromptingSVTypeDataFetchResult svTypeResult = asSingleValue(res.tryGetParameterType());
			genrap.reportschema.document.StaticValueList slist = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsValueList(fieldData);
			return slist == null ? res : res.setParameterType(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult.createSingle(svTypeResult.setFromList(genrap.ui.appLogic.mgrs.prompting.types.ListFetchResult.create(slist, getHasMore(limitsOrNull)))));
		}

		/// <summary>
		/// Stores the single-value default as a string; a null conversion leaves the previously
		/// built result untouched.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateSingleValueDefault(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult res, genrap.odl.intf.types.datatypes.FieldData fieldData) {
			genrap.ui.appLogic.mgrs.prompting.types.PromptingSVTypeDataFetchResult svTypeResult = asSingleValue(res.tryGetParameterType());
			System.String newValue = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsString(fieldData);
			return newValue == null ? res : res.setParameterType(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult.createSingle(svTypeResult.setDefaultValue(newValue)));
		}

		/// <summary>
		/// Returns the entity part to extend: a new empty one when no type is set yet, the existing
		/// one when it is an entity. A single or list type throws Err.err(), and any other variant
		/// throws errM with the value. A single result can therefore hold only one kind; for
		/// example an ev_ entry after an sv_ entry throws.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingEVTypeDataFetchResult asEntityValue(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult resultOrNull) {
			genrap.ui.appLogic.mgrs.prompting.types.PromptingEVTypeDataFetchResult result;
			if (resultOrNull == null)
				result = genrap.ui.appLogic.mgrs.prompting.types.PromptingEVTypeDataFetchResult.create((genrap.ui.appLogic.mgrs.prompting.types.EVDataFetchResult)null);
			else {
				if (resultOrNull.isEntity())
					result = resultOrNull.asEntity();
				else {
					if (resultOrNull.isSingle() || resultOrNull.isList())
						throw ocean.common.Err.err();
					throw ocean.common.Err.errM(resultOrNull);
				}
			}
			return result;
		}

		/// <summary>
		/// Same rule as asEntityValue for the list part: null gives a new StaticListData with both
		/// fields null, a list is reused, and a single or entity type throws.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.StaticListData asListValue(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult resultOrNull) {
			genrap.ui.appLogic.mgrs.prompting.types.StaticListData result;
			if (resultOrNull == null)
				result = genrap.ui.appLogic.mgrs.prompting.types.StaticListData.create((System.String)null, (genrap.reportschema.document.StaticValueList)null);
			else {
				if (resultOrNull.isList())
					result = resultOrNull.asList();
				else {
					if (resultOrNull.isSingle() || resultOrNull.isEntity())
						throw ocean.common.Err.err();
					throw ocean.common.Err.errM(resultOrNull);
				}
			}
			return result;
		}

		/// <summary>
		/// Same rule for the single-value part: null gives a new result with no default and no
		/// from-list, a single value is reused, and a list or entity type throws.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingSVTypeDataFetchResult asSingleValue(genrap.ui.appLogic.mgrs.prompting.types.PromptingTypeDataFetchResult resultOrNull) {
			genrap.ui.appLogic.mgrs.prompting.types.PromptingSVTypeDataFetchResult result;
			if (resultOrNull == null)
				result = genrap.ui.appLogic.mgrs.prompting.types.PromptingSVTypeDataFetchResult.create((System.String)null, (genrap.ui.appLogic.mgrs.prompting.types.ListFetchResult)null);
			else {
				if (resultOrNull.isSingle())
					result = resultOrNull.asSingle();
				else {
					if (resultOrNull.isList() || resultOrNull.isEntity())
						throw ocean.common.Err.err();
					throw ocean.common.Err.errM(resultOrNull);
				}
			}
			return result;
		}

		/// <summary>
		/// The converted value is passed straight through, so a value that does not convert to a
		/// bool sets display to null instead of keeping the previous value, unlike updateReadOnly.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateDisplay(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult input, genrap.odl.intf.types.datatypes.FieldData fieldData) {
			return input.setDisplay(genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsBool(fieldData));
		}

		/// <summary>
		/// Keeps the current read-only flag when the value does not convert to a bool.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult updateReadOnly(genrap.ui.appLogic.mgrs.prompting.types.PromptingDataFetchResult input, genrap.odl.intf.types.datatypes.FieldData fieldData) {
			java.lang.Boolean readonlyValue = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDataFunc.tryAsBool(fieldData);
			return readonlyValue == null ? input : input.setReadonly(readonlyValue);
		}

		/// <summary>
		/// Complement of extractRSQueryParams: keeps every entity parameter whose key is not in
		/// fullDeps and stores its reference. For example, params {a, b, c} with fullDeps {b} give
		/// {a, c}. The result is rebuilt by put starting from EMPTY.
		/// </summary>
		public static genrap.odl.intf.types.query.RSQueryParams excludeRSQueryParams(genrap.reportschema.document.RSEntityParams ep, genrap.odl.intf.types.query.ParamKeys fullDeps) {
			genrap.reportschema.document.RSEntityParams.Entry[] entries = ep.getAll();
			genrap.odl.intf.types.query.RSQueryParams result = genrap.odl.intf.types.query.RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++) {
				genrap.reportschema.document.RSEntityParams.Entry entry = entries[i];
				ocean.common.Err.errN(entry);
				if (fullDeps.hasKey(entry.key))
					continue;
				result = result.put(entry.key, entry.value.getRef());
			}
			return result;
		}

		/// <summary>
		/// Complement of extractRSQueryValueParams: keeps every value parameter whose key is not in
		/// fullDeps, with its value as is.
		/// </summary>
		public static genrap.odl.intf.types.query.RSQueryValueParams excludeRSQueryValueParams(genrap.odl.intf.types.query.RSQueryValueParams vparams, genrap.odl.intf.types.query.ParamKeys fullDeps) {
			genrap.odl.intf.types.query.RSQueryValueParams.Entry[] entries = vparams.getAll();
			genrap.odl.intf.types.query.RSQueryValueParams result = genrap.odl.intf.types.query.RSQueryValueParams.EMPTY;
			for (int i = 0; i < entries.Length; i++) {
				genrap.odl.intf.types.query.RSQueryValueParams.Entry entry = entries[i];
				ocean.common.Err.errN(entry);
				if (fullDeps.hasKey(entry.key))
					continue;
				result = result.put(entry.key, entry.value);
			}
			return result;
		}

		/// <summary>
		/// Walks the requested keys rather than the parameters, so the result follows the order of
		/// keys. A key with no matching parameter is skipped, and parameters not named in keys are
		/// left out.
		/// </summary>
		public static genrap.odl.intf.types.query.RSQueryParams extractRSQueryParams(genrap.reportschema.document.RSEntityParams @params, genrap.odl.intf.types.query.ParamKeys keys) {
			genrap.odl.intf.types.query.ParamKey[] keysf = keys.getAll();
			genrap.odl.intf.types.query.RSQueryParams result = genrap.odl.intf.types.query.RSQueryParams.EMPTY;
			for (int i = 0; i < keysf.Length; i++) {
				genrap.odl.intf.types.query.ParamKey key = keysf[i];
				ocean.common.Err.errN(key);
				genrap.reportschema.document.RSEntityParam rq = @params.tryGet(key.getKey());
				if (rq == null)
					continue;
				result = result.put(key.getKey(), rq.getRef());
			}
			return result;
		}

		/// <summary>
		/// Same selection as extractRSQueryParams for value parameters: requested keys missing from
		/// params are skipped, and the stored value is the ParamDataType itself.
		/// </summary>
		public static genrap.odl.intf.types.query.RSQueryValueParams extractRSQueryValueParams(genrap.odl.intf.types.query.RSQueryValueParams @params, genrap.odl.intf.types.query.ParamKeys keys) {
			genrap.odl.intf.types.query.ParamKey[] keysf = keys.getAll();
			genrap.odl.intf.types.query.RSQueryValueParams result = genrap.odl.intf.types.query.RSQueryValueParams.EMPTY;
			for (int i = 0; i < keysf.Length; i++) {
				genrap.odl.intf.types.query.ParamKey key = keysf[i];
				ocean.common.Err.errN(key);
				genrap.odl.intf.types.query.ParamDataType rq = @params.tryGet(key.getKey());
				if (rq == null)
					continue;
				result = result.put(key.getKey(), rq);
			}
			return result;
		}

		/// <summary>
		/// Builds the query node first, then attaches only the entity and value parameters named in
		/// the prompt's dependencies, and finally lets the fixer rewrite the query. The fixer is
		/// built from the ER schema plus the set of entities without a primary key derived from the
		/// mapping, the privileges (null when none) and the mapping.
		/// </summary>
		public static genrap.odl.intf.types.query.RSQuery createQuery(genrap.reportschema.document.ParamPrompt paramPrompt, genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.types.query.RSQueryValueParams vParams, genrap.reportschema.document.RSEntityParams eParams, genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv) {
			genrap.odl.intf.types.query.RSQueryNode node = getQueryNode(paramPrompt, oddl);
			// Dependencies are split into entity keys and value keys, each used to filter its own
			// parameter set in the next step.
			genrap.odl.intf.types.query.RSQueryParamKeys deps = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getDeps(paramPrompt);
			genrap.odl.intf.types.query.RSQuery lastQuery = genrap.odl.intf.types.query.RSQuery.create(extractRSQueryParams(eParams, deps.getEntity()), extractRSQueryValueParams(vParams, deps.getValue()), node);
			genrap.odl.intf.types.erschema.EntsWithoutPK ents = genrap.odl.helpers.PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping());
			genrap.odl.intf.QueryFixerIntf fixer = genrap.odl.ODLFactory.createQueryFixer(genrap.odl.intf.types.erschema.ERSchemaWithPKInfo.create(oddl.getEr(), ents), tryGetPriv(priv), oddl.getMapping());
			return fixer.fixQuery(lastQuery);
		}

		/// <summary>
		/// Unwraps the privileges option: a value is returned as is, None becomes null for the
		/// fixer, and any other variant throws errM.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SchemaPrivileges tryGetPriv(genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv) {
			genrap.odl.intf.types.erschema.SchemaPrivileges result;
			if (priv.isValue())
				result = priv.asValue();
			else {
				if (priv.isNone())
					result = null;
				else
					throw ocean.common.Err.errM(priv);
			}
			return result;
		}

		/// <summary>
		/// The root node gets dp_ and then ro_ variables only when the matching condition is an
		/// expression; the variables of the type node are appended after them and its iterators
		/// become the root iterators. With Never or Always conditions the result holds no dp_ or
		/// ro_ entry, so parseResult leaves display or read-only at null.
		/// </summary>
		private static genrap.odl.intf.types.query.RSQueryNode getQueryNode(genrap.reportschema.document.ParamPrompt paramPrompt, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
			genrap.odl.intf.types.query.QueryVars vars = genrap.odl.intf.types.query.QueryVars.EMPTY;
			genrap.odl.intf.types.query.QueryIters iters = genrap.odl.intf.types.query.QueryIters.EMPTY;
			genrap.odl.intf.types.query.QueryVarExpr condExpr = tryGetExpr(paramPrompt.getDisplayCondition());
			if (condExpr != null)
				vars = vars.add(genrap.odl.intf.types.query.QueryVar.create(COND_DISPLAY, condExpr));
			genrap.odl.intf.types.query.QueryVarExpr roExpr = tryGetExpr(paramPrompt.getReadOnly());
			if (roExpr != null)
				vars = vars.add(genrap.odl.intf.types.query.QueryVar.create(COND_READONLY, roExpr));
			genrap.odl.intf.types.query.RSQueryNode prompStateProv = createNodePerType(paramPrompt.getParamType(), oddl);
			vars = vars.concat(prompStateProv.getVars());
			iters = iters.concat(prompStateProv.getIters());
			return genrap.odl.intf.types.query.RSQueryNode.create(vars, iters);
		}

		/// <summary>
		/// Serves both the display and the read-only condition. Never and Always produce no
		/// expression because nothing needs fetching, WhenTrue wraps its value expression, and any
		/// other variant throws errM.
		/// </summary>
		private static genrap.odl.intf.types.query.QueryVarExpr tryGetExpr(genrap.reportschema.document.ParamPromptCondition displayCondition) {
			genrap.odl.intf.types.query.QueryVarExpr expr;
			if (displayCondition.isNever())
				expr = null;
			else {
				if (displayCondition.isAllways())
					expr = null;
				else {
					if (displayCondition.isWhenTrue())
						expr = genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(displayCondition.asWhenTrue());
					else
						throw ocean.common.Err.errM(displayCondition);
				}
			}
			return expr;
		}

		/// <summary>
		/// Dispatches on the prompt type to build its node; each branch builds the query part that
		/// parseResult later reads with the matching key, and an unknown type throws errM.
		/// </summary>
		private static genrap.odl.intf.types.query.RSQueryNode createNodePerType(genrap.reportschema.document.ParamPromptType paramType, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
			genrap.odl.intf.types.query.RSQueryNode node;
			if (paramType.isEntity())
				node = createNodeForEntity(paramType.asEntity(), oddl);
			else {
				if (paramType.isSingleValue())
					node = createNodeForSingle(paramType.asSingleValue());
				else {
					if (paramType.isValueList())
						node = createNodeForList(paramType.asValueList());
					else
						throw ocean.common.Err.errM(paramType);
				}
			}
			return node;
		}

		/// <summary>
		/// A from-list becomes an sv-from-list iterator only when it is dynamic, since a static
		/// list produces no iterator. A default expression becomes the sv default variable. Val,
		/// None and NotSet add nothing, and any other default variant throws errM.
		/// </summary>
		private static genrap.odl.intf.types.query.RSQueryNode createNodeForSingle(genrap.reportschema.document.SingleValueParamPrompt prompt) {
			genrap.odl.intf.types.query.QueryIters iters = genrap.odl.intf.types.query.QueryIters.EMPTY;
			genrap.odl.intf.types.query.QueryVars vars = genrap.odl.intf.types.query.QueryVars.EMPTY;
			genrap.reportschema.document.ValueFromList fromList = prompt.tryGetFromList();
			if (fromList != null) {
				genrap.odl.intf.types.query.QueryIter list = tryCreateValueListIter(fromList, SIGNLEVAL_FROMLIST_PREFIX);
				if (list != null)
					iters = iters.add(list);
			}
			genrap.reportschema.document.SingleValueParamDefault defaultValue = prompt.getDefaultValue();
			if (defaultValue.isExpr()) {
				genrap.odl.intf.types.query.QueryVarExpr expr = genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(defaultValue.asExpr());
				vars = vars.add(genrap.odl.intf.types.query.QueryVar.create(SIGNLEVAL_DEFAULT_PREFIX, expr));
			}
			else if (!defaultValue.isVal() && !defaultValue.isNone() && !defaultValue.isNotSet())
				throw ocean.common.Err.errM(defaultValue);
			return genrap.odl.intf.types.query.RSQueryNode.create(vars, iters);
		}

		/// <summary>
		/// Returns null for a static list, so nothing is fetched for it. A dynamic list becomes an
		/// iterator named by key, and any other variant throws errM.
		/// </summary>
		private static genrap.odl.intf.types.query.QueryIter tryCreateValueListIter(genrap.reportschema.document.ValueFromList fromList, System.String key) {
			genrap.odl.intf.types.query.QueryIter val;
			if (fromList.isStatic())
				val = null;
			else {
				if (fromList.isDynamic())
					val = createDynamicListIter(fromList.asDynamic(), key);
				else
					throw ocean.common.Err.errM(fromList);
			}
			return val;
		}

		/// <summary>
		/// Iterates the list's for-expression with an empty sort order. Each row yields one
		/// variable with an empty name holding the list's column value. The iterator name comes
		/// from the caller, so the same builder serves the single-value from-list and the list
		/// default selection.
		/// </summary>
		private static genrap.odl.intf.types.query.QueryIter createDynamicListIter(genrap.reportschema.document.DynamicValueList list, System.String key) {
			genrap.odl.intf.types.query.OrderedForExpr orderedExpr = genrap.odl.intf.types.query.OrderedForExpr.create(list.getForExpr(), genrap.odl.intf.types.query.SortOrder.EMPTY);
			genrap.odl.intf.types.query.QueryVar valVar = genrap.odl.intf.types.query.QueryVar.create("", genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(list.getColumn()));
			genrap.odl.intf.types.query.RSQueryNode node = genrap.odl.intf.types.query.RSQueryNode.create(genrap.odl.intf.types.query.QueryVars.EMPTY.add(valVar), genrap.odl.intf.types.query.QueryIters.EMPTY);
			return genrap.odl.intf.types.query.QueryIter.create(key, orderedExpr, node);
		}

		/// <summary>
		/// An entity prompt adds no root variables, only the ev_ iterator over candidate entities.
		/// </summary>
		private static genrap.odl.intf.types.query.RSQueryNode createNodeForEntity(genrap.reportschema.document.EntityParamPrompt prompt, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
			genrap.odl.intf.types.query.QueryIters iters = genrap.odl.intf.types.query.QueryIters.EMPTY;
			genrap.odl.intf.types.query.QueryVars vars = genrap.odl.intf.types.query.QueryVars.EMPTY;
			genrap.odl.intf.types.query.QueryIter evList = createQueryIter(oddl, prompt);
			iters = iters.add(evList);
			return genrap.odl.intf.types.query.RSQueryNode.create(vars, iters);
		}

		/// <summary>
		/// Iterates all entities of the prompt's type that pass the display filter. Each row yields
		/// pk_1..pk_n and, when a display expression exists, ve_. Rows are ordered by the display
		/// expression when there is one, otherwise by the primary key attributes in key order. For
		/// an entity without a primary key there are no pk variables, and without a display
		/// expression the sort order is empty.
		/// </summary>
		private static genrap.odl.intf.types.query.QueryIter createQueryIter(genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.reportschema.document.EntityParamPrompt prompt) {
			genrap.odl.intf.types.expr.EntityRef entity = prompt.getType();
			genrap.odl.intf.types.expr.ValueExpr displayExpr = prompt.tryGetDisplayExpr();
			genrap.odl.intf.types.expr.ValueExpr displayFilter = prompt.tryGetDisplayValueFilter();
			// With no filter, a boolean constant true is used so that every entity passes.
			if (displayFilter == null)
				displayFilter = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));
			genrap.odl.intf.types.query.QueryVars vars = getEntityQueryVars(entity, oddl);
			genrap.odl.intf.types.query.SortOrder sortOrder = genrap.odl.intf.types.query.SortOrder.EMPTY;
			if (displayExpr != null) {
				vars = vars.add(genrap.odl.intf.types.query.QueryVar.create(VE_PREFIX, genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(displayExpr)));
				sortOrder = sortOrder.add(genrap.odl.intf.types.query.OrderExpr.create(displayExpr, true));
			}
			else
				sortOrder = getSortOrder(getPKExprs(entity, oddl));
			genrap.odl.intf.types.expr.ForEntity forEntities = genrap.odl.intf.types.expr.ForEntity.create(genrap.odl.intf.types.expr.DomainExpr.createAll(entity), displayFilter);
			genrap.odl.intf.types.query.OrderedForExpr orderedForEntities = genrap.odl.intf.types.query.OrderedForExpr.create(genrap.odl.intf.types.expr.ForExpr.createForEntity(forEntities), sortOrder);
			return genrap.odl.intf.types.query.QueryIter.create(ENTITYVAL_PREFIX, orderedForEntities, genrap.odl.intf.types.query.RSQueryNode.create(vars, genrap.odl.intf.types.query.QueryIters.EMPTY));
		}

		/// <summary>
		/// One order entry per expression, in the given order, each created with the flag true.
		/// </summary>
		private static genrap.odl.intf.types.query.SortOrder getSortOrder(genrap.odl.intf.types.expr.ValueExprs exprs) {
			genrap.odl.intf.types.query.SortOrder sortOrder = genrap.odl.intf.types.query.SortOrder.EMPTY;
			for (int i = 0; i < exprs.size(); i++) {
				sortOrder = sortOrder.add(genrap.odl.intf.types.query.OrderExpr.create(exprs.get(i), true));
			}
			return sortOrder;
		}

		/// <summary>
		/// Numbers the primary key variables from 1; for example, a two-column key gives pk_1 and
		/// pk_2 in the order of getPKExprs.
		/// </summary>
		private static genrap.odl.intf.types.query.QueryVars getEntityQueryVars(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
			genrap.odl.intf.types.query.QueryVars vars = genrap.odl.intf.types.query.QueryVars.EMPTY;
			genrap.odl.intf.types.expr.ValueExprs pkPaths = getPKExprs(entity, oddl);
			for (int i = 0; i < pkPaths.size(); i++) {
				genrap.odl.intf.types.expr.ValueExpr path = pkPaths.get(i);
				genrap.odl.intf.types.query.QueryVar var = genrap.odl.intf.types.query.QueryVar.create(PK_PREFIX + (i + 1), genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(path));
				vars = vars.add(var);
			}
			return vars;
		}

		/// <summary>
		/// Turns each primary key attribute into an attribute expression on local environment
		/// reference (0, 0) with an empty link path. An entity with no primary key yields the empty
		/// list.
		/// </summary>
		private static genrap.odl.intf.types.expr.ValueExprs getPKExprs(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema oddl) {
			genrap.odl.intf.types.expr.ValueExprs pkPaths = genrap.odl.intf.types.expr.ValueExprs.EMPTY;
			genrap.odl.intf.types.erschema.AttrRefs pkAttrRefs = tryGetPkAttrs(entity, oddl);
			if (pkAttrRefs != null) {
				for (int i = 0; i < pkAttrRefs.size(); i++) {
					genrap.odl.intf.types.expr.AttrRef attr = pkAttrRefs.get(i);
					genrap.odl.intf.types.expr.ValueExpr path = genrap.odl.intf.types.expr.ValueExpr.mkAttribute(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), attr, genrap.odl.intf.types.expr.LinkPath.EMPTY);
					pkPaths = pkPaths.add(path);
				}
			}
			return pkPaths;
		}

		/// <summary>
		/// A default value of Val becomes the lv default-selection iterator, but only for a dynamic
		/// list. None and NotSet add nothing, and other variants throw. For the new-field default,
		/// an expression becomes the lv default-new variable, Val and NotSet add nothing, and any
		/// other variant, None included, throws errM.
		/// </summary>
		private static genrap.odl.intf.types.query.RSQueryNode createNodeForList(genrap.reportschema.document.ListValueParamPrompt prompt) {
			genrap.odl.intf.types.query.QueryIters iters = genrap.odl.intf.types.query.QueryIters.EMPTY;
			genrap.odl.intf.types.query.QueryVars vars = genrap.odl.intf.types.query.QueryVars.EMPTY;
			genrap.reportschema.document.ListValueParamDefault defaultValue = prompt.getDefaultValue();
			if (defaultValue.isVal()) {
				genrap.odl.intf.types.query.QueryIter list = tryCreateValueListIter(defaultValue.asVal(), LISTVAL_DEFSELECT_PREFIX);
				if (list != null)
					iters = iters.add(list);
			}
			else if (!defaultValue.isNone() && !defaultValue.isNotSet())
				throw ocean.common.Err.errM(defaultValue);
			genrap.reportschema.document.NewListValueDefault defaultValueForNewField = prompt.getDefaultValueForNewField();
			if (defaultValueForNewField.isExpr()) {
				genrap.odl.intf.types.query.QueryVarExpr expr = genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(defaultValueForNewField.asExpr());
				vars = vars.add(genrap.odl.intf.types.query.QueryVar.create(LISTVAL_DEFNEW_PREFIX, expr));
			}
			else if (!defaultValueForNewField.isVal() && !defaultValueForNewField.isNotSet())
				throw ocean.common.Err.errM(defaultValueForNewField);
			return genrap.odl.intf.types.query.RSQueryNode.create(vars, iters);
		}

		/// <summary>
		/// Returns null when PrimaryKeyHelper reports that the entity has no primary key, and
		/// otherwise the attribute references of its PK columns in column order, which may be an
		/// empty list. Callers treat null and empty the same way.
		/// </summary>
		private static genrap.odl.intf.types.erschema.AttrRefs tryGetPkAttrs(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.ODDLSchema schema) {
			genrap.odl.intf.types.erschema.AttrRefs val = null;
			genrap.odl.intf.types.erschema.Mapping mapping = schema.getMapping();
			if (genrap.odl.helpers.PrimaryKeyHelper.hasPK(entity.getEntityName(), schema)) {
				genrap.odl.intf.types.erschema.PKColumns pkCols = getPKCols(entity, mapping);
				val = genrap.odl.intf.types.erschema.AttrRefs.EMPTY;
				for (int i = 0; i < pkCols.size(); i++) {
					genrap.odl.intf.types.erschema.PKColumn col = pkCols.get(i);
					val = val.add(col.getAttrRef());
				}
			}
			return val;
		}

		/// <summary>
		/// Reads the PK columns from the entity's SQL mapping, or for XML mappings through
		/// RSQueryArgHelper; any other mapping kind throws errM.
		/// </summary>
		private static genrap.odl.intf.types.erschema.PKColumns getPKCols(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.Mapping mapping) {
			genrap.odl.intf.types.erschema.PKColumns cols = genrap.odl.intf.types.erschema.PKColumns.EMPTY;
			if (mapping.isSql()) {
				genrap.odl.intf.types.erschema.SQLMapping sql = mapping.asSql();
				genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = sql.getEntities().tryGet(entity.getEntityName());
				if (entityMapping == null) {
					ocean.common.Err.err();
				}
				cols = entityMapping.getPkCols();
			}
			else {
				if (mapping.isXml()) {
					genrap.odl.intf.types.erschema.XMLMapping xml = mapping.asXml();
					genrap.odl.intf.types.erschema.EntitiesXMLMapping entitiesXml = xml.getEntities();
					cols = genrap.odl.intf.types.query.RSQueryArgHelper.getXMLPKColumns(entity, entitiesXml);
				}
				else
					throw ocean.common.Err.errM(mapping);
			}
			return cols;
		}
		public PromptingQueryFunc() {
		}
	}
}
