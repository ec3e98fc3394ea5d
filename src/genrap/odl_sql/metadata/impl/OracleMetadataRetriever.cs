/*
 * Builds an entity-relationship schema for an Oracle database by running the eight dictionary
 * queries through an SQLDriver and turning their rows into tables, keys and functions.
 * retrieveMetadata runs the queries in a fixed order, converts each raw rowset into a typed rowset
 * by column position, and hands them to asInformationSchema. That step builds the table list from
 * plain columns, from function result columns and from nested function arguments, builds functions
 * with their parameters, and builds keys that MetadataUtil.updateKeys then completes. Every
 * collection is rebuilt through add and put calls whose results are reassigned, and a QNameIndex
 * maps each qualified name to its position in the list. Query metadata for single statements goes
 * straight to the driver.
 */
using System;

namespace genrap.odl_sql.metadata.impl
{
  /// <summary>
  /// Oracle implementation of MetadataRetriever; the only state is the driver passed in at
  /// construction.
  /// </summary>
  public class OracleMetadataRetriever : genrap.odl_sql.metadata.intf.MetadataRetriever
  {
    public OracleMetadataRetriever(genrap.odl_sql.sql.connection.SQLDriver driver)
    {
      this.driver = driver;
    }

    /// <summary>
    /// Any failed, cancelled or unexpected query result makes getSqlRowset throw, so a partial
    /// schema is never returned.
    /// </summary>
    public virtual genrap.odl.intf.types.erschema.ODDLSchemaResult retrieveMetadata()
    {
      OracleMetadataRetriever __this = this;

      // The position of each query in this array is the index read back below through results.get,
      // so the two lists must be kept in the same order.
      genrap.odl_sql.sql.types.SqlRowsetResultArray results = this.executeQueries(new System.String[] { OracleMetadataQueries.LIST_COLUMNS_SQL, OracleMetadataQueries.LIST_CONSTRAINTS_SQL, OracleMetadataQueries.LIST_FOREIGN_KEYS_SQL, OracleMetadataQueries.LIST_FK_COLUMNS_SQL, OracleMetadataQueries.LIST_PK_COLUMNS_SQL, OracleMetadataQueries.LIST_ROUTINES_SQL, OracleMetadataQueries.LIST_PARAMETERS_SQL, OracleMetadataQueries.LIST_RESULT_TABLES_SQL });

      genrap.odl_sql.metadata.types.OracleColumnsRowset columns = __this.asColumnsRowset(getSqlRowset(results.get(0)));

      genrap.odl_sql.metadata.types.ConstraintsRowset constraints = MetadataRowsetHelper.asConstraintsRowset(getSqlRowset(results.get(1)));

      genrap.odl_sql.metadata.types.ForeignKeysRowset foreignKeys = MetadataRowsetHelper.asForeignKeysRowset(getSqlRowset(results.get(2)));

      genrap.odl_sql.metadata.types.KeyColumnsRowset fkCols = MetadataRowsetHelper.asKeyColumnsRowset(getSqlRowset(results.get(3)));

      genrap.odl_sql.metadata.types.KeyColumnsRowset pkCols = MetadataRowsetHelper.asKeyColumnsRowset(getSqlRowset(results.get(4)));

      genrap.odl_sql.metadata.types.OracleRoutinesRowset routines = __this.asRoutinesRowset(getSqlRowset(results.get(5)));

      genrap.odl_sql.metadata.types.OracleParametersRowset parameters = __this.asParametersRowset(getSqlRowset(results.get(6)));

      // Function result columns reuse the column rowset type, so they can be merged into the same
      // table list as plain columns.
      genrap.odl_sql.metadata.types.OracleColumnsRowset resultTables = __this.asFuncitonColumnsRowset(getSqlRowset(results.get(7)));

      genrap.odl_sql.metadata.types.InformationSchema information = __this.asInformationSchema(columns, constraints, foreignKeys, fkCols, pkCols, routines, parameters, resultTables);

      return genrap.odl.intf.types.erschema.ODDLSchemaResult.createSchema(OracleODDLPreparer.prepareODDL(information));
    }

