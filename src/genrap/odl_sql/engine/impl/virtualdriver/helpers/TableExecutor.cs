/*
 * Reads one aliased table source of a query by turning it into a select statement, a stored
 * procedure call or raw user SQL, running it through a cached SQL driver and filtering the rows
 * locally where the driver cannot. The static execute builds an executor that holds the driver and
 * named parameters. doExecute switches the server if the table names one, then dispatches on the
 * kind of table expression. A recurring pattern: when ItemChecker accepts the predicate, it is
 * pushed into the statement and the filter is set to null so that FilterExecutor does not apply it
 * again. Function arguments the driver cannot evaluate in place are first computed by an auxiliary
 * single-row query.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.engine.impl.virtualdriver;
using ocean.common;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl.intf.types.query;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.engine.impl.virtualdriver.queryprocessor;
using java.lang;
using java.util;
using DataLimit = genrap.odl_sql.sql.types.DataLimit;
                                    

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
    public class TableExecutor 
    {
        /// <summary>
        /// Shared by every step: it answers capability checks, switches servers, runs statements
        /// and procedures, and holds the query-result cache used by executeSimpleQuery.
        /// </summary>
        private readonly CachedSQLDriver driver;
        /// <summary>
        /// Passed unchanged to SimplifiedQueryExecutor and FilterExecutor, and to
        /// UserQueryProcessor when a filter is prepared for a user query.
        /// </summary>
        private readonly NamedParams @params;
        /// <summary>
        /// Private, so instances exist only inside the static execute, one per call.
        /// </summary>
        private TableExecutor(CachedSQLDriver driver,NamedParams @params):base()
        {
            this.driver = driver;
            this.@params = @params;
        }
        
        /// <summary>
        /// Entry point. A null filterOrNull means no filtering. A null limitOrNull means all rows,
        /// as executeSimpleQuery turns it into DataLimit.createAll. A new executor is built for
        /// each call, so no per-table state carries over between tables.
        /// </summary>
        public static ExtSqlRowsetElem execute(CachedSQLDriver driver,NamedParams @params,TableAliasExpr table,Predicate filterOrNull,UsedCols usedCols,java.lang.Integer limitOrNull)
        {
            TableExecutor executor = new TableExecutor(driver, @params);
            ExtSqlRowsetElem result = executor.execute(table, filterOrNull, usedCols,
                    limitOrNull);
            return result;
        }
        
        ///\param[in] filterOrNull - na warstwie wyzszej jest testowane, czy
        ///potrzebne jest doko³adnie filtrowanie
        private ExtSqlRowsetElem execute(TableAliasExpr table,Predicate filterOrNull,UsedCols usedCols,java.lang.Integer limitOrNull)
        {
            ExtSqlRowsetElem rowset = doExecute(table, filterOrNull, usedCols, limitOrNull);
            // Every rowset produced by the dispatch passes through ResultUnifier before it is
            // returned.
            return ResultUnifier.unify(rowset);
        }
        
        ///\brief wykonanie stmt prostego bez dodatkowego filtrowania
        private ExtSqlRowsetElem doExecute(TableAliasExpr table,Predicate filterOrNull,UsedCols usedCols,java.lang.Integer limitOrNull)
        {
            SQLTableDriver tableDriver = table.getDriver();
            // Runs before any statement is built or executed, so the later capability checks and
            // executions go through the driver after any server switch.
            setTableServer(tableDriver);
            TableExpr tableExpr = table.getTable();
            string alias = table.tryGetAlias();
            // The alias is required because each result rowset is created under it; a missing
            // alias fails here rather than deeper in the result building.
            Err.ensure(alias != null);
            if (tableExpr.isTableName())
            {
                TableName tableName = tableExpr.asTableName();
                if (tableName.isName())
                    return executeTable(tableName, alias, filterOrNull,
                            usedCols, tableDriver, limitOrNull);
                else if (tableName.isUserQuery())
                	    return executeTableQuery(tableName.asUserQuery(), usedCols, alias,
                            tableDriver, filterOrNull, limitOrNull, TypedSqlFuncArgs.EMPTY);
                else
                    throw Err.errM(tableName);
            }
            else if (tableExpr.isWhereTable())
                return executeWhere(tableExpr.asWhereTable(), alias,
                        tableDriver, usedCols, filterOrNull, limitOrNull);
            else if (tableExpr.isDerivedTable())
                return executeTable(tableExpr.asDerivedTable(), alias,
                        filterOrNull, limitOrNull);
            else if (tableExpr.isUserFunction())
                return executeUserFunction(tableExpr.asUserFunction(), alias,
                        tableDriver, usedCols, filterOrNull, limitOrNull);
            else
                throw Err.errM(tableExpr);
            
        }

        private void setTableServer(SQLTableDriver tableDriver)
        {
        	// Only two driver kinds are handled: default leaves the server as it is, and named
        	// asks the driver to switch. Anything else is an internal error.
        	if(tableDriver.isDefault())
        	{
        		//nic nie rob, domyslny driver jest juz ustawiony
        	}
        	else if(tableDriver.isNamed())
        	{
        		// Each result variant maps to one outcome. Ok returns, an error becomes a SqlError
        		// carrying the converted SetServerErrorInfo, a cancel becomes Canceled, and an
        		// unknown variant is an internal error.
        		SetServerResult setServerResult = driver
    		            .setServer(Server.createNamed(tableDriver.asNamed()));
    		    if (setServerResult.isOk())
    		        return;
    		    else if (setServerResult.isError())
    		    {
    		        SetServerErrorInfo error = getError(setServerResult.asError());
    		        throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createSetServerError(error)));
    		    }
    		    else if (setServerResult.isCancel())
    		        throw new Canceled();
    		    else
    		        throw Err.errM(setServerResult);
        	}
        	else
        		throw Err.errM(tableDriver);
        }

        /// <summary>
        /// Translates each server-side SetServerError variant to the SetServerErrorInfo variant of
        /// the same meaning. Only ConnErr needs a nested conversion; the InvalidDSName and Other
        /// payloads are passed through as they are. An unrecognised variant throws through Err.errM
        /// instead of returning.
        /// </summary>
        private SetServerErrorInfo getError(SetServerError error)
        {
            SetServerErrorInfo errorInfo;
            if (error.isInvalidServer())
                errorInfo = SetServerErrorInfo.createInvalidServer();
            else if (error.isConnErr())
                errorInfo = SetServerErrorInfo.createConnErr(convert(error.asConnErr()));
            else if (error.isInvalidXml())
                errorInfo = SetServerErrorInfo.createInvalidXml();
            else if (error.isInvalidResultSet())
                errorInfo = SetServerErrorInfo.createInvalidResultSet();
            else if (error.isUnsupportedDataSource())
                errorInfo = SetServerErrorInfo.createUnsupportedDataSource();
            else if (error.isInvalidDSName())
                errorInfo = SetServerErrorInfo.createInvalidDSName(error.asInvalidDSName());
            else if (error.isInvalidLotus())
                errorInfo = SetServerErrorInfo.createInvalidLotus();
            else if (error.isInvalidLotusLibrary())
                errorInfo = SetServerErrorInfo.createInvalidLotusLibrary();
            else if (error.isOther())
                errorInfo = SetServerErrorInfo.createOther(error.asOther());
            else
                throw Err.errM(error);
            return errorInfo;
        }
        
        /// <summary>
        /// Both namespaces declare a ConnectionError type and both are imported, so the types are
        /// fully qualified. The two known variants keep their payloads.
        /// </summary>
        private genrap.odl.intf.types.datatypes.ConnectionError convert(genrap.odl.intf.types.server.ConnectionError error)
        {
            genrap.odl.intf.types.datatypes.ConnectionError dataError;
            if (error.isError())
                dataError = genrap.odl.intf.types.datatypes.ConnectionError.createError(error.asError());
            else if (error.isRetrieveDriverErr())
                dataError = genrap.odl.intf.types.datatypes.ConnectionError.createRetrieveDriverErr(error.asRetrieveDriverErr());
            else
                throw Err.errM(error);
            return dataError;
        }
        
        private ExtSqlRowsetElem executeTable(TableName tableName,string alias,Predicate filterOrNull,UsedCols usedCols,SQLTableDriver tableDriver,java.lang.Integer limitOrNull)
        {
            SelectStmt stmt;
            // If the driver can evaluate the predicate, it goes into the WHERE of the select and
            // the local filter is dropped. Otherwise the select has no WHERE, and the whole filter
            // reaches FilterExecutor through the four-argument executeTable.
            if (ItemChecker.isSupportedPredicate(filterOrNull, driver.getCapabilities()))
            {
                stmt = TableExprCreator.getTableSelect(tableName, alias, filterOrNull, usedCols, limitOrNull);
                //filtrowanie odbyo sie po stronie serwera
                filterOrNull = null;
            }
            else
            {
                stmt = TableExprCreator.getTableSelect(tableName, alias, null, usedCols, limitOrNull);
            }
            return executeTable(stmt, alias, filterOrNull, limitOrNull);
        }
        
        private ExtSqlRowsetElem executeWhere(WhereTable table,string alias,SQLTableDriver tableDriver,UsedCols usedCols,Predicate filterOrNull,java.lang.Integer limitOrNull)
        {
            // The WHERE-table condition is wrapped as one unnamed, string-typed argument so that
            // executeArgs can evaluate it with the auxiliary query. Its single resulting value is
            // then args.get(0).
            TypedSqlFuncArgs argsWithCondition = TypedSqlFuncArgs.EMPTY.add(TypedSqlFuncArg.create("", table.getCondition(), SqlDataType.createString()));
            ParamArray pArray = getParamsArray(argsWithCondition);
            SqlExprs args = executeArgs(pArray);
            // The evaluated value is turned into a boolean constant before it is used in either
            // branch below.
            SqlExpr condArg = SqlConstsHelper.getAsBoolConst(args.get(0));
            SelectStmt stmt;
            if (ItemChecker.isSupportedPredicate(filterOrNull, driver.getCapabilities()))
            {
                //mo¿na po³¹czyæ t¹ prost¹ kwerendê i filtr
                filterOrNull = TableFilterHelper.getWhereFilter(filterOrNull, condArg);
                stmt = TableExprCreator.getTableSelect(table.getTableName(), alias, filterOrNull, usedCols, limitOrNull);
                //filtr by³ do³¹czony do kwerendy
                filterOrNull = null;
            }
            else
            {
                // Only the table's own condition reaches the server; filterOrNull stays set and is
                // applied to the returned rows.
                Predicate condPred = Predicate.createExpr(condArg);
                //nie mo¿na po³¹czyæ t¹ prost¹ kwerendê i filtr
                stmt = TableExprCreator.getTableSelect(table.getTableName(), alias, condPred, usedCols, limitOrNull);
            }
            return executeTable(stmt, alias, filterOrNull, limitOrNull);
        }

        ///\brief wywoluje podkwerendy i zwraca ich wyniki
        private SqlExprs executeArgs(ParamArray pArray)
        {
            // Builds one auxiliary select from the parameters and runs it. It must return exactly
            // one row with one column per parameter. For example, two parameters must give a
            // single two-column row, which becomes two expressions typed by the parameters in
            // order. Zero rows or two rows raise WrongSubqueryResSize, and a column count mismatch
            // raises DiffRowAndColSize.
            SelectStmt auxStmt = TableExprCreator.getAuxStmt(pArray);
            SqlRowset queryRes = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, auxStmt).getRowset();
            SqlExprs exprs = SqlExprs.EMPTY;
            if (queryRes.size() == 1)
            {
                SqlRow row = queryRes.get(0);
                int rowSize = row.size();
                int pArraySize = pArray.size();
                if (rowSize != pArraySize)
                    throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
                for (int iCnt = 0; iCnt < rowSize; ++iCnt)
                    exprs = exprs.add(SqlConstsHelper.getSqlExpr(row.get(iCnt),
                            SqlConstsHelper.getSqlDataType(pArray.get(iCnt).getType())));
            }
            else
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
            SqlExprs result = exprs;
            return result;
        }

        private ExtSqlRowsetElem executeUserFunction(UserFunction function,string alias,SQLTableDriver tableDriver,UsedCols usedCols,Predicate filterOrNull,java.lang.Integer limitOrNull)
        {
        	SQLFunctKind kind = function.getKind();
            // When the driver cannot run the function call as written, its arguments are evaluated
            // first through executeArgs. They are then substituted back through setArgs, so the
            // later calls use the computed values. The kind is read before this step and is not
            // affected by it.
            if (!StmtChecker.isSupported(TableExpr.createUserFunction(function), driver.getCapabilities())) {
                // usuwam subquery i execute subquery
            	SqlExprs exprs = FunctionArgsHelper.toSqlExprs(function.getArgs());
                ParamArray paramArray = getParamsArray(function.getArgs());
                exprs = executeArgs(paramArray);                
                function = function.setArgs(FunctionArgsHelper.fromSqlExprs(exprs, function.getArgs()));
            }
            if (kind.isFunc())
            {
                SelectStmt stmt;
                // The filter goes into the generated statement only when supported. Clearing it after
                // the supported branch is what keeps it from being applied a second time to the
                // returned rows.
                if (ItemChecker.isSupportedPredicate(filterOrNull, driver.getCapabilities()))
                {
                    // The column selection, the alias and the table driver are all handed to the
                    // statement builder for function tables.
                    stmt = TableExprCreator.getFunctionTable(function, usedCols, alias, tableDriver, filterOrNull, limitOrNull);
                    filterOrNull = null;
                }
                else
                {
                    stmt = TableExprCreator.getFunctionTable(function, usedCols, alias, tableDriver, null, limitOrNull);
                }
                return executeTable(stmt, alias, filterOrNull, limitOrNull);
            }
            else if (kind.isProc())
                return executeProc(function, alias, kind.asProc(), filterOrNull, limitOrNull);
            else if (kind.isQuery())
                    return executeTableQuery(UserSQLQuery.create(function.getName(), kind.asQuery()),
                            usedCols, alias, tableDriver, filterOrNull, limitOrNull, function.getArgs());
            else
                throw Err.errM(kind);
        }

        private ExtSqlRowsetElem executeProc(UserFunction function,string alias,RetColOrder order,Predicate filterOrNull,java.lang.Integer limitOrNull)
        {
            // The call goes through the driver's cached procedure execution. The result variants
            // map to ConnectionError, SqlError, data, Canceled, or an internal error for anything
            // else.
            SQLProcQuerySimpleResult result = driver
                    .executeCachedProc(ProcExecStmt.create(SqlProc.create(
                            function.getName(), FunctionArgsHelper.toSqlExprs(function.getArgs()))));
            if (result.isConnectionError())
                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
            else if (result.isSqlError())
                throw new SqlError(result.asSqlError());
            else if (result.isData())
            {
                // The rowset is created as not limited because no limit was sent with the call;
                // limitOrNull is applied only through FilterExecutor. Column names come from the
                // procedure's declared return-column order.
                ExtSqlRowsetElem filtered = FilterExecutor.execute(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(alias,
                        ColNameHelper.getColNames(order), result.asData()
                                .getRowset(), false)), filterOrNull, driver, @params, limitOrNull);
               	return filtered;
            }
            else if (result.isCancel())
                throw new Canceled();
            else
                throw Err.errM(result);
        }
        
        private ExtSqlRowsetElem executeTableQuery(UserSQLQuery query,UsedCols usedCols,string alias,SQLTableDriver tableDriver,Predicate filterOrNull,java.lang.Integer limitOrNull,TypedSqlFuncArgs args)
        {
            // Every argument must be a constant (see getArg), and the values are substituted into
            // the query text before any filter handling.
            QueryArgsDict queryArgsDict = getArgs(args);
            DriverCapabilities capabilities = driver.getCapabilities();
            bool isPredSupported = ItemChecker.isSupportedPredicate(filterOrNull, capabilities);
            string queryStmt = UserQueryProcessor.substituteArgs(query.getQuery(), queryArgsDict);
            query = query.setQuery(queryStmt);
            // With FROM-subquery support and a pushable predicate, the query is re-wrapped as a
            // user-query table name. It then goes through executeTable(TableName), which pushes
            // the filter into a select around it. insertWhere is called here with no predicate.
            if (capabilities.fromSubquerySupport() && isPredSupported)
            {
                queryStmt = UserQueryProcessor.insertWhere(query.getQuery(), null);
                query = query.setQuery(queryStmt);
                return executeTable(TableName.createUserQuery(query),
                        alias, filterOrNull, usedCols, tableDriver, limitOrNull);
            }
            else
            {
                // Without that support, the filter can only be spliced into the query's own text.
                // This is attempted only when the predicate is supported and the text already has
                // a WHERE.
                bool hasWhere = UserQueryProcessor.hasWhere(query.getQuery());
                Predicate pred;
                if (isPredSupported && hasWhere)
                    pred = UserQueryProcessor.tryPreparePredicateForSimpleFilter(@params, filterOrNull);
                else
                    pred = null;
                queryStmt = UserQueryProcessor.insertWhere(query.getQuery(), pred);
                query = query.setQuery(queryStmt);
                // The local filter is dropped only when a prepared predicate was actually
                // inserted. If preparation returned null, the rows are filtered after execution.
                if (pred != null)
                    filterOrNull = null;

                return executeSimpleQuery(query, alias, filterOrNull, limitOrNull);
            }
        }
        
        /// <summary>
        /// The limit becomes a DataLimit, for example limitOrNull 10 gives the first 10 rows and
        /// null gives all rows. The cache is keyed on the final query text together with that
        /// DataLimit, so the same text with a different limit is a separate entry.
        /// </summary>
        private ExtSqlRowsetElem executeSimpleQuery(UserSQLQuery query,string alias,Predicate filterOrNull,java.lang.Integer limitOrNull)
        {
            DataLimit dataLimit = null;
            if (limitOrNull == null)
            {
                dataLimit = DataLimit.createAll();
            }
            else
            {
                dataLimit = DataLimit.createFirst(limitOrNull.intValue());
            }
            RetColOrder retCols = query.getRetCols();
            SqlRowsetWithInfo cachedResult = driver.tryGetFromCache(query.getQuery(), dataLimit);
            if (cachedResult == null) {
            	SQLQueryResult retrieveResult = driver.executeQuery(query.getQuery(), dataLimit);
            	if (retrieveResult.isConnectionError())
            		throw new genrap.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
            	else if (retrieveResult.isSqlError())
            		throw new SqlError(retrieveResult.asSqlError());
            	else if (retrieveResult.isData())
            	{
            		SqlRowset result = retrieveResult.asData();
            		// The limited flag is computed from the requested limit and the returned rows,
            		// and it is stored with the rows so cache hits report it too.
            		bool isLimited = StmtHelper.getLimitInfo(limitOrNull, result);
            		cachedResult = SqlRowsetWithInfo.create(result, isLimited);
                    // Only successful data is cached; each error, connection failure or cancel
                    // throws before this point and leaves the cache untouched.
                    driver.putQueryRes(query.getQuery(), dataLimit, cachedResult);
            	}
            	else if (retrieveResult.isCancel())
            		throw new Canceled();
            	else
            		throw Err.errM(retrieveResult);
            }
            // The filter and the limit are applied after the cache lookup, so the cached rows stay
            // unfiltered and can be reused with other filters.
            ExtSqlRowsetElem filteredResult = FilterExecutor.execute(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(alias,
                    ColNameHelper.getColNames(retCols), cachedResult
                            .getRowset(), cachedResult.getLimited())), filterOrNull, driver, @params, limitOrNull);
            return filteredResult;
        }
        
        /// <summary>
        /// Builds the substitution dictionary in argument order, one entry per argument, each
        /// passed through getArg.
        /// </summary>
        private QueryArgsDict getArgs(TypedSqlFuncArgs args)
        {
            QueryArgsDict qDict = QueryArgsDict.EMPTY;
            int argsSize = args.size();
            for (int iCnt = 0; iCnt < argsSize; ++iCnt)
                qDict = qDict.put(getArg(args.get(iCnt)));
            return qDict;
        }

        /// <summary>
        /// Only constants can be substituted into query text. A recognised non-constant expression
        /// raises a user-facing WrongConstant SqlError, while an unrecognised expression kind is an
        /// internal error.
        /// </summary>
        private QueryArg getArg(TypedSqlFuncArg expr)
        {
            SqlExpr exp = expr.getExpr();
            if (exp.isConstant()) {
                string constStr = tryGetVal(exp.asConstant());
                return QueryArg.create(expr.getName(), constStr, SqlConstsHelper.getDataType(expr.getType()));
            }
            else if (exp.isColumn() || exp.isParam() ||
                    exp.isScalarFunc() || exp.isCast() || exp.isConvert() || exp.isScalarSubquery() ||
                    exp.isUnaryExpr() || exp.isBinaryExpr() || exp.isPredicate() ||
                    exp.isCaseSimple() || exp.isCaseSearched() || exp.isKeyword() || 
                    exp.isClientSideSqlExpr() || exp.isExprWithKeyword())
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongConstant()));
            else
                throw Err.errM(exp);
        }
        
        /// <summary>
        /// Returns the constant's text form for substitution. A SQL NULL constant gives a null
        /// string rather than text.
        /// </summary>
        private string tryGetVal(SqlConstant constant)
        {
            string res;
            if (constant.isStringValue())
                res = constant.asStringValue();
            else if (constant.isNumberValue())
                res = constant.asNumberValue();
            else if (constant.isDatetimeValue())
                res = constant.asDatetimeValue();
            else if (constant.isOtherValue())
                res = constant.asOtherValue();
            else if (constant.isNull())
                res = null;
            else if (constant.isDateValue())
                res = constant.asDateValue();
            else
                throw Err.errM(constant);
            return res;
        }

        private ExtSqlRowsetElem executeTable(SelectStmt stmt,string alias,Predicate filterOrNull,java.lang.Integer limitOrNull)
        {
            //ustal³ limit na zapytaniu, jeœli to konieczne
            stmt = StmtHelper.setLimit(stmt, limitOrNull);
            SqlRowsetWithInfo sqlRes = SimplifiedQueryExecutor.executeSimplifiedQuery(driver,
                    @params, stmt);
            // Column names are taken from the statement's query expression, and the limited flag
            // from the executor's result, before FilterExecutor applies any remaining filter.
            ExtSqlRowsetElem filtered = FilterExecutor.execute(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(alias,
                    ColNameHelper.getColNames(stmt.getQueryExpr()), sqlRes
                            .getRowset(), sqlRes.getLimited())), filterOrNull, driver, @params, limitOrNull);
           	return filtered;
        }
        
        /// <summary>
        /// Describes each argument for the auxiliary query used by executeArgs. Expressions that
        /// StmtChecker accepts are marked supported and all others are marked other, and every
        /// entry carries the argument's data type.
        /// </summary>
        private ParamArray getParamsArray(TypedSqlFuncArgs args)
        {
            ParamArray pArray = ParamArray.EMPTY;
            int argsSize = args.size();
            for (int iCnt = 0; iCnt < argsSize; ++iCnt)
            {
                TypedSqlFuncArg arg = args.get(iCnt);
                SqlExpr sqlExpr = arg.getExpr();
                SQLFuncParamType paramType;
                if (StmtChecker.isSupported(sqlExpr))
                    paramType = SQLFuncParamType.createSupported();
                else
                    paramType = SQLFuncParamType.createOther();
                pArray = pArray.add(SQLFuncParam.create(arg.getExpr(), paramType, SqlConstsHelper.getDataType(arg.getType())));
            }
            return pArray;
        }
    }
}
