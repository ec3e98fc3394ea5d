/*
 * Checks SQL queries written by users against a data source and reads the column metadata of their
 * results. tryGetMetadata and tryTestSql share one path. They resolve the server from the driver,
 * check that the current server state allows retrieval, switch the data source to that server if
 * it differs, check declared parameters against those the query uses, and substitute constant
 * argument values from a FunctionArgsDialog. They then ask the data source for the metadata of a
 * test query. Each outcome becomes an SPResOrError or CheckRes carrying a message from the
 * Dictionary. In test mode tryGetMetadata also compares the retrieved columns with the expected
 * ones, and if the query has a WHERE place it runs a second query built from those columns.
 */
using System;

namespace genrap.ui.appLogic.mgrs.dialogs.userquery
{
	
	public class UserQueryUtil
	{
		/// <summary>
		/// SQL type text that getNewCol gives every column it creates.
		/// </summary>
		public const System.String DEFAULT_SQL_TYPE = "VARCHAR";
		/// <summary>
		/// Most column names getUnsupportedColumnsList writes before it appends ", ..." for the
		/// rest.
		/// </summary>
		private const int UNSUPPORTED_COLS_LIMIT = 3;
		
		/// <summary>
		/// Returns an error result when retrieval is not allowed, when the server switch fails or
		/// is cancelled, when the parameters don't match (test mode only) or when metadata
		/// retrieval fails. Returns null when trySetQueryParams returns null, meaning the argument
		/// dialog produced no values. currentRes is compared only when test is true.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.SPResOrError tryGetMetadata(genrap.odl.intf.ODDLDataSource source, genrap.logic.intf.appliers.ServerState state, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict, System.String query, genrap.odl.intf.types.erschema.FunctionParams queryParams, genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog, bool noDialog, genrap.odl.intf.types.erschema.SPResultColArray currentRes, bool test)
		{
			// The server is resolved before canRetrieve is called, so a driver that is neither
			// default nor named throws even when retrieval would be refused.
			genrap.odl.intf.types.server.Server server = getServer(state, driver);
			
			// canRetrieve looks at the server held by the state, not at the server just resolved
			// from the driver.
			if (canRetrieve(state))
			{
				
				//First we need to check if the selected datasource is the right one
				genrap.odl.intf.types.server.Server prevServer = source.getServer();
				// setServer changes the shared data source for every later call, and nothing here
				// switches it back when a later step fails.
				if (!prevServer.eq(server))
				{
					genrap.odl.intf.types.server.SetServerResult setServerRes = source.setServer(server);
					
					if (setServerRes.isOk())
					{
                        //OK, server connected
					}
					else if (setServerRes.isError())
					{
						// The connection error message embeds the text that ErrorMsgHelper builds
						// for the SetServerResult error.
						return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryConn(), genrap.ui.appLogic.helpers.ErrorMsgHelper.getMsg(dict, setServerRes.asError())).get()));
					}
					else if (setServerRes.isCancel())
					{
						return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.MessageDictLabelKeys.getUserQueriesGetQueryTypeFailure(), dict.get(genrap.lang.helpers.MessageDictLabelKeys.getMetadataRetrieveCancelled())).get()));
					}
					else
					{
						// Any SetServerResult variant other than ok, error or cancel throws the
						// exception that Err.errM builds.
						throw ocean.common.Err.errM(setServerRes);
					}
				}
				
				
				// Parameter consistency is checked only in test mode, and before any argument
				// dialog is shown, so a mismatch is reported without asking for values.
				if (test)
				{
					genrap.ui.appLogic.mgrs.types.CheckRes checkParamsRes = checkParams(source.getQueryUtils(), query, queryParams, dict);
					
					if (checkParamsRes.isOk())
					{
						
					}
					else if (checkParamsRes.isError())
					{
						return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(checkParamsRes.asError());
					}
					else
					{
						throw ocean.common.Err.errM(checkParamsRes);
					}
				}
				
				//We are sure it is a query - set params
				genrap.ui.appLogic.mgrs.types.QueryOrError fullQuery = trySetQueryParams(source.getQueryUtils(), query, queryParams, fArgsDialog, dict, noDialog);
				
				// A null from trySetQueryParams is passed on as null, which is neither a result
				// nor an error, so callers must handle it separately.
				if (fullQuery != null)
				{
					return getRes(source, exprTextFunc, dict, fullQuery, currentRes, test);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryCannotRetrieve()).get()));
			}
		}
		
		/// <summary>
		/// The query text in fullQuery has already gone through getTestQuery once with its
		/// arguments. Here it is wrapped again, with no arguments and an empty expected column
		/// array, before its metadata is requested.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SPResOrError getRes(genrap.odl.intf.ODDLDataSource source, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict, genrap.ui.appLogic.mgrs.types.QueryOrError fullQuery, genrap.odl.intf.types.erschema.SPResultColArray currentRes, bool test)
		{
			if (fullQuery.isQuery())
			{
				System.String localQuery = fullQuery.asQuery();
				System.String sqlQuery = source.getQueryUtils().getTestQuery(localQuery, genrap.odl.intf.types.query.QueryArgsDict.EMPTY, genrap.odl.intf.types.erschema.SPResultColArrayOption.createResult(genrap.odl.intf.types.erschema.SPResultColArray.EMPTY));
				
				// Passes false as the second argument, where check passes true for the same kind
				// of request.
				genrap.odl.intf.types.misc.QueryMetaRes metadata = source.retrieveQueryMetadata(sqlQuery, false);
				genrap.ui.appLogic.mgrs.types.SPResOrError originalRes = getRes(metadata, exprTextFunc, dict);
				
				if (originalRes.isRes())
				{
					genrap.odl.intf.types.erschema.SPResultColArray retrievedRes = originalRes.asRes();
					// On success the retrieved columns are handed on for the test-mode comparison
					// and the optional WHERE check.
					return getWhereRes(source, retrievedRes, exprTextFunc, dict, fullQuery.asQuery(), currentRes, test);
				}
				else if (originalRes.isError())
				{
					return originalRes;
				}
				else
				{
					throw ocean.common.Err.errM(originalRes);
				}
			}
			else if (fullQuery.isError())
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(fullQuery.asError());
			}
			else
			{
				throw ocean.common.Err.errM(fullQuery);
			}
		}
		
		/// <summary>
		/// Outside test mode the retrieved columns are returned unchanged. In test mode they must
		/// match currentRes. If the query has a WHERE place, the result is the metadata of the
		/// second query that checkWhere runs, not retrievedRes.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SPResOrError getWhereRes(genrap.odl.intf.ODDLDataSource source, genrap.odl.intf.types.erschema.SPResultColArray retrievedRes, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict, System.String localQuery, genrap.odl.intf.types.erschema.SPResultColArray currentRes, bool test)
		{
			if (test)
			{
				genrap.ui.appLogic.mgrs.types.CheckRes checkRes = UserQueryUtil.checkRes(retrievedRes, currentRes, dict);
				
				if (checkRes.isOk())
				{
					if (source.getQueryUtils().hasWherePlace(localQuery))
					{
						return checkWhere(source, localQuery, currentRes, exprTextFunc, dict);
					}
					else
					{
						return genrap.ui.appLogic.mgrs.types.SPResOrError.createRes(retrievedRes);
					}
				}
				else if (checkRes.isError())
				{
					return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(checkRes.asError());
				}
				else
				{
					throw ocean.common.Err.errM(checkRes);
				}
			}
			else
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createRes(retrievedRes);
			}
		}
		
		/// <summary>
		/// Compares the columns by position. A size difference is reported first; otherwise the
		/// first position where the name or the type differs is reported. Example: current [ID,
		/// Name] and retrieved [ID, NAME] gives the bad-name error for position 2 with "Name" and
		/// "NAME", because string Equals is case-sensitive.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.CheckRes checkRes(genrap.odl.intf.types.erschema.SPResultColArray retrievedRes, genrap.odl.intf.types.erschema.SPResultColArray currentRes, genrap.ui.lang.Dictionary dict)
		{
			if (retrievedRes.size() != currentRes.size())
			{
				return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryDifferentResSize()).get()));
			}
			
			int elems = retrievedRes.size();
			for (int i = 0; i < elems; i++)
			{
				genrap.odl.intf.types.erschema.SPResultCol retrievedCol = retrievedRes.get(i);
				genrap.odl.intf.types.erschema.SPResultCol currentCol = currentRes.get(i);
				
				if (!retrievedCol.getName().Equals(currentCol.getName()))
				{
					// Message arguments are the position counted from 1, the expected name and the
					// retrieved name.
					return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryBadName(), new ocean.models.Model[]{new ocean.models.ConstModel(((i + 1) + "")), new ocean.models.ConstModel(currentCol.getName()), new ocean.models.ConstModel(retrievedCol.getName())}).get()));
				}
				
				// Types are compared through DatatypeComparator.isMatchingType rather than by
				// equality, so different but matching types pass.
				if (!genrap.odl.helpers.DatatypeComparator.isMatchingType(retrievedCol.getType().getType(), currentCol.getType().getType()))
				{
					// Type names for the message are looked up in the dictionary for both the
					// expected and the retrieved column.
					return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryBadType(), new ocean.models.Model[]{new ocean.models.ConstModel(((i + 1) + "")), new ocean.models.ConstModel(genrap.ui.appLogic.helpers.TypeHelper.getDataTypeName(currentCol.getType().getType(), dict)), new ocean.models.ConstModel(genrap.ui.appLogic.helpers.TypeHelper.getDataTypeName(retrievedCol.getType().getType(), dict))}).get()));
				}
			}
			
			return genrap.ui.appLogic.mgrs.types.CheckRes.createOk();
		}
		
		/// <summary>
		/// Passes currentRes as the expected result to getTestQuery, so this second query is built
		/// around the known columns. Errors are wrapped in the WHERE message; on success the
		/// metadata of this query is returned.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SPResOrError checkWhere(genrap.odl.intf.ODDLDataSource source, System.String localQuery, genrap.odl.intf.types.erschema.SPResultColArray currentRes, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict)
		{
			System.String sqlQuery = source.getQueryUtils().getTestQuery(localQuery, genrap.odl.intf.types.query.QueryArgsDict.EMPTY, genrap.odl.intf.types.erschema.SPResultColArrayOption.createResult(currentRes));
			genrap.odl.intf.types.misc.QueryMetaRes metadata = source.retrieveQueryMetadata(sqlQuery, false);
			genrap.ui.appLogic.mgrs.types.SPResOrError originalRes = getRes(metadata, exprTextFunc, dict);
			if (originalRes.isRes())
			{
				return originalRes;
			}
			else if (originalRes.isError())
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryWhere(), (ocean.models.Model) new ocean.models.ConstModel(originalRes.asError())).get()));
			}
			else
			{
				throw ocean.common.Err.errM(originalRes);
			}
		}
		
		/// <summary>
		/// A default driver uses the server held by the state. A named driver creates a named
		/// server from the driver's name. Any other driver kind throws.
		/// </summary>
		private static genrap.odl.intf.types.server.Server getServer(genrap.logic.intf.appliers.ServerState state, genrap.odl.intf.types.erschema.SQLTableDriver driver)
		{
			genrap.odl.intf.types.server.Server server;
			if (driver.isDefault())
			{
				
				server = state.getServer();
			}
			else if (driver.isNamed())
			{
				
				server = genrap.odl.intf.types.server.Server.createNamed(driver.asNamed());
			}
			else
			{
				
				throw ocean.common.Err.errM(driver);
			}
			return server;
		}

        /// <summary>
        /// The check runs both ways: every argument the query uses must be declared, and every
        /// declared parameter must be used. Only the first failure is reported. Example: if the
        /// query uses only a and the params declare a and b, the first loop passes and the second
        /// reports b as unnecessary.
        /// </summary>
        private static genrap.ui.appLogic.mgrs.types.CheckRes checkParams(genrap.odl.intf.QueryUtils queryUtils, System.String query, genrap.odl.intf.types.erschema.FunctionParams queryParams, genrap.ui.lang.Dictionary dict)
		{
			genrap.odl.intf.types.query.QueryArgsDict useadArgs = queryUtils.getUsedArgs(query);
			System.Collections.IEnumerator it = useadArgs.getAll().GetEnumerator();
			
			while (it.MoveNext())
			{
				genrap.odl.intf.types.query.QueryArg arg = (genrap.odl.intf.types.query.QueryArg) it.Current;
				ocean.common.Err.errN(arg);
				System.String name = arg.getName();
				
				// hasParam scans the whole parameter list for each used argument.
				if (!hasParam(queryParams, name))
				{
                    return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String)dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryUndefinedParameter(), (ocean.models.Model) new ocean.models.ConstModel(name)).get()));
				}
			}

            int elementsCount = queryParams.size();
			for (int i = 0; i < elementsCount; i++)
			{
				System.String name = queryParams.get(i).getName();
				
				if (!useadArgs.hasKey(name))
				{
                    return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String)dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryUnnecessaryParameter(), (ocean.models.Model) new ocean.models.ConstModel(name)).get()));
				}
			}
			
			return genrap.ui.appLogic.mgrs.types.CheckRes.createOk();
		}
		
		/// <summary>
		/// Linear search with an exact, case-sensitive name match; an empty list gives false.
		/// </summary>
		private static bool hasParam(genrap.odl.intf.types.erschema.FunctionParams queryParams, System.String name)
		{
			
			int elementsCount = queryParams.size();
			for (int i = 0; i < elementsCount; i++)
			{
				
				if (queryParams.get(i).getName().Equals(name))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// With no parameters the query is returned as it is, without a dialog or a getTestQuery
		/// call. Otherwise the dialog values are matched to the parameters by index, and every
		/// value must be a constant. The first non-constant value produces an error naming its
		/// parameter.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.QueryOrError trySetQueryParams(genrap.odl.intf.QueryUtils utils, System.String localQuery, genrap.odl.intf.types.erschema.FunctionParams queryParams, genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog, genrap.ui.lang.Dictionary dictionary, bool noDialog)
		{
			
			int elemCount = queryParams.size();
			if (elemCount == 0)
			{
				return genrap.ui.appLogic.mgrs.types.QueryOrError.createQuery(localQuery);
			}
			
			// noDialog is passed through to the dialog; a null result makes this method return
			// null.
			genrap.odl.intf.types.expr.ValueExprs queryArgs = fArgsDialog.tryGetQueryArgs(queryParams, noDialog);
			
			if (queryArgs == null)
			{
				return null;
			}
			
			genrap.odl.intf.types.query.QueryArgsDict queryArgsDict = genrap.odl.intf.types.query.QueryArgsDict.EMPTY;
			
			for (int i = 0; i < elemCount; i++)
			{
				
				System.String name = queryParams.get(i).getName();
				// Assumes queryArgs holds one value per parameter, in the same order as
				// queryParams.
				genrap.odl.intf.types.query.QueryArg queryArg = tryGetValue(name, queryArgs.get(i));
				
				if (queryArg == null)
				{
					return genrap.ui.appLogic.mgrs.types.QueryOrError.createError(((System.String) dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFunctionArgConst(), (ocean.models.Model) new ocean.models.ConstModel(name)).get()));
				}
				
				// The dictionary is built by keeping the result of each put, starting from EMPTY.
				queryArgsDict = queryArgsDict.put(queryArg);
			}
			
			// The arguments are placed into the query with no expected result columns
			// (createNone).
			return genrap.ui.appLogic.mgrs.types.QueryOrError.createQuery(utils.getTestQuery(localQuery, queryArgsDict, genrap.odl.intf.types.erschema.SPResultColArrayOption.createNone()));
		}
		
		/// <summary>
		/// Only a constant expression yields an argument, carrying its value and type. Each listed
		/// non-constant kind yields null, which the caller reports as an error; an unlisted kind
		/// throws.
		/// </summary>
		private static genrap.odl.intf.types.query.QueryArg tryGetValue(System.String name, genrap.odl.intf.types.expr.ValueExpr expr)
		{
			
			if (expr.isConstVal())
			{
				
				genrap.odl.intf.types.datatypes.TypedValue constVal = expr.asConstVal();
				return genrap.odl.intf.types.query.QueryArg.create(name, constVal.tryGetValue(), constVal.getType());
			}
			else if (expr.isParentheses() || expr.isValueParam() || expr.isEmpty() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isExistsWithRef() || expr.isCountWithRef())
			{
				
				return null;
			}
			else
			{
				
				throw ocean.common.Err.errM(expr);
			}
		}
		
		/// <summary>
		/// Turns each metadata outcome into a result or a message. SQL errors are described through
		/// ExprErrorHelper with an empty set of function names. Connection errors use the
		/// connection message with empty detail. The three query-spec errors name the duplicate
		/// columns, the bad identifier, or the unsupported type together with its column.
		/// Cancellation gives the same message as a cancelled server switch.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.SPResOrError getRes(genrap.odl.intf.types.misc.QueryMetaRes metadata, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict)
		{
			if (metadata.isSqlError())
			{
                return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(genrap.ui.appLogic.helpers.ExprErrorHelper.getDescr(metadata.asSqlError(), exprTextFunc, genrap.ufn.helpers.UFNHelpers.EMPTY_UFNAMES, dict));
			}
			else if (metadata.isConnError())
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryConn(), (ocean.models.Model) new ocean.models.ConstModel("")).get()));
			}
			else if (metadata.isResult())
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createRes(metadata.asResult());
			}
			else if (metadata.isQueryErr())
			{
				genrap.odl.intf.types.misc.QuerySpecErr specError = metadata.asQueryErr();
				if (specError.isNamesNotUnique())
				{
					return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.MessageDictLabelKeys.getUserQueryColsNotUnique(), (ocean.models.Model) new ocean.models.ConstModel(specError.asNamesNotUnique())).get()));
				}
				else if (specError.isWrongCharsInIdent())
				{
					return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.MessageDictLabelKeys.getUserQueryWrongIdent(), (ocean.models.Model) new ocean.models.ConstModel(specError.asWrongCharsInIdent())).get()));
				}
				else if (specError.isUnsupportedDatatype())
				{
					genrap.odl.intf.types.misc.TypeLoc type = specError.asUnsupportedDatatype();
					return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.MessageDictLabelKeys.getUserQueryUnsupportedDatatype(), new ocean.models.Model[]{new ocean.models.ConstModel(type.getDatatype()), new ocean.models.ConstModel(type.getColumn())}).get()));
				}
				else
				{
					throw ocean.common.Err.errM(specError);
				}
			}
			else if (metadata.isCancel())
			{
				return genrap.ui.appLogic.mgrs.types.SPResOrError.createError(((System.String) dict.get(genrap.lang.helpers.MessageDictLabelKeys.getUserQueriesGetQueryTypeFailure(), dict.get(genrap.lang.helpers.MessageDictLabelKeys.getMetadataRetrieveCancelled())).get()));
			}
			else
			{
				throw ocean.common.Err.errM(metadata);
			}
		}
		
		/// <summary>
		/// Returns true only when the state is online and its server is multi, server, oracle or
		/// db2. Offline, no data source and retrieving give false. An unlisted state or server kind
		/// throws.
		/// </summary>
		public static bool canRetrieve(genrap.logic.intf.appliers.ServerState serverState)
		{
			genrap.logic.intf.appliers.ODDLState type = serverState.getOddlState();
			
			if (type.isOnline())
			{
				genrap.odl.intf.types.server.Server server = serverState.getServer();
				
				if (server.isMulti() || server.isServer() || server.isOracle() || server.isDb2())
				{
					
					return true;
				}
				else if (server.isXml() || server.isNone() || server.isExternalResultSets() || server.isExternalOracle() || server.isExternalXml() || server.isNamed() || server.isLotus())
				{
					
					return false;
				}
				else
				{
					
					throw ocean.common.Err.errM(server);
				}
			}
			else if (type.isOffline())
			{
				
				return false;
			}
			else if (type.isNoDataSource())
			{
				
				return false;
			}
			else if (type.isRetrieving())
			{
				
				return false;
			}
			else
			{
				
				throw ocean.common.Err.errM(type);
			}
		}
		
		/// <summary>
		/// Builds one IN parameter per column, with the column's name and data type, in column
		/// order. An empty array gives FunctionParams.EMPTY.
		/// </summary>
		public static genrap.odl.intf.types.erschema.FunctionParams getParams(genrap.odl.intf.types.erschema.SPResultColArray additionalQueryParams)
		{
			genrap.odl.intf.types.erschema.FunctionParams ret = genrap.odl.intf.types.erschema.FunctionParams.EMPTY;
			
			int elemCount = additionalQueryParams.size();
			for (int i = 0; i < elemCount; i++)
			{
				genrap.odl.intf.types.erschema.SPResultCol resultCol = (genrap.odl.intf.types.erschema.SPResultCol) additionalQueryParams.get(i);
				// The result of add is kept, so the parameter list grows by reassignment.
				ret = ret.add(getParam(resultCol));
			}
			
			return ret;
		}
		
		private static genrap.odl.intf.types.erschema.FunctionParam getParam(genrap.odl.intf.types.erschema.SPResultCol col)
		{
			
			return genrap.odl.intf.types.erschema.FunctionParam.create(col.getName(), col.getType().getType(), genrap.odl.intf.types.erschema.Mode.createIn());
		}
		
		/// <summary>
		/// Exact, case-sensitive search over the column names; an empty array gives false.
		/// </summary>
		public static bool hasName(System.String name, genrap.odl.intf.types.erschema.SPResultColArray cols)
		{
			
			int elems = cols.size();
			
			for (int i = 0; i < elems; i++)
			{
				System.String id = cols.get(i).getName();
				
				if (id.Equals(name))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// The new column gets a string data type and DEFAULT_SQL_TYPE as its SQL type.
		/// </summary>
		public static genrap.odl.intf.types.erschema.SPResultCol getNewCol(System.String name)
		{
			
			return genrap.odl.intf.types.erschema.SPResultCol.create(name, genrap.odl.intf.types.erschema.FieldAttrType.create(genrap.odl.intf.types.datatypes.DataType.createString(), false), DEFAULT_SQL_TYPE, false);
		}
		
		/// <summary>
		/// Follows the tryGetMetadata path but always checks parameters and always passes true for
		/// noDialog. It reports only whether metadata could be retrieved, and it compares no
		/// columns. It returns null when no argument values are obtained.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.CheckRes tryTestSql(genrap.odl.intf.ODDLDataSource source, genrap.logic.intf.appliers.ServerState state, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict, System.String query, genrap.odl.intf.types.erschema.FunctionParams queryParams, genrap.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog, genrap.odl.intf.types.erschema.SPResultColArray array)
		{
			genrap.odl.intf.types.server.Server server = getServer(state, driver);

			if (canRetrieve(state))
			{
				
				//First we need to check if the selected datasource is the right one
				genrap.odl.intf.types.server.Server prevServer = source.getServer();
				if (!prevServer.eq(server))
				{
					genrap.odl.intf.types.server.SetServerResult setServerRes = source.setServer(server);
					
					if (setServerRes.isOk())
					{
                        //OK, server connected
					}
					else if (setServerRes.isError())
					{
						return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryConn(), genrap.ui.appLogic.helpers.ErrorMsgHelper.getMsg(dict, setServerRes.asError())).get()));
					}
					else if (setServerRes.isCancel())
					{
						return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String) dict.get(genrap.lang.helpers.MessageDictLabelKeys.getUserQueriesGetQueryTypeFailure(), dict.get(genrap.lang.helpers.MessageDictLabelKeys.getMetadataRetrieveCancelled())).get()));
					}
					else
					{
						throw ocean.common.Err.errM(setServerRes);
					}
				}

                    genrap.ui.appLogic.mgrs.types.CheckRes checkParamsRes = checkParams(source.getQueryUtils(), query, queryParams, dict);
					
                    if (checkParamsRes.isOk())
                    {

                    }
                    else if (checkParamsRes.isError())
                    {
                        return genrap.ui.appLogic.mgrs.types.CheckRes.createError(checkParamsRes.asError());
                    }
                    else
                    {
                        throw ocean.common.Err.errM(checkParamsRes);
                    }
				
				//We are sure it is a query - set params
				genrap.ui.appLogic.mgrs.types.QueryOrError fullQuery = trySetQueryParams(source.getQueryUtils(), query, queryParams, fArgsDialog, dict, true);
				
				if (fullQuery != null)
				{
                    // check repeats the metadata request of getRes but throws away the retrieved
                    // columns.
                    return check(source, exprTextFunc, dict, fullQuery);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return genrap.ui.appLogic.mgrs.types.CheckRes.createError(((System.String) dict.get(genrap.lang.helpers.ErrorDictLabelKeys.getUserQueryCannotRetrieve()).get()));
			}
		}

		/// <summary>
		/// Same steps as the query overload of getRes, but passes true to retrieveQueryMetadata and
		/// turns a column result into a plain ok.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.CheckRes check(genrap.odl.intf.ODDLDataSource source, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.lang.Dictionary dict, genrap.ui.appLogic.mgrs.types.QueryOrError fullQuery)
		{
			if (fullQuery.isQuery())
			{
				System.String localQuery = fullQuery.asQuery();
				System.String sqlQuery = source.getQueryUtils().getTestQuery(localQuery, genrap.odl.intf.types.query.QueryArgsDict.EMPTY, genrap.odl.intf.types.erschema.SPResultColArrayOption.createResult(genrap.odl.intf.types.erschema.SPResultColArray.EMPTY));
				
				genrap.odl.intf.types.misc.QueryMetaRes metadata = source.retrieveQueryMetadata(sqlQuery, true);
				genrap.ui.appLogic.mgrs.types.SPResOrError originalRes = getRes(metadata, exprTextFunc, dict);
				
				if (originalRes.isRes())
				{
					return genrap.ui.appLogic.mgrs.types.CheckRes.createOk();
				}
				else if (originalRes.isError())
				{
					return genrap.ui.appLogic.mgrs.types.CheckRes.createError(originalRes.asError());
				}
				else
				{
					throw ocean.common.Err.errM(originalRes);
				}
			}
			else if (fullQuery.isError())
			{
				return genrap.ui.appLogic.mgrs.types.CheckRes.createError(fullQuery.asError());
			}
			else
			{
				throw ocean.common.Err.errM(fullQuery);
			}
		}
		
		/// <summary>
		/// Collects, in their original order, the columns whose data type is the error type;
		/// isError throws on an unknown type.
		/// </summary>
		public static genrap.odl.intf.types.erschema.SPResultColArray getUnsupportedColumns(genrap.odl.intf.types.erschema.SPResultColArray array)
		{
			genrap.odl.intf.types.erschema.SPResultColArray ret = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
			
			for (int i = 0; i < array.size(); i++)
			{
				if (isError((genrap.odl.intf.types.erschema.SPResultCol) array.get(i)))
				{
					ret = ret.add((genrap.odl.intf.types.erschema.SPResultCol) array.get(i));
				}
			}
			
			return ret;
		}
		
		/// <summary>
		/// Integer, boolean, decimal, string and datetime are supported; the error type counts as
		/// unsupported; any other type throws.
		/// </summary>
		private static bool isError(genrap.odl.intf.types.erschema.SPResultCol col)
		{
			
			genrap.odl.intf.types.datatypes.DataType dType = col.getType().getType();
			
			if (dType.isInteger() || dType.isBoolean() || dType.isDecimal() || dType.isString() || dType.isDatetime())
			{
				
				return false;
			}
			else if (dType.isError())
			{
				
				return true;
			}
			else
			{
				throw ocean.common.Err.errM(dType);
			}
		}
		
		/// <summary>
		/// Joins at most UNSUPPORTED_COLS_LIMIT names with ", ". Example: [A,B,C,D,E] gives "A, B,
		/// C, ..."; [A,B,C] gives "A, B, C"; [A,B] gives "A, B"; an empty array gives "".
		/// </summary>
		public static System.String getUnsupportedColumnsList(genrap.odl.intf.types.erschema.SPResultColArray unsupportedColumns)
		{
			
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			for (int i = 0; i < unsupportedColumns.size() && i < UNSUPPORTED_COLS_LIMIT; i++)
			{
				ret.Append(((genrap.odl.intf.types.erschema.SPResultCol) unsupportedColumns.get(i)).getName());
				// No separator follows the last name written, whether that is the third name or
				// the final column.
				if (i != (UNSUPPORTED_COLS_LIMIT-1) && i != (unsupportedColumns.size()-1))
				{
					ret.Append(", ");
				}
			}
			// ", ..." is added only when more columns exist than were listed.
			if (unsupportedColumns.size() > UNSUPPORTED_COLS_LIMIT)
			{
				ret.Append(", ...");
			}
			return ret.ToString();
		}
	}
}