    /// <summary>
    /// Throws for an error, for a cancel and for any other non-result case; a rowset is returned
    /// only when the result holds data.
    /// </summary>
    private static genrap.odl_sql.sql.types.SqlRowset getSqlRowset(genrap.odl_sql.sql.types.SqlRowsetResult result)
    {
      if (result.isError()) throw ocean.common.Err.err();
      if (result.isCancel()) throw ocean.common.Err.err();
      if (result.isResult()) return result.asResult();
      throw ocean.common.Err.errM(result);
    }

    /// <summary>
    /// Runs the queries one by one and records one result per query, so result i always belongs to
    /// query i. Connection and SQL errors are stored as error results rather than thrown, which
    /// lets every query run before getSqlRowset checks them.
    /// </summary>
    private genrap.odl_sql.sql.types.SqlRowsetResultArray executeQueries(System.String[] queries)
    {
      genrap.odl_sql.sql.types.SqlRowsetResultArray results = genrap.odl_sql.sql.types.SqlRowsetResultArray.EMPTY;
      for (int i = 0;
          i < queries.Length; i++)
      {
        System.String query = queries[i];
        ocean.common.Err.errN(query);
        genrap.odl_sql.sql.types.SQLQueryResult qres = this.driver.executeQuery(query, genrap.odl_sql.sql.types.DataLimit.createAll());
        if (qres.isConnectionError() || qres.isSqlError())
        {
          results = results.add(genrap.odl_sql.sql.types.SqlRowsetResult.createError());
        }
        else {
          if (qres.isCancel())
          {
            results = results.add(genrap.odl_sql.sql.types.SqlRowsetResult.createCancel());
          }
          else {
            if (qres.isData()) {
              results = results.add(genrap.odl_sql.sql.types.SqlRowsetResult.createResult(qres.asData()));
            }
            else {
              // A query result that is neither an error, a cancel nor data stops the whole run.
              throw ocean.common.Err.errM(qres);
            }
          }
        }
      }
      return results;
    }

    /// <summary>
    /// Tables come from three sources and functions from two; keys start with empty column lists
    /// that updateKeys fills from the primary and foreign key column rows.
    /// </summary>
    private genrap.odl_sql.metadata.types.InformationSchema asInformationSchema(genrap.odl_sql.metadata.types.OracleColumnsRowset columns, genrap.odl_sql.metadata.types.ConstraintsRowset constraints, genrap.odl_sql.metadata.types.ForeignKeysRowset foreignKeys, genrap.odl_sql.metadata.types.KeyColumnsRowset fkCols, genrap.odl_sql.metadata.types.KeyColumnsRowset pkCols, genrap.odl_sql.metadata.types.OracleRoutinesRowset routines, genrap.odl_sql.metadata.types.OracleParametersRowset parameters, genrap.odl_sql.metadata.types.OracleColumnsRowset resultTables)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.ISIndexedTables tables = __this.getTables(columns, resultTables, parameters);
      genrap.odl_sql.metadata.types.ISIndexedFunctions functions = __this.getFunctions(routines, parameters, resultTables);
      genrap.odl_sql.metadata.types.ISKeys keys = __this.getKeys(constraints);
      genrap.odl_sql.metadata.types.ISIndexedKeys indexedKeys = genrap.odl_sql.metadata.util.MetadataUtil.updateKeys(keys, foreignKeys, pkCols, fkCols);

      return genrap.odl_sql.metadata.types.InformationSchema.create(tables, indexedKeys, functions);
    }

