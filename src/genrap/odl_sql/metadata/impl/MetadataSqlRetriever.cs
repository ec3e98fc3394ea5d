/*
 * Reads a SQL Server schema through an SQLDriver, turns it into an ODDL schema result, and also
 * fetches metadata for single procedures and queries. retrieveMetadata first runs a version check,
 * then each listing query in a fixed order through doExec, and reports the first error or cancel
 * through mkResult. Only once every query has produced data are the rowsets converted by
 * MetadataRowsetHelper, combined into an InformationSchema and passed to ODDLPreparer. Primary and
 * unique key columns come from an information_schema query, or, for servers whose version starts
 * with "8.", from a system-table query repeated once per key position.
 */
using System;
using genrap.odl_sql.metadata.intf;
using genrap.odl_sql.metadata.types;
using genrap.odl_sql.metadata.util;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.misc;
using ocean.common;

namespace genrap.odl_sql.metadata.impl {

public partial class MetadataSqlRetriever : MetadataRetriever {
    private readonly SQLDriver driver;

    public MetadataSqlRetriever(SQLDriver driver) {
        this.driver = driver;
    }

    public virtual ODDLSchemaResult retrieveMetadata() {
        MetadataSqlRetriever _this = this;
        // 2005 compatibility
        SqlRowsetResult buggyCheckRowsetResult = doExec(MetadataSqlStmts.BYGGY_CHECK_SQL);
        if (isBreak(buggyCheckRowsetResult)) {
            return mkResult(buggyCheckRowsetResult);
        }
        bool buggyDatabase = _this.isBuggyDatabase(buggyCheckRowsetResult);

        SqlRowsetResult defaultColumnsRowsetResult = doExec(MetadataSqlStmts.LIST_COLUMNS_SQL);
        if (isBreak(defaultColumnsRowsetResult)) {
            return mkResult(defaultColumnsRowsetResult);
        }

        SqlRowsetResult defaultConstraintsRowsetResult = doExec(MetadataSqlStmts.LIST_CONSTRAINTS_SQL);
        if (isBreak(defaultConstraintsRowsetResult)) {
            return mkResult(defaultConstraintsRowsetResult);
        }

        SqlRowsetResult defaultForeignKeysRowsetResult = doExec(MetadataSqlStmts.LIST_FOREIGN_KEYS_SQL);
        if (isBreak(defaultForeignKeysRowsetResult)) {
            return mkResult(defaultForeignKeysRowsetResult);
        }

        SqlRowsetResult defaultFkRowsetResult = doExec(MetadataSqlStmts.LIST_FK_COLUMNS_SQL);
        if (isBreak(defaultFkRowsetResult)) {
            return mkResult(defaultFkRowsetResult);
        }

        // Unlike the other steps, getPkCols turns failed key queries into skipped or empty
        // results, so only a missing maximum key count stops here.
        SqlRowsetResult defaultPkRowsetResult = _this.getPkCols(buggyDatabase);
        if (isBreak(defaultPkRowsetResult)) {
            return mkResult(defaultPkRowsetResult);
        }

        SqlRowsetResult defaultRoutinesRowsetResult = doExec(MetadataSqlStmts.LIST_ROUTINES_SQL);
        if (isBreak(defaultRoutinesRowsetResult)) {
            return mkResult(defaultRoutinesRowsetResult);
        }

        SqlRowsetResult defaultParametersRowsetResult = doExec(MetadataSqlStmts.LIST_PARAMETERS_SQL);
        if (isBreak(defaultParametersRowsetResult)) {
            return mkResult(defaultParametersRowsetResult);
        }

        SqlRowsetResult defaultResultTablesRowset = doExec(MetadataSqlStmts.LIST_RESULT_TABLES_SQL);
        if (isBreak(defaultResultTablesRowset)) {
            return mkResult(defaultResultTablesRowset);
        }

        // Conversion starts only after all eight queries have succeeded, so getSqlRowset, which
        // throws on error or cancel, never sees a failed result here. Table columns and routine
        // result columns share one row shape and both go through asColumnsRowset.
        ColumnsRowset defaultColumnsRowset = MetadataRowsetHelper.asColumnsRowset(getSqlRowset(defaultColumnsRowsetResult));
        ConstraintsRowset defaultConstraintsRowset = MetadataRowsetHelper.asConstraintsRowset(getSqlRowset(defaultConstraintsRowsetResult));
        ForeignKeysRowset defaultForeignKeysRowset = MetadataRowsetHelper.asForeignKeysRowset(getSqlRowset(defaultForeignKeysRowsetResult));
        KeyColumnsRowset defaultFkRowset = MetadataRowsetHelper.asKeyColumnsRowset(getSqlRowset(defaultFkRowsetResult));
        KeyColumnsRowset defaultPkRowset = MetadataRowsetHelper.asKeyColumnsRowset(getSqlRowset(defaultPkRowsetResult));
        RoutinesRowset defaultRoutinesRowset = MetadataRowsetHelper.asRoutinesRowset(getSqlRowset(defaultRoutinesRowsetResult));
        ParametersRowset defaultParametersRowset = MetadataRowsetHelper.asParametersRowset(getSqlRowset(defaultParametersRowsetResult));
        ColumnsRowset defaultResultTablesRows = MetadataRowsetHelper.asColumnsRowset(getSqlRowset(defaultResultTablesRowset));

        InformationSchema informationSchema =
                                   _this.asInformationSchema(defaultColumnsRowset,
                                                            defaultConstraintsRowset,
                                                            defaultForeignKeysRowset,
                                                            defaultFkRowset,
                                                            defaultPkRowset,
                                                            defaultRoutinesRowset,
                                                            defaultParametersRowset,
                                                            defaultResultTablesRows);

        return ODDLSchemaResult.createSchema(ODDLPreparer.prepareODDL(informationSchema));
    }

