/*
 * Turns the outcome of a metadata query into a column description for the caller.
 * retrieveQueryMetadata passes SQL errors, connection errors and cancels straight through as the
 * matching QueryMetaRes kinds. For data, it first checks the column names as returned, then makes
 * the names unique and fills empty ones, then builds one typed result column per column with the
 * preparer chosen by the SQL format. retrieveProcMetadata applies the same renaming to a
 * procedure's single rowset but returns untyped ISColumns. getDummyMeta returns an empty column
 * array whatever data came back. Any result kind not handled in these methods raises Err.errM.
 */
using genrap.odl.intf.types.misc;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.sql;

using ocean.common;

using genrap.odl_sql.metadata.types;


namespace genrap.odl_sql.metadata.impl
{
    public class QueryMetadataHelper
    {
        /// <summary>
        /// Base for columns that come back with an empty name. genName always appends a number to
        /// it, so the first such column becomes "col1".
        /// </summary>
        private const string COL_NAME_PREFIX = "col";

        /// <summary>
        /// The error branches return before any column work, so cols keeps its EMPTY start value
        /// only on paths that never reach the loop.
        /// </summary>
        public static QueryMetaRes retrieveQueryMetadata(SQLMetadataQueryResult res, SqlFormatType sqlFormatType)
        {
            ColsMetadata cols = ColsMetadata.EMPTY;

            if (res.isSqlError())
            {
                return QueryMetaRes.createSqlError(res.asSqlError());
            }
            else if (res.isConnectionError()) 
            {
                return QueryMetaRes.createConnError();
            }
            else if (res.isCancel()) 
            {
                return QueryMetaRes.createCancel();
            }
            else if (res.isData())
            {
                cols = res.asData();
            } 
            else 
            {
            	throw Err.errM(res);
            }

            // The checks run on the names exactly as the query returned them, so a repeated name
            // is reported as a query error and is not quietly suffixed by generateColNames.
            genrap.odl.intf.types.misc.QuerySpecErr qse = tryFindErr(cols);
            if (qse != null)
            {
                return QueryMetaRes.createQueryErr(qse);
            }

            cols = generateColNames(cols);

            genrap.odl.intf.types.erschema.SPResultColArray arr = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
            int colsCount = cols.size();
            for (int i = 0;i < colsCount; i++)
            {
                ColMetadata curCol = cols.get(i);
                ISColumn isCol = ISColumn.create(curCol.getName(), curCol.getTypeName(), curCol.getIsNullable(), null);
                genrap.odl.intf.types.erschema.FieldAttrType attrT;
                // MSSQL, DB2 and ODBC share ODDLPreparer and Oracle has its own. Any other format
                // throws, and that throw aborts the whole result, not just the column.
                if (sqlFormatType.isMssql() || sqlFormatType.isDb2() || sqlFormatType.isOdbc())
                {
                    attrT = ODDLPreparer.tryMkType(isCol);
                }
                else if (sqlFormatType.isOracle())
                {
                    attrT = OracleODDLPreparer.tryMkType(isCol);
                }
                else
                {
                    throw Err.errM(sqlFormatType);
                }

                // A column whose type the preparer cannot map does not fail the query. It gets an
                // error data type instead, so it still keeps its place and name in the array.
                if (attrT == null)
                {
                    attrT = genrap.odl.intf.types.erschema.FieldAttrType.create(genrap.odl.intf.types.datatypes.DataType.createError(), true);
                }
                arr = arr.add(genrap.odl.intf.types.erschema.SPResultCol.create(isCol.getName(), attrT, isCol.getDatatype(), false));
            }

            return QueryMetaRes.createResult(arr);
        }

        /// <summary>
        /// Renames columns in order, so that no name repeats one given to an earlier column.
        /// Example: "a", "", "a" become "a", "col1", "a1".
        /// </summary>
        private static ColsMetadata generateColNames(ColsMetadata colsMeta)
        {
            UsedNames usedCols = UsedNames.EMPTY;
            int cnt = colsMeta.size();
            for (int i = 0; i < cnt; i++)
            {
                ColMetadata curCol = colsMeta.get(i);
                string realName = curCol.getName();
                realName = genName(realName, usedCols);
                // The generated name is recorded, not the original one. A later column literally
                // named "col1" therefore becomes "col11" if "col1" was already handed out.
                usedCols = usedCols.put(realName, realName);
                curCol = curCol.setName(realName);
                colsMeta = colsMeta.put(i, curCol);
            }
            return colsMeta;
        }