    /// <summary>
    /// Functions must exist before parameters are added, because addParameters finds each function
    /// by looking up its qualified name in the index built here.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedFunctions getFunctions(genrap.odl_sql.metadata.types.OracleRoutinesRowset routines, genrap.odl_sql.metadata.types.OracleParametersRowset parameters, genrap.odl_sql.metadata.types.OracleColumnsRowset resultTables)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.ISIndexedFunctions functions = __this.createFunctions(routines);
      functions = __this.addParameters(functions, parameters);
      return functions;
    }

    /// <summary>
    /// Appends one function per routine row, so loop index i equals that function's position in the
    /// list. A repeated qualified name still adds a function but keeps the index pointing at the
    /// first one, so later parameters attach only to that first entry.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedFunctions createFunctions(genrap.odl_sql.metadata.types.OracleRoutinesRowset routines)
    {
      genrap.odl_sql.metadata.types.ISFunctions functions = genrap.odl_sql.metadata.types.ISFunctions.EMPTY;
      genrap.odl_sql.metadata.types.QNameIndex index = genrap.odl_sql.metadata.types.QNameIndex.EMPTY;
      for (int size = routines.size(), i = 0;
          i < size; i++)
      {
        genrap.odl_sql.metadata.types.OracleRoutinesRow row = routines.get(i);
        genrap.odl_sql.metadata.types.ISQName qname = genrap.odl_sql.metadata.types.ISQName.create(row.getFunction_name(), row.getFunction_schema(), row.tryGetFunction_package());
        genrap.odl_sql.metadata.types.ISFunction function = genrap.odl_sql.metadata.types.ISFunction.create(qname, genrap.odl_sql.metadata.types.ISParameters.EMPTY, row.getDatatype(), row.tryGetDataScale());
        functions = functions.add(function);
        if (genrap.odl_sql.metadata.util.QNameUtils.hasQName(index, qname))
        {
          genrap.odl_sql.metadata.util.MetadataUtil.warn(qname, "Duplicated routine name");
        }
        else {
          index = genrap.odl_sql.metadata.util.QNameUtils.putEntry(index, qname, i);
        }
      }
      return genrap.odl_sql.metadata.types.ISIndexedFunctions.create(functions, index);
    }

    /// <summary>
    /// Adds only top-level arguments: position "0" is skipped, and so is any row whose data level
    /// is not "0", since nested rows describe record fields. Because the parameter query is ordered
    /// by position, each function's parameters are appended in declared order.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedFunctions addParameters(genrap.odl_sql.metadata.types.ISIndexedFunctions indexedFuncs, genrap.odl_sql.metadata.types.OracleParametersRowset parameters)
    {
      genrap.odl_sql.metadata.types.ISFunctions functions = indexedFuncs.getFunctions();
      genrap.odl_sql.metadata.types.QNameIndex index = indexedFuncs.getIndex();
      for (int i = 0;
          i < parameters.size(); i++)
      {
        genrap.odl_sql.metadata.types.OracleParametersRow row = parameters.get(i);
        if (!System.String.Equals(row.getPosition(), "0") && System.String.Equals(row.getData_level(), "0"))
        {
          genrap.odl_sql.metadata.types.ISQName qname = genrap.odl_sql.metadata.types.ISQName.create(row.getFunction_name(), row.getFunction_schema(), row.tryGetFunction_package());
          int ix = genrap.odl_sql.metadata.util.QNameUtils.tryGetEntry(index, qname);
          // A parameter whose function was not indexed is reported and dropped.
          if (ix == -1)
          {
            genrap.odl_sql.metadata.util.MetadataUtil.warn(qname, "routine not found");
          }
          else {
            genrap.odl_sql.metadata.types.ISFunction function = functions.get(ix);
            genrap.odl_sql.metadata.types.ISParameters parms = function.getParameters();
            genrap.odl_sql.metadata.types.ISParameter parm = genrap.odl_sql.metadata.types.ISParameter.create(row.getParameter_name(), row.getData_type(), row.getParameter_mode(), row.tryGetDataScale());
            parms = parms.add(parm);
            function = function.setParameters(parms);
            functions = functions.put(ix, function);
          }
        }
      }
      return genrap.odl_sql.metadata.types.ISIndexedFunctions.create(functions, index);
    }

    /// <summary>
    /// Builds one key per constraint row, qualified by constraint name and schema and tied to its
    /// table; the column list starts empty.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISKeys getKeys(genrap.odl_sql.metadata.types.ConstraintsRowset rowset)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.ISKeys keys = genrap.odl_sql.metadata.types.ISKeys.EMPTY;
      for (int i = 0;
          i < rowset.size(); i++)
      {
        genrap.odl_sql.metadata.types.ConstraintsRow row = rowset.get(i);
        genrap.odl_sql.metadata.types.ISQName kqname = genrap.odl_sql.metadata.types.ISQName.create(row.getTcName(), row.getTcSchema(), null);
        genrap.odl_sql.metadata.types.ISQName tableQname = genrap.odl_sql.metadata.types.ISQName.create(row.getTableName(), row.getTableSchema(), null);
        genrap.odl_sql.metadata.types.ISKeyType kind = __this.tryMkKind(row.getTcType());
        // Constraint types other than P, U and R produce no key and are skipped.
        if (kind == null) {
          continue;
        }
        keys = keys.add(genrap.odl_sql.metadata.types.ISKey.create(kqname, tableQname, genrap.odl_sql.metadata.types.ColumnNameList.EMPTY, kind));
      }
      return keys;
    }

    /// <summary>
    /// Maps an Oracle constraint type letter to a key kind and returns null for any other letter. A
    /// foreign key is created with an empty referenced name here.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISKeyType tryMkKind(System.String type)
    {
      if (System.String.Equals(OracleMetadataRetriever.CONSTRAINT_TYPE_PRIMARY_KEY, type))
      {
        return genrap.odl_sql.metadata.types.ISKeyType.createPrimary();
      }
      else {
        if (System.String.Equals(OracleMetadataRetriever.CONSTRAINT_TYPE_UNIQUE_KEY, type))
        {
          return genrap.odl_sql.metadata.types.ISKeyType.createUnique();
        }
        else {
          if (System.String.Equals(OracleMetadataRetriever.CONSTRAINT_TYPE_FOREIGN_KEY, type))
          {
            return genrap.odl_sql.metadata.types.ISKeyType.createForeign(genrap.odl_sql.metadata.types.ISQName.create("", "", null));
          }
          else {
            return null;
          }
        }
      }
    }

    /// <summary>
    /// Order matters: plain tables are added first with isReturnTable false, then function result
    /// tables with true, then tables built from nested arguments, which are skipped for any
    /// function name already indexed by the earlier passes.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedTables getTables(genrap.odl_sql.metadata.types.OracleColumnsRowset rowset, genrap.odl_sql.metadata.types.OracleColumnsRowset resultTables, genrap.odl_sql.metadata.types.OracleParametersRowset parameters)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.ISIndexedTables indexed = genrap.odl_sql.metadata.types.ISIndexedTables.create(genrap.odl_sql.metadata.types.ISTables.EMPTY, genrap.odl_sql.metadata.types.QNameIndex.EMPTY);
      indexed = __this.addTables(indexed, rowset, false);
      indexed = __this.addTables(indexed, resultTables, true);
      indexed = __this.addTables(indexed, parameters);
      return indexed;
    }

    /// <summary>
    /// Adds each row's column to its table, creating the table the first time its qualified name
    /// appears. The new entry is indexed at tables.size() before the add, which is the position the
    /// new table takes. Rows for one name need not be adjacent, since the index finds the table
    /// wherever it sits.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedTables addTables(genrap.odl_sql.metadata.types.ISIndexedTables indexed, genrap.odl_sql.metadata.types.OracleColumnsRowset rowset, bool isReturnTable)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.ISTables tables = indexed.getTables();
      genrap.odl_sql.metadata.types.QNameIndex index = indexed.getIndex();
      for (int i = 0;
          i < rowset.size(); i++)
      {
        genrap.odl_sql.metadata.types.OracleColumnsRow row = rowset.get(i);
        genrap.odl_sql.metadata.types.ISQName qname = genrap.odl_sql.metadata.types.ISQName.create(row.getTableName(), row.getTableSchema(), row.tryGetTablePackage());
        if (!genrap.odl_sql.metadata.util.QNameUtils.hasQName(index, qname))
        {
          index = genrap.odl_sql.metadata.util.QNameUtils.putEntry(index, qname, tables.size());
          tables = tables.add(genrap.odl_sql.metadata.types.ISTable.create(qname, genrap.odl_sql.metadata.types.ISColumns.EMPTY, isReturnTable));
        }
        int ix = genrap.odl_sql.metadata.util.QNameUtils.tryGetEntry(index, qname);
        if (ix == -1)
        {
          genrap.odl_sql.metadata.util.MetadataUtil.warn(qname, "table not found");
        }
        else {
          tables = __this.addColumn(tables, ix, getISColumn(row));
        }
      }
      return genrap.odl_sql.metadata.types.ISIndexedTables.create(tables, index);
    }

    /// <summary>
    /// Scans parameter rows in query order and treats them as a small state machine: noTableName
    /// holds the previous row's name, addTable marks a table still being gathered and tabColumns
    /// holds its columns so far. processParameter flushes the gathered table when the function name
    /// changes.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedTables addTables(genrap.odl_sql.metadata.types.ISIndexedTables indexed, genrap.odl_sql.metadata.types.OracleParametersRowset parameters)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.ISQName noTableName = genrap.odl_sql.metadata.types.ISQName.create("", "", null);
      int count = parameters.size();
      bool retArgs = false;
      bool addTable = false;
      genrap.odl_sql.metadata.types.ISColumns tabColumns = genrap.odl_sql.metadata.types.ISColumns.EMPTY;
      for (int i = 0;
          i < count; i++)
      {
        genrap.odl_sql.metadata.types.OracleParametersRow curRow = parameters.get(i);
        genrap.odl_sql.metadata.types.ISQName curName = genrap.odl_sql.metadata.types.ISQName.create(curRow.getFunction_name(), curRow.getFunction_schema(), curRow.tryGetFunction_package());
        genrap.odl_sql.metadata.types.ParameterTableResult pr = __this.processParameter(indexed, noTableName, curName, curRow, tabColumns, addTable, retArgs);
        noTableName = curName;
        retArgs = pr.getReturnArgs();
        addTable = pr.getAddTable();
        tabColumns = pr.getTableColumns();
        indexed = pr.getIndexed();
      }
      // The last function in the rowset has no following row to trigger its flush, so any pending
      // table is added here.
      if (addTable)
      {
        indexed = __this.addTable(indexed, genrap.odl_sql.metadata.types.ISTable.create(noTableName, tabColumns, true));
      }
      return indexed;
    }

    /// <summary>
    /// Collects the fields of a function that returns a table of records. With rows in order
    /// (position 0, level 0, TABLE), (level 1, PL/SQL RECORD), (level 2, A), (level 2, B), the
    /// first row starts an empty column list, the level-1 row keeps collecting because its type
    /// contains RECORD, and A and B become columns. When the next function's row arrives, the
    /// previous function is added as a table with columns A and B.
    /// </summary>
    private genrap.odl_sql.metadata.types.ParameterTableResult processParameter(genrap.odl_sql.metadata.types.ISIndexedTables indexed, genrap.odl_sql.metadata.types.ISQName prevName, genrap.odl_sql.metadata.types.ISQName qname, genrap.odl_sql.metadata.types.OracleParametersRow row, genrap.odl_sql.metadata.types.ISColumns tableColumns, bool addTable, bool returnArgs)
    {
      OracleMetadataRetriever __this = this;
      System.String dataLevel = row.getData_level();
      // Upper-casing lets the TABLE and RECORD checks match whatever case the driver returns.
      System.String dataType = row.getData_type().ToUpper();
      System.String position = row.getPosition();
      if (!genrap.odl_sql.metadata.util.QNameUtils.hasQName(indexed.getIndex(), qname))
      {
        // A change of name ends the previous function, so its gathered table is added before this
        // row is handled.
        if (!prevName.eq(qname))
        {
          if (addTable)
          {
            addTable = false;
            indexed = __this.addTable(indexed, genrap.odl_sql.metadata.types.ISTable.create(prevName, tableColumns, true));
          }
        }
        // A level-0 row is either the TABLE return value, which starts a new collection, or an
        // ordinary argument, which ends collecting for the rows after it.
        if (System.String.Equals(dataLevel, "0"))
        {
          if (System.String.Equals(position, "0") && System.String.Equals(dataType, "TABLE"))
          {
            tableColumns = genrap.odl_sql.metadata.types.ISColumns.EMPTY;
            returnArgs = true;
            addTable = true;
          }
          else {
            returnArgs = false;
          }
        }
        if (returnArgs)
        {
          if (System.String.Equals(dataLevel, "1"))
          {
            // A level-1 element that is not a record type stops collection, so the table is added
            // with no columns.
            if (dataType.IndexOf("RECORD", StringComparison.Ordinal) == -1)
            {
              returnArgs = false;
            }
          }
          else {
            if (System.String.Equals(dataLevel, "2"))
            {
              tableColumns = tableColumns.add(__this.getISColumn(row));
            }
          }
        }
      }
      else {
        // A function already present as a table from an earlier pass is never built again from its
        // arguments.
        addTable = false;
      }
      return genrap.odl_sql.metadata.types.ParameterTableResult.create(returnArgs, addTable, indexed, tableColumns);
    }

    /// <summary>
    /// Indexes the table at the current list size before appending, so the index points at the new
    /// table.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISIndexedTables addTable(genrap.odl_sql.metadata.types.ISIndexedTables indexed, genrap.odl_sql.metadata.types.ISTable table)
    {
      genrap.odl_sql.metadata.types.QNameIndex index = genrap.odl_sql.metadata.util.QNameUtils.putEntry(indexed.getIndex(), table.getName(), indexed.getTables().size());
      genrap.odl_sql.metadata.types.ISTables tables = indexed.getTables().add(table);
      return genrap.odl_sql.metadata.types.ISIndexedTables.create(tables, index);
    }

    /// <summary>
    /// Columns built from function arguments are never nullable and carry no scale.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISColumn getISColumn(genrap.odl_sql.metadata.types.OracleParametersRow row)
    {
      return genrap.odl_sql.metadata.types.ISColumn.create(row.getParameter_name(), row.getData_type(), false, null);
    }

    /// <summary>
    /// Replaces the table at ix with a copy holding the extra column and returns the updated list.
    /// </summary>
    private genrap.odl_sql.metadata.types.ISTables addColumn(genrap.odl_sql.metadata.types.ISTables tables, int ix, genrap.odl_sql.metadata.types.ISColumn col)
    {
      genrap.odl_sql.metadata.types.ISTable table = tables.get(ix);
      genrap.odl_sql.metadata.types.ISColumns columns = table.getColumns();
      columns = columns.add(col);
      table = table.setColumns(columns);
      return tables.put(ix, table);
    }

    private static genrap.odl_sql.metadata.types.ISColumn getISColumn(genrap.odl_sql.metadata.types.OracleColumnsRow row)
    {
      // Nullable only when the flag equals "Y" exactly; any other value, including null, gives
      // false.
      bool nullable = System.String.Equals(OracleMetadataRetriever.NULLABLE_YES, row.getIsNullable());
      return genrap.odl_sql.metadata.types.ISColumn.create(row.getColName(), row.getDataType(), nullable, row.tryGetDataScale());
    }

    /// <summary>
    /// Maps the column query by position; plain tables have no package, so null is passed for it,
    /// and scale is read with tryGet.
    /// </summary>
    private genrap.odl_sql.metadata.types.OracleColumnsRowset asColumnsRowset(genrap.odl_sql.sql.types.SqlRowset rowset)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.OracleColumnsRowset result = genrap.odl_sql.metadata.types.OracleColumnsRowset.EMPTY;
      for (int i = 0;
          i < rowset.size(); i++)
      {
        genrap.odl_sql.sql.types.SqlRow row = rowset.get(i);
        genrap.odl_sql.metadata.types.OracleColumnsRow orow = genrap.odl_sql.metadata.types.OracleColumnsRow.create(__this.get(row, 0), __this.get(row, 1), null, __this.get(row, 2), __this.get(row, 3), __this.get(row, 4), __this.tryGet(row, 5));
        result = result.add(orow);
      }
      return result;
    }

    /// <summary>
    /// Maps the function result query, reading package from column 2 with tryGet and scale from
    /// column 9.
    /// </summary>
    private genrap.odl_sql.metadata.types.OracleColumnsRowset asFuncitonColumnsRowset(genrap.odl_sql.sql.types.SqlRowset rowset)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.OracleColumnsRowset result = genrap.odl_sql.metadata.types.OracleColumnsRowset.EMPTY;
      for (int i = 0;
          i < rowset.size(); i++)
      {
        genrap.odl_sql.sql.types.SqlRow row = rowset.get(i);
        genrap.odl_sql.metadata.types.OracleColumnsRow orow = genrap.odl_sql.metadata.types.OracleColumnsRow.create(__this.get(row, 0), __this.get(row, 1), __this.tryGet(row, 2), __this.get(row, 3), __this.get(row, 4), __this.get(row, 5), __this.tryGet(row, 9));
        result = result.add(orow);
      }
      return result;
    }

    private System.String get(genrap.odl_sql.sql.types.SqlRow row, int ix)
    {
      return MetadataRowsetHelper.get(row, ix);
    }

    private System.String tryGet(genrap.odl_sql.sql.types.SqlRow row, int ix)
    {
      return MetadataRowsetHelper.tryGet(row, ix);
    }

    /// <summary>
    /// Maps the routine query by position; columns 2 and 4 are read with tryGet and the rest with
    /// get.
    /// </summary>
    private genrap.odl_sql.metadata.types.OracleRoutinesRowset asRoutinesRowset(genrap.odl_sql.sql.types.SqlRowset rowset)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.OracleRoutinesRowset result = genrap.odl_sql.metadata.types.OracleRoutinesRowset.EMPTY;
      for (int i = 0;
          i < rowset.size(); i++)
      {
        genrap.odl_sql.sql.types.SqlRow row = rowset.get(i);
        genrap.odl_sql.metadata.types.OracleRoutinesRow orow = genrap.odl_sql.metadata.types.OracleRoutinesRow.create(__this.get(row, 1), __this.get(row, 0), __this.tryGet(row, 2), __this.get(row, 3), __this.tryGet(row, 4));
        result = result.add(orow);
      }
      return result;
    }

    /// <summary>
    /// Maps the parameter query by position; package and column 6 are read with tryGet and the
    /// others with get.
    /// </summary>
    private genrap.odl_sql.metadata.types.OracleParametersRowset asParametersRowset(genrap.odl_sql.sql.types.SqlRowset rowset)
    {
      OracleMetadataRetriever __this = this;
      genrap.odl_sql.metadata.types.OracleParametersRowset result = genrap.odl_sql.metadata.types.OracleParametersRowset.EMPTY;
      for (int i = 0;
          i < rowset.size(); i++)
      {
        genrap.odl_sql.sql.types.SqlRow row = rowset.get(i);
        genrap.odl_sql.metadata.types.OracleParametersRow orow = genrap.odl_sql.metadata.types.OracleParametersRow.create(__this.get(row, 1), __this.get(row, 0), __this.tryGet(row, 2), __this.get(row, 3), __this.get(row, 4), __this.get(row, 5), __this.get(row, 7), __this.get(row, 8), __this.tryGet(row, 6));
        result = result.add(orow);
      }
      return result;
    }

    /// <summary>
    /// Procedure metadata is not retrieved for Oracle; every call returns an error result.
    /// </summary>
    public virtual genrap.odl_sql.metadata.types.ISColumnsResult retrieveProcMetadata(genrap.odl_sql.sql.types.SqlProc proc)
    {
      return genrap.odl_sql.metadata.types.ISColumnsResult.createError();
    }

    /// <summary>
    /// When executeOnly is set, the query is run under the driver's test data limit and only dummy
    /// metadata is built from the outcome; otherwise the driver's metadata for the query is read in
    /// Oracle format.
    /// </summary>
    public virtual genrap.odl.intf.types.misc.QueryMetaRes retrieveQueryMetadata(System.String query, bool executeOnly)
    {
      if (executeOnly)
      {
        return genrap.odl_sql.metadata.impl.QueryMetadataHelper.getDummyMeta(this.driver.executeQuery(query, genrap.odl_sql.sql.types.DataLimit.createForTest()));
      }
      else {
        genrap.odl_sql.sql.types.SQLMetadataQueryResult res = this.driver.getQueryMetadata(query);
        return genrap.odl_sql.metadata.impl.QueryMetadataHelper.retrieveQueryMetadata(res, genrap.odl_sql.sql.types.SqlFormatType.createOracle(true));
      }
    }

    /// <summary>
    /// The only connection used for every query this class runs.
    /// </summary>
    private readonly genrap.odl_sql.sql.connection.SQLDriver driver;
    
    /// <summary>
    /// Oracle constraint type letters as returned in the constraint_type column.
    /// </summary>
    private const System.String CONSTRAINT_TYPE_FOREIGN_KEY = "R";
    
    private const System.String CONSTRAINT_TYPE_UNIQUE_KEY = "U";
    
    private const System.String CONSTRAINT_TYPE_PRIMARY_KEY = "P";
    
    /// <summary>
    /// Value of the nullable column that marks a column as nullable.
    /// </summary>
    private const System.String NULLABLE_YES = "Y";
  }
}