    /// <summary>
    /// Treats the server as needing the system-table key query when the first cell of the version
    /// rowset is null or starts with "8.". For example, "8.00.2039" gives true and "9.00.1399"
    /// gives false. The caller has already checked that the result is data.
    /// </summary>
    private bool isBuggyDatabase(SqlRowsetResult buggyCheckRowsetResult) {
        SqlRowset rowset = getSqlRowset(buggyCheckRowsetResult);
        String version = rowset.@get(0).@get(0).tryGetValue();
        return (version == null || version.StartsWith("8."));
    }

    /// <summary>
    /// Unwraps a successful result; error, cancel and any other state throw, so callers must first
    /// rule those out with isBreak.
    /// </summary>
    private static SqlRowset getSqlRowset(SqlRowsetResult result) {
        if (result.isError()) {
            throw Err.err();
        }
        if (result.isCancel()) {
            throw Err.err();
        }
        if (!result.isResult()) {
            throw Err.errM(result);
        }
        return result.asResult();
    }

    /// <summary>
    /// Maps an error or cancel to the matching ODDLSchemaResult; it is meant only for results that
    /// isBreak flagged, and a data result throws.
    /// </summary>
    private static ODDLSchemaResult mkResult(SqlRowsetResult result) {
        if (result.isError()) {
            return ODDLSchemaResult.createError();
        }
        if (result.isCancel()) {
            return ODDLSchemaResult.createCancel();
        }
        if (result.isResult()) {
            throw Err.err();
        }
        throw Err.errM(result);
    }

    /// <summary>
    /// True for error or cancel, false for data; any other state throws rather than being treated
    /// as either.
    /// </summary>
    private static bool isBreak(SqlRowsetResult result) {
        if (result.isError()) {
            return true;
        }
        if (result.isCancel()) {
            return true;
        }
        if (result.isResult()) {
            return false;
        }
        throw Err.errM(result);
    }

    /// <summary>
    /// The largest number of columns in one primary or unique key (MAX_KEY_COUNT), or null when
    /// the query fails, is cancelled or gives no number.
    /// </summary>
    private java.lang.Integer tryGetMaximumKeyCnt() {
        SqlRowsetResult result = doExec(MetadataSqlStmts.MAX_KEY_COUNT);
        if (isBreak(result)) {
            return null;
        }
        SqlRowset rowset = getSqlRowset(result);
        // An empty rowset, or a first row with no cells, gives null instead of failing on index
        // zero.
        if (rowset.size() == 0 || rowset.@get(0).size() == 0) {
            return null;
        }
        String value = rowset.@get(0).@get(0).tryGetValue();
        int count;
        // The cell is trimmed before parsing, so " 4 " gives 4, while a null or non-numeric value
        // gives null.
        if (value == null || !int.TryParse(value.Trim(), out count)) {
            return null;
        }
        return new java.lang.Integer(count);
    }