        /// <summary>
        /// A non-empty name that is still unused is returned unchanged. An empty or taken name gets
        /// the smallest free numeric suffix from 1 upward; for example, "x" with "x" and "x1" taken
        /// gives "x2".
        /// </summary>
        private static string genName(string baseName, UsedNames usedCols)
        {
            if (baseName.Length == 0)
            {
                baseName = COL_NAME_PREFIX;
            }
            else if (!usedCols.hasKey(baseName))
            {
                return baseName;
            }
            int ix = 1;
            string resName = baseName + ix;
            while (usedCols.hasKey(resName))
            {
                ix++;
                resName = baseName + ix;
            }
            return resName;
        }

        /// <summary>
        /// Returns only the first problem found. Uniqueness is checked across all columns before
        /// any identifier is validated, and null means both checks passed.
        /// </summary>
        private static genrap.odl.intf.types.misc.QuerySpecErr tryFindErr(ColsMetadata colsMeta)
        {
            genrap.odl.intf.types.misc.QuerySpecErr qse = tryFindUniqueNamesError(colsMeta);
            if (qse != null)
            {
                return qse;
            }

            qse = tryFindWrongSqlIdents(colsMeta);
            if (qse != null)
            {
                return qse;
            }

            return null;
        }

                /// <summary>
                /// Returns the first name that exactly matches an earlier column's name, with the
                /// later column's name in the error.
                /// </summary>
                private static genrap.odl.intf.types.misc.QuerySpecErr tryFindUniqueNamesError(ColsMetadata colsMeta)
        {
            UsedNames usedCols = UsedNames.EMPTY;
            int cnt = colsMeta.size();
            for (int i = 0; i < cnt; i++)
            {
                ColMetadata curCol = colsMeta.get(i);
                string curColName = curCol.getName();

                if (usedCols.hasKey(curColName))
                {
                    return genrap.odl.intf.types.misc.QuerySpecErr.createNamesNotUnique(curColName);
                }

                usedCols = usedCols.put(curColName, curColName);
            }

            return null;
        }

        private static genrap.odl.intf.types.misc.QuerySpecErr tryFindWrongSqlIdents(ColsMetadata colsMeta)
        {
            int cnt = colsMeta.size();
            for (int i = 0; i < cnt; i++)
            {
                ColMetadata curCol = colsMeta.get(i);
                string curColName = curCol.getName();

                // A new validator is created for every column. The first name it rejects ends the
                // scan.
                if (!genrap.odl.ODLFactory.createValidator().isIdentValid(curColName))
                {
                    return genrap.odl.intf.types.misc.QuerySpecErr.createWrongCharsInIdent(curColName);
                }
            }

            return null;
        }

        /// <summary>
        /// Connection and SQL errors both collapse into a plain error here, with no SQL error
        /// details kept. Data must hold exactly one rowset; zero or several rowsets also give an
        /// error. Columns are renamed, but there is no uniqueness, identifier or type check.
        /// </summary>
        public static ISColumnsResult retrieveProcMetadata(SQLProcQueryResult result)
        {
            if (result.isConnectionError() || result.isSqlError())
            {
                return ISColumnsResult.createError();
            }
            if (result.isCancel())
            {
                return ISColumnsResult.createCancel();
            }
            if (result.isData())
            {
                SqlRowsetWithMetaArray arr = result.asData();
                if (arr.size() != 1)
                {
                    return ISColumnsResult.createError();
                }
                SqlRowsetWithMetadata obj = arr.get(0);
                ColsMetadata meta = obj.getColsMetadata();
                meta = generateColNames(meta);
                ISColumns ret = ISColumns.EMPTY;
                int cnt = meta.size();
                for (int i = 0; i < cnt; i++)
                {
                    ColMetadata curCol = meta.get(i);
                    // The final null leaves scale unset, as in retrieveQueryMetadata.
                    ret = ret.add(ISColumn.create(curCol.getName(), curCol.getTypeName(), curCol.getIsNullable(), null));
                }
                return ISColumnsResult.createResult(ret);
            }

            throw Err.errM(result);
        }

        /// <summary>
        /// Checks connection errors before SQL errors, so a result that reports both yields a
        /// connection error. Any returned rows or columns are ignored.
        /// </summary>
        public static QueryMetaRes getDummyMeta(SQLQueryResult result)
        {
            if (result.isConnectionError())
            {
                return QueryMetaRes.createConnError();
            }
            
            if (result.isSqlError())
            {
                return QueryMetaRes.createSqlError(result.asSqlError());
            }

            if (result.isData())
            {
                return QueryMetaRes.createResult(genrap.odl.intf.types.erschema.SPResultColArray.EMPTY);
            }

            if (result.isCancel())
            {
                return QueryMetaRes.createCancel();
            }
            
            throw Err.errM(result);
        }
    }
}
