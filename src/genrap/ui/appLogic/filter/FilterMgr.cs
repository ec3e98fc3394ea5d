/*
 * Gives filter editing the data it needs: parsing, printing and type checks for expressions,
 * parameter and field-value choices, icons and display labels. It does this by pulling live values
 * out of the document, logic, config and UFS config models each time it is asked. Callers get two
 * small callback objects, EntityFuncImpl and EntityLabelFuncImpl, which hold an owner reference
 * and forward each call to a private do* method here. Expression work goes through exprFunc with
 * an environment that prefers the current filter expression environment and otherwise builds an
 * empty one. Labels are built from UFNames lookups joined with dictionary words. Variants that are
 * not handled are passed to Err.errM and thrown.
 */
using System;
using com.ms.vjsharp.cor;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using ocean.common;
namespace genrap
{
	namespace ui
	{
		namespace appLogic
		{
			namespace filter
			{
				/// <summary>
				/// FilterMgr has no state that changes: every field is readonly and set once in the
				/// constructor. Derived data such as schemas, UFNames, environments and value
				/// params is read again from the models on each call, so results follow the models'
				/// current contents.
				/// </summary>
				public class FilterMgr
				{
					/// <summary>
					/// Used only by getFieldValues to fetch the distinct values of an attribute for
					/// a value picker.
					/// </summary>
					private readonly genrap.odl.intf.ODDLDataSource dataSource;
					/// <summary>
					/// Expected to hold a DocumentOption; getODDLSchema, getODDLIndex and
					/// getERSchema cast its value to that type.
					/// </summary>
					private readonly ocean.models.Model documentM;
					/// <summary>
					/// Expected to hold a FullConfig; it is read only for the data limit on
					/// field-value retrieval.
					/// </summary>
					private readonly ocean.models.Model configM;
					/// <summary>
					/// Expected to hold an ExtLogic, which supplies the logic option (report
					/// schema), the UFS names and the schema privileges.
					/// </summary>
					private readonly ocean.models.Model logicM;
					/// <summary>
					/// Expected to hold a UFSCompConfig, which is read only when the MelvoRo
					/// interface is built.
					/// </summary>
					private readonly ocean.models.Model ufsConfM;
					/// <summary>
					/// Does most expression work: parse, pretty-print, type resolution, remapping,
					/// and giving the current filter environment.
					/// </summary>
					private readonly genrap.ui.appLogic.intf.ExprTextIntf exprFunc;
					/// <summary>
					/// Used only by tryDoGetErrorDescr to check raw expression text.
					/// </summary>
					private readonly genrap.ui.appLogic.intf.ExpressionIntf expressionFunc;
					private readonly genrap.ui.lang.Dictionary dictionary;
					/// <summary>
					/// Passed unchanged to EntityUtils when attributes and relations are listed.
					/// </summary>
					private readonly bool cropToUFN;
					/// <summary>
					/// Parameter order differs from field order: logicM comes third and configM
					/// fourth, and func is stored as exprFunc. Callers must keep to this order,
					/// because all four models have the same static type and a swap would only fail
					/// later, at a cast.
					/// </summary>
					public FilterMgr(genrap.odl.intf.ODDLDataSource dataSource, ocean.models.Model documentM, ocean.models.Model logicM, ocean.models.Model configM, genrap.ui.appLogic.intf.ExprTextIntf func, genrap.ui.appLogic.intf.ExpressionIntf expressionFunc, genrap.ui.lang.Dictionary dictionary, bool cropToUFN, ocean.models.Model ufsConfM)
					{
						this.dataSource = dataSource;
						this.documentM = documentM;
						this.logicM = logicM;
						this.configM = configM;
						this.exprFunc = func;
						this.dictionary = dictionary;
						this.expressionFunc = expressionFunc;
						this.cropToUFN = cropToUFN;
						this.ufsConfM = ufsConfM;
					} //FilterMgr
					/// <summary>
					/// Builds the MelvoRo interface from the current UFNames, ER schema and UFS
					/// config on each call; no result is kept.
					/// </summary>
					public virtual genrap.melvoro.intf.MelvoRoIntfFunc getMelvoRoIntf()
					{
						FilterMgr mgr = this;
						return genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntf(mgr.getUFNames(), mgr.getERSchema(), ((genrap.melvoro.types.UFSCompConfig)this.ufsConfM.get()));
					} //getMelvoRoIntf
					/// <summary>
					/// Privileges and the MelvoRo interface are computed once here and stored in
					/// the returned object. Schema, names and index are still read live through the
					/// owner, so a later change to logicM's privileges is not seen by an EntityIntf
					/// made before that change.
					/// </summary>
					public virtual FilterMgr.EntityIntf getEntityFunc()
					{
						FilterMgr mgr = this;
						genrap.odl.intf.types.erschema.PrivilegeGroup privileges = mgr.tryGetGroupPrivileges();
						genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf = getMelvoRoIntf();
						return new FilterMgr.EntityFuncImpl(this, privileges, melvoRoIntf);
					} //getEntityFunc
					/// <summary>
					/// The label object stores only the owner, so every label it gives reflects the
					/// models at the time of the call.
					/// </summary>
					public virtual FilterMgr.EntityLabelIntf getEntityLabelFunc()
					{
						return new FilterMgr.EntityLabelFuncImpl(this);
					} //getEntityLabelFunc
					/// <summary>
					/// The cast throws if documentM holds another type. The schema is reached
					/// through two getSchema steps on the ODDL value.
					/// </summary>
					private genrap.odl.intf.types.erschema.ODDLSchema getODDLSchema()
					{
						genrap.logic.intf.appliers.DocumentOption documentOption = ((genrap.logic.intf.appliers.DocumentOption)this.documentM.get());
						return genrap.ui.appLogic.helpers.ODDLHelper.getODDLValue(documentOption).getSchema().getSchema();
					} //getODDLSchema
					private genrap.odl.intf.types.erschema.ODDLIndex getODDLIndex()
					{
						genrap.logic.intf.appliers.DocumentOption documentOption = ((genrap.logic.intf.appliers.DocumentOption)this.documentM.get());
						return genrap.ui.appLogic.helpers.ODDLHelper.getODDLValue(documentOption).getIndex();
					} //getODDLIndex
					/// <summary>
					/// Returns null when the logic option is none and the report schema when it is
					/// logic. Any other variant throws. getRSQueryValueParams turns the null into
					/// empty value params.
					/// </summary>
					private genrap.reportschema.document.ReportSchema tryGetRS()
					{
						genrap.logic.intf.appliers.LogicOption logicOption = ((genrap.logic.intf.appliers.ExtLogic)this.logicM.get()).getLogicOption();
						genrap.reportschema.document.ReportSchema ret;
						if (logicOption.isNone())
						{
							ret = null;
						} //if
						else 
						{
							if (logicOption.isLogic())
							{
								ret = logicOption.asLogic().getRs();
							} //if
							else 
							{
								throw Err.errM(logicOption);
							} //if
						} //if
						return ret;
					} //tryGetRS
					/// <summary>
					/// Recomputed on every call from the logic model's Ufs. Most label and parse
					/// paths call it, so each of them sees current names.
					/// </summary>
					private genrap.ufn.intf.types.UFNames getUFNames()
					{
						return genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(((genrap.logic.intf.appliers.ExtLogic)this.logicM.get()).getUfs());
					} //getUFNames
					private genrap.odl.intf.types.erschema.ERSchema getERSchema()
					{
						genrap.logic.intf.appliers.DocumentOption documentOption = ((genrap.logic.intf.appliers.DocumentOption)this.documentM.get());
						return genrap.ui.appLogic.helpers.ODDLHelper.getERSchema(documentOption);
					} //getERSchema
					/// <summary>
					/// Used for parse, print and type resolution. The fallback keeps the report
					/// schema's value params, so parameters declared there can still be resolved
					/// when no filter environment is current.
					/// </summary>
					private genrap.odl.intf.types.query.ExtendedEnv getEnv()
					{
						FilterMgr mgr = this;
						genrap.odl.intf.types.query.ExtendedEnv ret = this.exprFunc.tryGetCurrentFilterlExprEnv();
						// The fallback is an empty env built from empty query params and the
						// current value params, with an empty expression dictionary.
						return ret != null ? ret : genrap.odl.intf.types.query.ExtendedEnv.create(genrap.odl.ODLFactory.createEnvHelpers().mkEmptyEnv(genrap.odl.intf.types.query.RSQueryParams.EMPTY, mgr.getRSQueryValueParams()), genrap.odl.intf.types.query.ExprDict.EMPTY);
					} //getEnv
					private genrap.odl.intf.types.query.RSQueryValueParams getRSQueryValueParams()
					{
						FilterMgr mgr = this;
						genrap.reportschema.document.ReportSchema reportSchema = mgr.tryGetRS();
						return reportSchema != null ? reportSchema.getValueParams() : genrap.odl.intf.types.query.RSQueryValueParams.EMPTY;
					} //getRSQueryValueParams
					/// <summary>
					/// Month and year arguments are offered the same parameters as an integer
					/// argument; for example, a month slot lists every non-list integer-typed value
					/// parameter. Keep this mapping in step with toDataType.
					/// </summary>
					private genrap.ui.appLogic.filter.types.ParamArgs doGetParamsForArg(genrap.ui.appLogic.filter.types.ArgType type)
					{
						FilterMgr mgr = this;
						genrap.ui.appLogic.filter.types.ParamArgs ret;
						// Plain data types go straight to the type-based lookup.
						if (type.isDataType())
						{
							ret = mgr.getParamsForArg(type.asDataType());
						} //if
						else 
						{
							if (type.isMonth() || type.isYear())
							{
								ret = mgr.getParamsForArg(genrap.odl.intf.types.datatypes.DataType.createInteger());
							} //if
							else 
							{
								throw Err.errM(type);
							} //if
						} //if
						return ret;
					} //doGetParamsForArg
					/// <summary>
					/// Walks all value params in the order getAll gives them and keeps the key of
					/// each one that is not a list and whose simple type matches the requested
					/// type. With no report schema the value params are empty, so the result is
					/// ParamArgs.EMPTY.
					/// </summary>
					private genrap.ui.appLogic.filter.types.ParamArgs getParamsForArg(genrap.odl.intf.types.datatypes.DataType type)
					{
						FilterMgr mgr = this;
						genrap.ui.appLogic.filter.types.ParamArgs ret = genrap.ui.appLogic.filter.types.ParamArgs.EMPTY;
						genrap.odl.intf.types.query.RSQueryValueParams valueParams = mgr.getRSQueryValueParams();
						{
							genrap.odl.intf.types.query.RSQueryValueParams.Entry[] entries = valueParams.getAll();
							int i;
							for(i = 0; i < entries.Length; ++i)
							{
								genrap.odl.intf.types.query.RSQueryValueParams.Entry e = entries[i];
								{
									Err.errN(e);
									// The parameter's own type is passed first and the requested
									// type second. doIsCorrectType passes its two types in the
									// opposite order: expected type first, resolved type second.
									if (!e.value.getList() && genrap.odl.ODLFactory.createTypeEval().isMatchingType(e.value.getSimpleType(), type))
									{
										ret = ret.add(e.key);
									} //if
								}
							} //for
						}
						return ret;
					} //getParamsForArg
					/// <summary>
					/// Only a reference expression can yield concrete values. Aggregation, count
					/// and exist fields get an empty array, so no value list is offered for them,
					/// and any other variant throws.
					/// </summary>
					public virtual genrap.odl.intf.types.datatypes.DataValueArray doGetFieldValues(genrap.logic.intf.types.BasicFilterField arg)
					{
						FilterMgr mgr = this;
						genrap.odl.intf.types.datatypes.DataValueArray ret;
						if (arg.isRefExpr())
						{
							ret = mgr.getFieldValues(arg.asRefExpr());
						} //if
						else 
						{
							if (arg.isAggregation() || arg.isCount() || arg.isExist())
							{
								ret = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
							} //if
							else 
							{
								throw Err.errM(arg);
							} //if
						} //if
						return ret;
					} //doGetFieldValues
					/// <summary>
					/// A plain RefExpr, which names something by id, and an attribute built from a
					/// user expression both yield an empty array. Only a direct attribute value
					/// reaches the data source.
					/// </summary>
					private genrap.odl.intf.types.datatypes.DataValueArray getFieldValues(genrap.logic.intf.types.ValueRefExpr refExpr)
					{
						FilterMgr mgr = this;
						genrap.odl.intf.types.datatypes.DataValueArray ret;
						if (refExpr.isRefExpr())
						{
							ret = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
						} //if
						else 
						{
							if (refExpr.isAttrRefExpr())
							{
								genrap.logic.intf.types.AttrRefExpr attrRefExpr = refExpr.asAttrRefExpr();
								genrap.logic.intf.types.AttrExpr attrExpr = attrRefExpr.getAttrExpr();
								// The empty branch is deliberate: an attribute value expression
								// falls through to the retrieval below.
								if (attrExpr.isAttrValueExpr())
								{
								} //if
								else 
								{
									if (attrExpr.isUserExpr())
									{
										return genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
									} //if
									else 
									{
										throw Err.errM(attrExpr);
									} //if
								} //if
								// The config is read here, when values are fetched, so a changed
								// data limit takes effect on the next request.
								genrap.config.FullConfig fullConfig = ((genrap.config.FullConfig)this.configM.get());
								genrap.odl.intf.types.query.DataLimit dataLimit = genrap.ui.appLogic.helpers.ConfigHelper.convert(fullConfig.getConfig().getDataLimit());
								// Values are fetched for the attribute on its entity, using the
								// current ODDL schema and the converted row limit.
								ret = genrap.ui.appLogic.helpers.FieldValueRetriver.getValuesForField(mgr.dataSource, attrRefExpr.getEntity(), attrExpr.asAttrValueExpr().getAttrRef(), mgr.getODDLSchema(), dataLimit);
							} //if
							else 
							{
								throw Err.errM(refExpr);
							} //if
						} //if
						return ret;
					} //getFieldValues
					/// <summary>
					/// Parses with the current environment and UFNames, so user-friendly names in
					/// the text can be resolved. The parser's result is returned unchanged.
					/// </summary>
					private genrap.odl.intf.types.expr.ValueExpr tryDoParse(string txt)
					{
						FilterMgr mgr = this;
						genrap.ufn.intf.types.UFNames ufnNames = mgr.getUFNames();
						return this.exprFunc.tryParseValueExpr(txt, mgr.getEnv(), ufnNames);
					} //tryDoParse
					/// <summary>
					/// Returns false when the expression's type cannot be resolved. Otherwise the
					/// argument type is mapped through toDataType, so an expression of integer type
					/// is accepted for a month or year argument.
					/// </summary>
					private bool doIsCorrectType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ui.appLogic.filter.types.ArgType type)
					{
						FilterMgr mgr = this;
						// The environment is built once and passed to the two-argument overload.
						genrap.odl.intf.types.query.ExtendedEnv env = mgr.getEnv();
						genrap.odl.intf.types.datatypes.DataType ret = mgr.tryResolveType(expr, env);
						return (((object)ret) != null) && genrap.odl.ODLFactory.createTypeEval().isMatchingType(mgr.toDataType(type), ret);
					} //doIsCorrectType
					/// <summary>
					/// One-argument form, used by EntityFuncImpl, which builds the environment
					/// itself.
					/// </summary>
					private genrap.odl.intf.types.datatypes.DataType tryResolveType(genrap.odl.intf.types.expr.ValueExpr expr)
					{
						FilterMgr mgr = this;
						return this.exprFunc.tryGetDataType(expr, mgr.getEnv());
					} //tryResolveType
					/// <summary>
					/// If remapping gives null, the original expression is returned, so callers
					/// always get an expression back. Remapping uses getFilterEnv, not getEnv, so
					/// its fallback environment has no report schema value params.
					/// </summary>
					private genrap.odl.intf.types.expr.ValueExpr doRemapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path)
					{
						genrap.odl.intf.types.expr.ValueExpr ret = this.exprFunc.tryRemapExpr(expr, entityRef, envRef, path, getFilterEnv());
						return ret != null ? ret : expr;
					} //doRemapExpr
					private genrap.odl.intf.types.datatypes.DataType tryResolveType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env)
					{
						return this.exprFunc.tryGetDataType(expr, env);
					} //tryResolveType
					/// <summary>
					/// Same month/year-to-integer mapping as doGetParamsForArg. Other ArgType
					/// variants throw here too.
					/// </summary>
					private genrap.odl.intf.types.datatypes.DataType toDataType(genrap.ui.appLogic.filter.types.ArgType type)
					{
						genrap.odl.intf.types.datatypes.DataType ret;
						if (type.isDataType())
						{
							ret = type.asDataType();
						} //if
						else 
						{
							if (type.isMonth() || type.isYear())
							{
								ret = genrap.odl.intf.types.datatypes.DataType.createInteger();
							} //if
							else 
							{
								throw Err.errM(type);
							} //if
						} //if
						return ret;
					} //toDataType
					/// <summary>
					/// Checks the raw text through expressionFunc rather than exprFunc, with no
					/// environment or UFNames, and then has ExprErrorHelper turn the check result
					/// into a description using the dictionary.
					/// </summary>
					private string tryDoGetErrorDescr(string txt)
					{
						return genrap.ui.appLogic.helpers.ExprErrorHelper.tryGetErrorDescr(this.expressionFunc.checkExprCorrect(txt), this.dictionary);
					} //tryDoGetErrorDescr
					/// <summary>
					/// A failed pretty-print becomes an empty string.
					/// </summary>
					private string doTryPrint(genrap.odl.intf.types.expr.ValueExpr arg)
					{
						FilterMgr mgr = this;
						string ret = this.exprFunc.tryPrettyPrintValueExpr(arg, mgr.getUFNames(), mgr.getEnv());
						return ret != null ? ret : StringImpl.valueOf("");
					} //doTryPrint
					/// <summary>
					/// Looks up the user-friendly name of the attribute within the given entity.
					/// </summary>
					private string doGetLabelForAttr(genrap.odl.intf.types.expr.AttrValueExpr v, genrap.odl.intf.types.expr.EntityRef type)
					{
						FilterMgr mgr = this;
						genrap.ufn.intf.types.UFNames names = mgr.getUFNames();
						return genrap.ufn.UFNFactory.create().getAttrUFName(names, type, v.getAttrRef());
					} //doGetLabelForAttr
					/// <summary>
					/// The user expression's name is wrapped as an AttrRef, so user expressions are
					/// named through the same attribute-name lookup as ordinary attributes.
					/// </summary>
					private string doGetLabelForUserExpr(genrap.ufn.intf.types.ExprWithName ewn, genrap.odl.intf.types.expr.EntityRef type)
					{
						FilterMgr mgr = this;
						genrap.ufn.intf.types.UFNames names = mgr.getUFNames();
						return genrap.ufn.UFNFactory.create().getAttrUFName(names, type, genrap.odl.intf.types.expr.AttrRef.create(ewn.getName()));
					} //doGetLabelForUserExpr
					/// <summary>
					/// The link's forward flag is passed on, so the name of a relation can differ
					/// by direction.
					/// </summary>
					private string doGetLinkUFName(genrap.ui.appLogic.erschema.types.ToEntityRel ent)
					{
						FilterMgr mgr = this;
						genrap.odl.intf.types.expr.RelLink rel = ent.getLink();
						return genrap.ufn.UFNFactory.create().getLinkUFName(mgr.getUFNames(), rel.getRelRef(), rel.getForward());
					} //doGetLinkUFName
					/// <summary>
					/// Builds the name shown for a filter field. A count over an expression id "x"
					/// gives "&lt;NumberOfRecord&gt; &lt;In&gt; x", where the words in angle
					/// brackets are dictionary texts and the parts are joined by single spaces.
					/// </summary>
					private string doGetFilterName(genrap.logic.intf.types.BasicFilterField arg)
					{
						FilterMgr mgr = this;
						string ret;
						if (arg.isRefExpr())
						{
							ret = mgr.getRefFilterName(arg.asRefExpr());
						} //if
						else 
						{
							if (arg.isAggregation())
							{
								ret = mgr.getLabelForAggreg(arg.asAggregation());
							} //if
							else 
							{
								if (arg.isCount())
								{
									// Dictionary entries are cast to string; a non-string entry
									// would throw here.
									ret = "" + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNumberOfRecord()).get()) + " " + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIn()).get()) + " " + mgr.getLabelForForExpr(arg.asCount());
								} //if
								else 
								{
									if (arg.isExist())
									{
										ret = "" + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getExistRecord()).get()) + " " + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIn()).get()) + " " + mgr.getLabelForForExpr(arg.asExist());
									} //if
									else 
									{
										throw Err.errM(arg);
									} //if
								} //if
							} //if
						} //if
						return ret;
					} //doGetFilterName
					/// <summary>
					/// An id, when present, wins over any computed label. Without an id, an
					/// attribute value gets its name, the From word and a bracketed location. For
					/// example, attribute label "Name", a local env at stack depth 1 and item 0,
					/// and one backward link named "Orders" give "Name &lt;From&gt;
					/// [../&lt;-Orders]".
					/// </summary>
					private string getRefFilterName(genrap.logic.intf.types.ValueRefExpr expr)
					{
						FilterMgr mgr = this;
						string ret;
						if (expr.isRefExpr())
						{
							// A plain RefExpr is named by its id.
							ret = expr.asRefExpr().getId();
						} //if
						else 
						{
							if (expr.isAttrRefExpr())
							{
								genrap.logic.intf.types.AttrRefExpr attrRefExpr = expr.asAttrRefExpr();
								string r1 = attrRefExpr.tryGetId();
								if (r1 != null)
								{
									ret = r1;
								} //if
								else 
								{
									genrap.logic.intf.types.AttrExpr attrExpr = attrRefExpr.getAttrExpr();
									if (attrExpr.isAttrValueExpr())
									{
										genrap.odl.intf.types.expr.AttrValueExpr attrValueExpr = attrExpr.asAttrValueExpr();
										// The bracket joins the env reference label and the link
										// path label with no separator between them.
										ret = "" + mgr.doGetLabelForAttr(attrValueExpr, attrRefExpr.getEntity()) + " " + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFrom()).get()) + " [" + mgr.getLabel(attrValueExpr.getEnvRef()) + mgr.getLabel(attrValueExpr.getLinkPath()) + "]";
									} //if
									else 
									{
										if (attrExpr.isUserExpr())
										{
											ret = mgr.doGetLabelForUserExpr(attrExpr.asUserExpr(), attrRefExpr.getEntity());
										} //if
										else 
										{
											throw Err.errM(attrExpr);
										} //if
									} //if
								} //if
							} //if
							else 
							{
								throw Err.errM(expr);
							} //if
						} //if
						return ret;
					} //getRefFilterName
					/// <summary>
					/// A parameter reference is labelled by its name. A local reference gets one
					/// "../" per stack level ("./" at depth 0) and, when the item index is
					/// non-zero, the index and a slash. For example, stack 2 and item 3 give
					/// "../../3/", and stack 0 and item 0 give "./".
					/// </summary>
					private string getLabel(genrap.odl.intf.types.expr.EnvRef envRef)
					{
						FilterMgr mgr = this;
						string ret;
						if (envRef.isParam())
						{
							ret = envRef.asParam();
						} //if
						else 
						{
							if (envRef.isLocal())
							{
								genrap.odl.intf.types.expr.LocalEnvRef localEnvRef = envRef.asLocal();
								ret = "" + FilterMgr.printEnvRefPrefix(localEnvRef.getStackIx()) + (localEnvRef.getItemIx() != 0 ? "" + mgr.printInt(localEnvRef.getItemIx()) + "/" : "");
							} //if
							else 
							{
								throw Err.errM(envRef);
							} //if
						} //if
						return ret;
					} //getLabel
					/// <summary>
					/// A depth of zero or less leaves the loop unused, so the "./" fallback
					/// applies.
					/// </summary>
					private static string printEnvRefPrefix(int depth)
					{
						string ret = "";
						{
							int i;
							for(i = 0; i < depth; ++i)
							{
								ret = StringImpl.concat(ret, "../");
							} //for
						} //for
						if (StringImpl.length(ret) == 0)
						{
							ret = "./";
						} //if
						return ret;
					} //printEnvRefPrefix
					private string printInt(int ix)
					{
						return "" + ix;
					} //printInt
					/// <summary>
					/// Each link adds "-&gt;" when it is forward or "&lt;-" when it is backward,
					/// followed by its user-friendly name, with no other separator. An empty path
					/// yields "". UFNames is fetched once before the loop, not once per link.
					/// </summary>
					private string getLabel(genrap.odl.intf.types.expr.LinkPath linkPath)
					{
						FilterMgr mgr = this;
						genrap.ufn.intf.types.UFNames names = mgr.getUFNames();
						string ret = "";
						{
							int i;
							int count = linkPath.size();
							for(i = 0; i < count; ++i)
							{
								genrap.odl.intf.types.expr.RelLink rel = linkPath.get(i);
								string dir = (!rel.getForward()) ? "<-" : "->";
								ret = StringImpl.concat(ret, dir);
								ret = StringImpl.concat(ret, genrap.ufn.UFNFactory.create().getLinkUFName(names, rel.getRelRef(), rel.getForward()));
							} //for
						} //for
						return ret;
					} //getLabel
					/// <summary>
					/// A ForEntity is pretty-printed through exprFunc, and "???" stands in when
					/// printing fails. An expression id is shown as it is.
					/// </summary>
					private string getLabelForForExpr(genrap.logic.intf.types.ForExprFilterExpr expr)
					{
						FilterMgr mgr = this;
						string ret;
						if (expr.isForEntity())
						{
							genrap.odl.intf.types.expr.ForEntity forEntity = expr.asForEntity();
							string r2 = exprFunc.tryPrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr.createForEntity(forEntity), mgr.getEnv(), mgr.getUFNames());
							ret = r2 != null ? r2 : "???";
						} //if
						else 
						{
							if (expr.isExprId())
							{
								ret = expr.asExprId();
							} //if
							else 
							{
								throw Err.errM(expr);
							} //if
						} //if
						return ret;
					} //getLabelForForExpr
					/// <summary>
					/// Only sum, avg, max and min are labelled; any other function throws. The
					/// result reads "&lt;func&gt; &lt;attr label&gt; &lt;From&gt; &lt;for label&gt;
					/// &lt;Is&gt;", with each part separated by one space.
					/// </summary>
					public virtual string getLabelForAggreg(genrap.logic.intf.types.AggregationFilterExp exp)
					{
						FilterMgr mgr = this;
						genrap.odl.intf.types.expr.AggrFunction func = exp.getFun();
						string labelFunc;
						if (func.isSum())
						{
							labelFunc = ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSumFilter()).get());
						} //if
						else 
						{
							if (func.isAvg())
							{
								labelFunc = ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAvgFilter()).get());
							} //if
							else 
							{
								if (func.isMax())
								{
									labelFunc = ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMaxFilter()).get());
								} //if
								else 
								{
									if (func.isMin())
									{
										labelFunc = ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMinFilter()).get());
									} //if
									else 
									{
										throw Err.errM(func);
									} //if
								} //if
							} //if
						} //if
						genrap.logic.intf.types.AggregationFilterArg aggregationFilterArg = exp.getAttr();
						// The attribute part uses the ValueRefExpr overload of getLabel, so it
						// carries no "from [...]" location, unlike getRefFilterName.
						return "" + labelFunc + " " + mgr.getLabel(aggregationFilterArg.getExpr()) + " " + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFrom()).get()) + " " + mgr.getLabelForForExpr(aggregationFilterArg.getForEntity()) + " " + ((string)this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIs()).get());
					} //getLabelForAggreg
					/// <summary>
					/// Works like getRefFilterName but labels an attribute by its name alone,
					/// without the From word and bracketed location.
					/// </summary>
					private string getLabel(genrap.logic.intf.types.ValueRefExpr expr)
					{
						FilterMgr mgr = this;
						string ret;
						if (expr.isRefExpr())
						{
							ret = expr.asRefExpr().getId();
						} //if
						else 
						{
							if (expr.isAttrRefExpr())
							{
								genrap.logic.intf.types.AttrRefExpr attrRefExpr = expr.asAttrRefExpr();
								string r3 = attrRefExpr.tryGetId();
								if (r3 != null)
								{
									ret = r3;
								} //if
								else 
								{
									genrap.logic.intf.types.AttrExpr attrExpr = attrRefExpr.getAttrExpr();
									if (attrExpr.isAttrValueExpr())
									{
										ret = mgr.doGetLabelForAttr(attrExpr.asAttrValueExpr(), attrRefExpr.getEntity());
									} //if
									else 
									{
										if (attrExpr.isUserExpr())
										{
											ret = mgr.doGetLabelForUserExpr(attrExpr.asUserExpr(), attrRefExpr.getEntity());
										} //if
										else 
										{
											throw Err.errM(attrExpr);
										} //if
									} //if
								} //if
							} //if
							else 
							{
								throw Err.errM(expr);
							} //if
						} //if
						return ret;
					} //getLabel
					/// <summary>
					/// Takes the privilege group from the Ufs privileges in the logic model. The
					/// result is stored by EntityFuncImpl when getEntityFunc is called.
					/// </summary>
					private genrap.odl.intf.types.erschema.PrivilegeGroup tryGetGroupPrivileges()
					{
						genrap.odl.intf.types.erschema.SchemaPrivileges schemaPrivileges = ((genrap.logic.intf.appliers.ExtLogic)this.logicM.get()).getUfs().tryGetPrivileges();
						return genrap.ufn.UFNFactory.create().tryGetGroup(schemaPrivileges);
					} //tryGetGroupPrivileges
					/// <summary>
					/// Public counterpart of getEnv used for remapping. Its fallback is fully
					/// empty: empty env stack, query params and value params.
					/// </summary>
					public virtual genrap.odl.intf.types.query.ExtendedEnv getFilterEnv()
					{
						genrap.odl.intf.types.query.ExtendedEnv ret = this.exprFunc.tryGetCurrentFilterlExprEnv();
						return ret != null ? ret : genrap.odl.intf.types.query.ExtendedEnv.create(genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY), genrap.odl.intf.types.query.ExprDict.EMPTY);
					} //getFilterEnv
					/// <summary>
					/// ObjectImpl.clone is called before the shallow base copy. The copy shares the
					/// same model and service references as the original.
					/// </summary>
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					[JavaFlags(4227077)]
					public virtual Object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					[JavaFlags(4227073)]
					public override string ToString()
					{
						return ObjectImpl.jloToString(this);
					}
					/// <summary>
					/// Forwards almost every call to the owner's private methods. Only privileges
					/// and the MelvoRo interface are stored here, fixed at creation.
					/// </summary>
					[JavaInterfaces("1;genrap/ui/appLogic/filter/FilterMgr+EntityIntf;")]
					[JavaFlags(32)]
					[InnerAttribute()]
					public class EntityFuncImpl : FilterMgr.EntityIntf
					{
						/// <summary>
						/// Privilege group stored when this object is built; it limits which
						/// attributes and relations are listed.
						/// </summary>
						[JavaFlags(16)]
						public readonly genrap.odl.intf.types.erschema.PrivilegeGroup privileges;
						/// <summary>
						/// MelvoRo interface built once by getEntityFunc and reused for every
						/// listing.
						/// </summary>
						[JavaFlags(16)]
						public readonly genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf;
						[EditorBrowsable(EditorBrowsableState.Never)]
						[JavaFlags(32770)]
						private FilterMgr owner;
						/// <summary>
						/// ER schema, UFNames and ODDL index are read live from the owner, while
						/// privileges, cropToUFN and the MelvoRo interface are fixed.
						/// </summary>
						public virtual genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray getAllAttrs(genrap.odl.intf.types.expr.EntityRef entity)
						{
							return genrap.ui.appLogic.ufscomp.EntityUtils.getAttrOrExprArray(entity, this.owner.getERSchema(), this.owner.getUFNames(), this.owner.getODDLIndex(), this.privileges, this.owner.cropToUFN, this.melvoRoIntf);
						} //getAllAttrs
						public virtual genrap.ui.appLogic.erschema.types.EntityRelArray getAllRelFromEntity(genrap.odl.intf.types.expr.EntityRef entity)
						{
							return genrap.ui.appLogic.ufscomp.EntityUtils.getEntityRelArray(entity, this.owner.getERSchema(), this.owner.getUFNames(), this.owner.getODDLIndex(), this.privileges, this.owner.cropToUFN, this.melvoRoIntf);
						} //getAllRelFromEntity
						public virtual genrap.odl.intf.types.expr.ValueExpr tryParse(string txt)
						{
							return this.owner.tryDoParse(txt);
						} //tryParse
						public virtual string print(genrap.odl.intf.types.expr.ValueExpr arg)
						{
							return this.owner.doTryPrint(arg);
						} //print
						public virtual genrap.ui.appLogic.filter.types.ParamArgs getParamsForArg(genrap.ui.appLogic.filter.types.ArgType type)
						{
							return this.owner.doGetParamsForArg(type);
						} //getParamsForArg
						public virtual genrap.odl.intf.types.datatypes.DataValueArray getFieldValues(genrap.logic.intf.types.BasicFilterField arg)
						{
							return this.owner.doGetFieldValues(arg);
						} //getFieldValues
						public virtual bool isCorrectType(genrap.odl.intf.types.expr.ValueExpr e, genrap.ui.appLogic.filter.types.ArgType type)
						{
							return this.owner.doIsCorrectType(e, type);
						} //isCorrectType
						public virtual string tryGetErrorDescr(string txt)
						{
							return this.owner.tryDoGetErrorDescr(txt);
						} //tryGetErrorDescr
						public virtual genrap.odl.intf.types.datatypes.DataType tryResolveType(genrap.odl.intf.types.expr.ValueExpr expr)
						{
							return this.owner.tryResolveType(expr);
						} //tryResolveType
						public virtual genrap.odl.intf.types.expr.ValueExpr remapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path)
						{
							return this.owner.doRemapExpr(expr, entityRef, envRef, path);
						} //remapExpr
						/// <summary>
						/// Attribute, function and entity icons need only UFNames; getIconForRel
						/// also needs the ER schema to resolve the relation between the two
						/// entities.
						/// </summary>
						public virtual genrap.ui.framework.types.Image getIconForAttr(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
						{
							return genrap.ui.appLogic.ufscomp.EntityUtils.getIconForAttr(this.owner.getUFNames(), ent, attr);
						} //getIconForAttr
						public virtual genrap.ui.framework.types.Image getIconForFun(genrap.odl.intf.types.expr.FunctionRef funRef)
						{
							return genrap.ui.appLogic.ufscomp.EntityUtils.getIconForFun(this.owner.getUFNames(), funRef);
						} //getIconForFun
						public virtual genrap.ui.framework.types.Image getIconForRel(genrap.odl.intf.types.expr.EntityRef fromEntity, genrap.odl.intf.types.expr.EntityRef toEntity, genrap.odl.intf.types.expr.RelLink relLink)
						{
							return genrap.ui.appLogic.ufscomp.EntityUtils.getIconForRel(this.owner.getERSchema(), this.owner.getUFNames(), fromEntity, toEntity, relLink);
						} //getIconForRel
						public virtual genrap.ui.framework.types.Image getIconForEntity(genrap.odl.intf.types.expr.EntityRef @ref)
						{
							return genrap.ui.appLogic.ufscomp.EntityUtils.getIconForEntity(this.owner.getUFNames(), @ref);
						} //getIconForEntity
						/// <summary>
						/// The owner must be supplied before any forwarding method is called, since
						/// every method goes through it.
						/// </summary>
						public EntityFuncImpl(FilterMgr owner, genrap.odl.intf.types.erschema.PrivilegeGroup privileges, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf) 
						{
							this.owner = owner;
							if (owner == null)
							{
								ObjectImpl.getClass(owner);
							} //if
							this.privileges = privileges;
							this.melvoRoIntf = melvoRoIntf;
						} //EntityFuncImpl
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						[JavaFlags(4227077)]
						public virtual Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(4227073)]
						public override string ToString()
						{
							return ObjectImpl.jloToString(this);
						}
					} //EntityFuncImpl
					/// <summary>
					/// Forwards label requests to the owner and keeps no other state, so labels
					/// always reflect the current models and dictionary.
					/// </summary>
					[JavaInterfaces("1;genrap/ui/appLogic/filter/FilterMgr+EntityLabelIntf;")]
					[JavaFlags(32)]
					[InnerAttribute()]
					public class EntityLabelFuncImpl : FilterMgr.EntityLabelIntf
					{
						[EditorBrowsable(EditorBrowsableState.Never)]
						[JavaFlags(32770)]
						private FilterMgr owner;
						public virtual string getLabelForAttr(genrap.odl.intf.types.expr.AttrValueExpr attrExpr, genrap.odl.intf.types.expr.EntityRef entity)
						{
							return this.owner.doGetLabelForAttr(attrExpr, entity);
						} //getLabelForAttr
						public virtual string getLabelForRel(genrap.ui.appLogic.erschema.types.ToEntityRel ent)
						{
							return this.owner.doGetLinkUFName(ent);
						} //getLabelForRel
						public virtual string getFilterName(genrap.logic.intf.types.BasicFilterField arg)
						{
							return this.owner.doGetFilterName(arg);
						} //getFilterName
						public virtual string getLabelForUserExpr(genrap.ufn.intf.types.ExprWithName ewn, genrap.odl.intf.types.expr.EntityRef entity)
						{
							return this.owner.doGetLabelForUserExpr(ewn, entity);
						} //getLabelForUserExpr
						public EntityLabelFuncImpl(FilterMgr owner) 
						{
							this.owner = owner;
							if (owner == null)
							{
								ObjectImpl.getClass(owner);
							} //if
						} //EntityLabelFuncImpl
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						[JavaFlags(4227077)]
						public virtual Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(4227073)]
						public override string ToString()
						{
							return ObjectImpl.jloToString(this);
						}
					} //EntityLabelFuncImpl
					/// <summary>
					/// Contract handed to filter editing for listing entity members, handling
					/// expression text and types, choosing parameters and values, and getting
					/// icons; EntityFuncImpl implements it here.
					/// </summary>
					[JavaInterface()]
					[JavaFlags(1545)]
					public interface EntityIntf
					{
						genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray getAllAttrs(genrap.odl.intf.types.expr.EntityRef entity);
						genrap.ui.appLogic.erschema.types.EntityRelArray getAllRelFromEntity(genrap.odl.intf.types.expr.EntityRef entity);
						genrap.odl.intf.types.expr.ValueExpr tryParse(string txt);
						string tryGetErrorDescr(string txt);
						string print(genrap.odl.intf.types.expr.ValueExpr arg);
						genrap.ui.appLogic.filter.types.ParamArgs getParamsForArg(genrap.ui.appLogic.filter.types.ArgType type);
						genrap.odl.intf.types.datatypes.DataValueArray getFieldValues(genrap.logic.intf.types.BasicFilterField arg);
						bool isCorrectType(genrap.odl.intf.types.expr.ValueExpr e, genrap.ui.appLogic.filter.types.ArgType type);
						genrap.odl.intf.types.datatypes.DataType tryResolveType(genrap.odl.intf.types.expr.ValueExpr expr);
						genrap.odl.intf.types.expr.ValueExpr remapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path);
						genrap.ui.framework.types.Image getIconForAttr(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr);
						genrap.ui.framework.types.Image getIconForFun(genrap.odl.intf.types.expr.FunctionRef funRef);
						genrap.ui.framework.types.Image getIconForRel(genrap.odl.intf.types.expr.EntityRef fromEntity, genrap.odl.intf.types.expr.EntityRef toEntity, genrap.odl.intf.types.expr.RelLink relLink);
						genrap.ui.framework.types.Image getIconForEntity(genrap.odl.intf.types.expr.EntityRef @ref);
					} //EntityIntf
					/// <summary>
					/// Contract for the display names of attributes, user expressions, relations
					/// and whole filter fields; EntityLabelFuncImpl implements it here.
					/// </summary>
					[JavaInterface()]
					[JavaFlags(1545)]
					public interface EntityLabelIntf
					{
						string getLabelForAttr(genrap.odl.intf.types.expr.AttrValueExpr attrExpr, genrap.odl.intf.types.expr.EntityRef entity);
						string getLabelForUserExpr(genrap.ufn.intf.types.ExprWithName ewn, genrap.odl.intf.types.expr.EntityRef entity);
						string getLabelForRel(genrap.ui.appLogic.erschema.types.ToEntityRel ent);
						string getFilterName(genrap.logic.intf.types.BasicFilterField arg);
					} //EntityLabelIntf
				} //FilterMgr
			} //filter
		} //appLogic
	} //ui
} //genrap