    /// <summary>
    /// On the version-8 path, runs the per-position key query for each position from 1 to the
    /// largest key size and appends every returned row in order. Positions whose query fails or is
    /// cancelled are skipped. A count of 3 runs the query with positions 1, 2 and 3, a count of 0
    /// runs none and gives an empty result, and an unknown count gives an error result. Otherwise a
    /// single information_schema query runs, and its failure or cancel yields an empty rowset
    /// instead of an error.
    /// </summary>
    private SqlRowsetResult getPkCols(bool buggyDatabase) {
        MetadataSqlRetriever _this = this;
        if (buggyDatabase) {
            SqlRowset rowset = SqlRowset.EMPTY;
            java.lang.Integer maxKeyCnt = _this.tryGetMaximumKeyCnt();
            if (maxKeyCnt == null) {
                return SqlRowsetResult.createError();
            }
            for (int ix = 1; ix <= maxKeyCnt.intValue(); ix++) {
                String alteredPKsSql = MetadataSqlStmts.getListPkColumnsSQL(ix);
                SqlRowsetResult rowsetResult = doExec(alteredPKsSql);
                if (isBreak(rowsetResult)) {
                    continue;
                }
                SqlRowset newrowset = getSqlRowset(rowsetResult);
                for (int ixx = 0; ixx < newrowset.size(); ixx++) {
                    rowset = rowset.add(newrowset.@get(ixx));
                }
            }
            return SqlRowsetResult.createResult(rowset);
        } else {
            SqlRowsetResult fixedPKsSql = doExec(MetadataSqlStmts.LIST_PK_COLUMNS_SQL_2005);
            return isBreak(fixedPKsSql) ? SqlRowsetResult.createResult(SqlRowset.EMPTY) : SqlRowsetResult.createResult(getSqlRowset(fixedPKsSql));
        }
    }

    /// <summary>
    /// Runs one statement with DataLimit.createAll and folds the driver outcome into a
    /// SqlRowsetResult. Connection and SQL errors both become error, cancel stays cancel, data
    /// becomes a result, and any other outcome throws.
    /// </summary>
    private SqlRowsetResult doExec(String sql) {
        SQLQueryResult queryResult = driver.executeQuery(sql,
                                                DataLimit.createAll());
        if (queryResult.isConnectionError()) {
            return SqlRowsetResult.createError();
        }
        if (queryResult.isSqlError()) {
            return SqlRowsetResult.createError();
        }
        if (queryResult.isCancel()) {
            return SqlRowsetResult.createCancel();
        }
        if (queryResult.isData()) {
            return SqlRowsetResult.createResult(queryResult.asData());
        }
        throw Err.errM(queryResult);
    }

    /// <summary>
    /// Tables are built from table columns together with routine result columns. Keys are first
    /// listed from constraints with empty column lists, then passed to MetadataUtil.updateKeys
    /// along with the foreign-key rowset and both key column rowsets, so getKeys must run before
    /// that call.
    /// </summary>
    private InformationSchema asInformationSchema(ColumnsRowset columns,
                                          ConstraintsRowset constraints,
                                          ForeignKeysRowset foreignKeys,
                                          KeyColumnsRowset fkCols,
                                          KeyColumnsRowset pkCols,
                                          RoutinesRowset routines,
                                          ParametersRowset parameters,
                                          ColumnsRowset resultTables) {
        MetadataSqlRetriever _this = this;
        ISIndexedTables tables = MetadataUtil.getTables(columns, resultTables);
        ISIndexedFunctions functions = _this.getFunctions(routines, parameters, resultTables);
        ISKeys keys = _this.getKeys(constraints);
        ISIndexedKeys indexedKeys = MetadataUtil.updateKeys(keys, foreignKeys, pkCols, fkCols);

        return InformationSchema.create(tables, indexedKeys, functions);
    }

    /// <summary>
    /// Builds one function per routine, then hands them, together with the parameter rowset, to
    /// MetadataUtil.addParameters.
    /// </summary>
    private ISIndexedFunctions getFunctions(RoutinesRowset routines,
                                          ParametersRowset parameters,
                                          ColumnsRowset resultTables) {
        MetadataSqlRetriever _this = this;
        ISIndexedFunctions ret = _this.createFunctions(routines);
        ret = MetadataUtil.addParameters(ret, parameters);
        return ret;
    }

    /// <summary>
    /// Every routine is appended to funcs, duplicates included, so ix always equals the function's
    /// position in funcs. The name index keeps only the first position per qualified name. Routines
    /// A, B, A give three functions, an index of A to 0 and B to 1, and one duplicate warning for
    /// the third row.
    /// </summary>
    private ISIndexedFunctions createFunctions(RoutinesRowset routines) {
        ISFunctions funcs = ISFunctions.EMPTY;
        QNameIndex index = QNameIndex.EMPTY;
        int max = routines.size();

        for (int ix = 0; ix < max; ix++) {
            RoutinesRow row = routines.@get(ix);
            ISQName routineName = ISQName.create(
                    row.getRoutine_name(),
                    row.getRoutine_schema(),
                    null);
            ISFunction function = ISFunction.create(routineName,
                    ISParameters.EMPTY,
                    row.getDatatype(),
                    null);
            funcs = funcs.add(function);
            if (QNameUtils.hasQName(index, routineName)) {
                MetadataUtil.warn(routineName, "Duplicated routine name");
                continue;
            }
            index = QNameUtils.putEntry(index, routineName, ix);
        }
        return ISIndexedFunctions.create(funcs, index);
    }

    /// <summary>
    /// Creates one key per constraint row whose type tryMkKind recognises, each with an empty
    /// column list; rows of any other type are dropped without a warning.
    /// </summary>
    private ISKeys getKeys(ConstraintsRowset rowset) {
        MetadataSqlRetriever _this = this;
        ISKeys ret = ISKeys.EMPTY;
        for (int ix = 0; ix < rowset.size(); ix++) {
            ConstraintsRow row = rowset.@get(ix);
            ISQName name = ISQName.create(row.getTcName(),
                                 row.getTcSchema(),
                                 null);
            ISQName tableName = ISQName.create(row.getTableName(),
                                 row.getTableSchema(),
                                 null);
            ISKeyType kind = _this.tryMkKind(row.getTcType());
            if (kind == null) {
                continue;
            }
            ret = ret.add(ISKey.create(name,
                                     tableName,
                                     ColumnNameList.EMPTY,
                                     kind));
        }
        return ret;
    }

    /// <summary>
    /// Uses an exact, case-sensitive string match, so a null or unknown type gives null. A foreign
    /// key's referenced name is created here with an empty name and schema.
    /// </summary>
    private ISKeyType tryMkKind(String type) {
        return
            "PRIMARY KEY".Equals(type) ? ISKeyType.createPrimary() :
            "UNIQUE".Equals(type) ? ISKeyType.createUnique() :
            "FOREIGN KEY".Equals(type) ? ISKeyType.createForeign(ISQName.create("", "", null)) :
            null;
    }

    /// <summary>
    /// Executes the procedure through the driver and lets QueryMetadataHelper read column metadata
    /// from that execution's result.
    /// </summary>
    public virtual ISColumnsResult retrieveProcMetadata(SqlProc proc) {
        SQLProcQueryResult procQueryResult = this.driver.executeProc(
                ProcExecStmt.create(proc));
        return QueryMetadataHelper.retrieveProcMetadata(procQueryResult);
    }

    /// <summary>
    /// With executeOnly, the query runs under DataLimit.createForTest and getDummyMeta builds the
    /// result from that run. Otherwise the driver's query-metadata call is used, and its result is
    /// read with the MSSQL format.
    /// </summary>
    public virtual QueryMetaRes retrieveQueryMetadata(String query, bool executeOnly) {
        if (executeOnly) {
            return QueryMetadataHelper.getDummyMeta(this.driver.executeQuery(query, DataLimit.createForTest()));
        } else {
            SQLMetadataQueryResult queryResult = this.driver.getQueryMetadata(query);
            return QueryMetadataHelper.retrieveQueryMetadata(queryResult, SqlFormatType.createMssql());
        }
    }
}
}
