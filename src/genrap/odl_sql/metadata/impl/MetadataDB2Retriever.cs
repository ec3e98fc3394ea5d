/*
 * Reads a DB2 catalog into an ODDL schema and answers procedure and query metadata requests for
 * DB2. retrieveMetadata runs the six catalog queries of MetadataDB2SqlStmts one after another and
 * stops at the first error or cancel. It then converts each rowset, builds an InformationSchema
 * from tables, keys and functions, prepares the ODDL and validates it. Keys are assembled in two
 * passes: primary-key rows first, then foreign-key rows that look up the keys the first pass
 * indexed. A QNameIndex maps each qualified key or routine name to its position in the matching
 * list.
 */
namespace genrap.odl_sql.metadata.impl
{
	using genrap.odl;
	using genrap.odl.intf.types.erschema;
	using genrap.odl_sql.metadata.intf;
	using genrap.odl_sql.metadata.types;
	using genrap.odl_sql.metadata.util;
	using genrap.odl_sql.sql.connection;
	using genrap.odl_sql.sql.types;
	using ocean.common;
	using QueryMetaRes = genrap.odl.intf.types.misc.QueryMetaRes;
	using System;
	
	public class MetadataDB2Retriever : MetadataRetriever
	{
		private readonly SQLDriver driver;
		
		public MetadataDB2Retriever(SQLDriver driver)
		{
			this.driver = driver;
		}
		
		public virtual ODDLSchemaResult retrieveMetadata()
		{
			// A failed or cancelled query returns at once through mkResult, so later queries are
			// never run. For example, a cancel on the primary-key query skips the routine,
			// parameter and result-table queries.
			SqlRowsetResult queryColumns = doExec(MetadataDB2SqlStmts.LIST_COLUMNS_SQL);
			if (isBreak(queryColumns))
			{
				return mkResult(queryColumns);
			}
			SqlRowsetResult queryFKColumns = doExec(MetadataDB2SqlStmts.LIST_FK_COLUMNS_SQL);
			if (isBreak(queryFKColumns))
			{
				return mkResult(queryFKColumns);
			}
			SqlRowsetResult queryPKColumns = doExec(MetadataDB2SqlStmts.LIST_PK_COLUMNS_SQL);
			if (isBreak(queryPKColumns))
			{
				return mkResult(queryPKColumns);
			}
			SqlRowsetResult queryRoutines = doExec(MetadataDB2SqlStmts.LIST_ROUTINES_SQL);
			if (isBreak(queryRoutines))
			{
				return mkResult(queryRoutines);
			}
			SqlRowsetResult queryParameters = doExec(MetadataDB2SqlStmts.LIST_PARAMETERS_SQL);
			if (isBreak(queryParameters))
			{
				return mkResult(queryParameters);
			}
			SqlRowsetResult queryResultTables = doExec(MetadataDB2SqlStmts.LIST_RESULT_TABLES_SQL);
			if (isBreak(queryResultTables))
			{
				return mkResult(queryResultTables);
			}
			// Conversion starts only after all six results passed isBreak. Any exception here, in
			// preparation or in validation propagates to ODDLRetriever.retrieveODDL, which logs it
			// and returns an error result.
			ColumnsRowset columns = MetadataRowsetHelper.asColumnsRowset(getSqlRowset(queryColumns));
			Db2FKColumnsRowset fkCols = this.asFKColumnsRowset(getSqlRowset(queryFKColumns));
			Db2PKColumnsRowset pkCols = this.asPKColumnsRowset(getSqlRowset(queryPKColumns));
			RoutinesRowset routines = MetadataRowsetHelper.asRoutinesRowset(getSqlRowset(queryRoutines));
			ParametersRowset parameters = MetadataRowsetHelper.asParametersRowset(getSqlRowset(queryParameters));
			ColumnsRowset resultTables = MetadataRowsetHelper.asColumnsRowset(getSqlRowset(queryResultTables));
			InformationSchema schema = this.asInformationSchema(columns, fkCols, pkCols, routines, parameters, resultTables);
			ODDLSchema oddl = ODDLPreparer.prepareODDL(schema);
			ODLFactory.createValidator().validateOddl(oddl);
			return ODDLSchemaResult.createSchema(oddl);
		}
		
		/// <summary>
		/// Reached only for results that isBreak already accepted, so within retrieveMetadata just
		/// the result branch runs. The error and cancel branches throw as a guard.
		/// </summary>
		private static SqlRowset getSqlRowset(SqlRowsetResult result)
		{
			if (result.isError())
			{
				throw Err.err();
			}
			if (result.isCancel())
			{
				throw Err.err();
			}
			SqlRowset rowset;
			if (result.isResult())
			{
				rowset = result.asResult();
			}
			else
			{
				throw Err.errM(result);
			}
			return rowset;
		}
		
		/// <summary>
		/// Called only for results isBreak flagged, that is error or cancel. A data result reaching
		/// this method throws instead of being wrapped.
		/// </summary>
		private static ODDLSchemaResult mkResult(SqlRowsetResult result)
		{
			ODDLSchemaResult oddlResult;
			if (result.isError())
			{
				oddlResult = ODDLSchemaResult.createError();
			}
			else if (result.isCancel())
			{
				oddlResult = ODDLSchemaResult.createCancel();
			}
			else
			{
				if (result.isResult())
				{
					throw Err.err();
				}
				throw Err.errM(result);
			}
			return oddlResult;
		}
		
		/// <summary>
		/// True for error and cancel, false for data. An unknown result variant throws rather than
		/// being read as either.
		/// </summary>
		private static bool isBreak(SqlRowsetResult result)
		{
			bool isBreak;
			if (result.isError())
			{
				isBreak = true;
			}
			else if (result.isCancel())
			{
				isBreak = true;
			}
			else if (result.isResult())
			{
				isBreak = false;
			}
			else
			{
				throw Err.errM(result);
			}
			return isBreak;
		}
		
		/// <summary>
		/// Connection and SQL errors both collapse into the same error result, so callers cannot
		/// tell them apart. Each catalog query is read with DataLimit.createAll.
		/// </summary>
		private SqlRowsetResult doExec(String sql)
		{
			SQLQueryResult result = driver.executeQuery(sql, DataLimit.createAll());
			SqlRowsetResult rowsetResult;
			if (result.isConnectionError())
			{
				rowsetResult = SqlRowsetResult.createError();
			}
			else if (result.isSqlError())
			{
				rowsetResult = SqlRowsetResult.createError();
			}
			else if (result.isCancel())
			{
				rowsetResult = SqlRowsetResult.createCancel();
			}
			else if (result.isData())
			{
				rowsetResult = SqlRowsetResult.createResult(result.asData());
			}
			else
			{
				throw Err.errM(result);
			}
			return rowsetResult;
		}
		
		/// <summary>
		/// Tables are built first because getFunctions needs their name index to decide routine
		/// return types.
		/// </summary>
		private InformationSchema asInformationSchema(ColumnsRowset columns, Db2FKColumnsRowset fkCols, Db2PKColumnsRowset pkCols, RoutinesRowset routines, ParametersRowset parameters, ColumnsRowset resultTables)
		{
			ISIndexedTables tables = genrap.odl_sql.metadata.util.MetadataUtil.getTables(columns, resultTables);
			ISIndexedFunctions functions = this.getFunctions(routines, parameters, tables.getIndex());
			ISIndexedKeys keys = this.updateKeys(pkCols, fkCols);
			return InformationSchema.create(tables, keys, functions);
		}
		
		private ISIndexedFunctions getFunctions(RoutinesRowset routines, ParametersRowset parameters, QNameIndex tableIx)
		{
			ISIndexedFunctions functions = this.createFunctions(routines, tableIx);
			functions = genrap.odl_sql.metadata.util.MetadataUtil.addParameters(functions, parameters);
			return functions;
		}
		
		/// <summary>
		/// Keeps the routine's own type name unless it is empty and the routine's qualified name is
		/// also in the table index, in which case the type becomes "table". Example: an empty type
		/// for a routine whose name is found in tableIx gives "table", while an empty type with no
		/// match stays empty.
		/// </summary>
		private String getDataType(ISQName qName, String typeName, QNameIndex tableIx)
		{
			return !typeName.Equals("") || !QNameUtils.hasQName(tableIx, qName) ? typeName : "table";
		}
		
		/// <summary>
		/// Every routine row is appended, duplicates included, but the index keeps only the first
		/// position seen for a qualified name and warns on later ones. Lookups by name therefore
		/// reach the first routine. Routines get no parameters here; getFunctions adds them
		/// afterwards.
		/// </summary>
		private ISIndexedFunctions createFunctions(RoutinesRowset routines, QNameIndex tableIx)
		{
			ISFunctions funs = ISFunctions.EMPTY;
			QNameIndex index = QNameIndex.EMPTY;
			for (int ix = 0, size = routines.size(); ix < size; ix++)
			{
				RoutinesRow row = routines.get(ix);
				ISQName qName = ISQName.create(row.getRoutine_name(), row.getRoutine_schema(), null);
				ISFunction fun = ISFunction.create(qName, ISParameters.EMPTY, this.getDataType(qName, row.getDatatype(), tableIx), null);
				funs = funs.add(fun);
				if (QNameUtils.hasQName(index, qName))
				{
					genrap.odl_sql.metadata.util.MetadataUtil.warn(qName, "Duplicated routine name");
				}
				else
				{
					index = QNameUtils.putEntry(index, qName, ix);
				}
			}
			return ISIndexedFunctions.create(funs, index);
		}
		
		/// <summary>
		/// Reads the first ten columns by position, so their order must follow the select list of
		/// LIST_FK_COLUMNS_SQL.
		/// </summary>
		private Db2FKColumnsRowset asFKColumnsRowset(SqlRowset rowset)
		{
			Db2FKColumnsRowset r = Db2FKColumnsRowset.EMPTY;
			for (int ix = 0; ix < rowset.size(); ix++)
			{
				SqlRow row = rowset.get(ix);
				Db2FKColumnsRow fkRow = Db2FKColumnsRow.create(this.get(row, 0), this.get(row, 1), this.get(row, 2), this.get(row, 3), this.get(row, 4), this.get(row, 5), this.get(row, 6), this.get(row, 7), this.get(row, 8), this.get(row, 9));
				r = r.add(fkRow);
			}
			return r;
		}
		
		/// <summary>
		/// Reads the first five columns by position, so the select list of LIST_PK_COLUMNS_SQL
		/// fixes what each field receives.
		/// </summary>
		private Db2PKColumnsRowset asPKColumnsRowset(SqlRowset rowset)
		{
			Db2PKColumnsRowset r = Db2PKColumnsRowset.EMPTY;
			for (int ix = 0; ix < rowset.size(); ix++)
			{
				SqlRow row = rowset.get(ix);
				Db2PKColumnsRow pkRow = Db2PKColumnsRow.create(this.get(row, 0), this.get(row, 1), this.get(row, 2), this.get(row, 3), this.get(row, 4));
				r = r.add(pkRow);
			}
			return r;
		}
		
		private String get(SqlRow row, int ix)
		{
			return MetadataRowsetHelper.get(row, ix);
		}
		
		public virtual ISColumnsResult retrieveProcMetadata(genrap.odl_sql.sql.types.SqlProc proc)
		{
			SQLProcQueryResult result = driver.executeProc(ProcExecStmt.create(proc));
			return QueryMetadataHelper.retrieveProcMetadata(result);
		}
		
		public virtual QueryMetaRes retrieveQueryMetadata(String query, bool executeOnly)
		{
			// With executeOnly the query is just run under DataLimit.createForTest and placeholder
			// metadata comes back. Otherwise the driver describes the query and the result is
			// formatted for DB2.
			if (executeOnly)
			{
				return QueryMetadataHelper.getDummyMeta(driver.executeQuery(query, DataLimit.createForTest()));
			}
			SQLMetadataQueryResult result = driver.getQueryMetadata(query);
			return QueryMetadataHelper.retrieveQueryMetadata(result, SqlFormatType.createDb2());
		}
		
		/// <summary>
		/// Primary keys must be merged before foreign keys, because mergeFKCols resolves each
		/// referenced key through an index built from the keys present when it starts.
		/// </summary>
		private ISIndexedKeys updateKeys(Db2PKColumnsRowset pkCols, Db2FKColumnsRowset fkCols)
		{
			ISKeys keys = ISKeys.EMPTY;
			keys = this.mergePKCols(keys, pkCols);
			keys = this.mergeFKCols(keys, fkCols);
			keys = genrap.odl_sql.metadata.util.MetadataUtil.filterEmptyCols(keys);
			return genrap.odl_sql.metadata.util.MetadataUtil.addIndex(keys);
		}
		
		/// <summary>
		/// Rows of one key are expected in sequence, each row adding one column, and the new column
		/// count must equal the row's parsed key sequence. Example: rows with sequence 1 then 2
		/// build a two-column key. A row with sequence 3 while the key holds one column warns and
		/// marks the key invalid, and removeInvalid then drops it. int.Parse throws on a
		/// non-numeric sequence, which ends the whole retrieval.
		/// </summary>
		private ISKeys mergePKCols(ISKeys keys, Db2PKColumnsRowset rowset)
		{
			QNameIndex keyIndex = genrap.odl_sql.metadata.util.MetadataUtil.getIndex(keys);
			QNameIndex invalid = QNameIndex.EMPTY;
			for (int ix = 0; ix < rowset.size(); ix++)
			{
				Db2PKColumnsRow pk_col = rowset.get(ix);
				ISQName keyQName = ISQName.create(pk_col.getKeyName(), pk_col.getTableSchema(), null);
				int keyIx = QNameUtils.tryGetEntry(keyIndex, keyQName);
				bool validCol = false;
				ISKey key;
				if (keyIx == -1)
				{
					key = this.createISKey(pk_col);
				}
				else
				{
					key = keys.get(keyIx);
				}
				ColumnNameList keyCols = key.getColumns();
				keyCols = keyCols.add(pk_col.getColName());
				// A new key whose first row fails this check is neither stored nor indexed, so a
				// later row with the same name starts it afresh, though the name stays in the
				// invalid set.
				if (keyCols.size() != int.Parse(pk_col.getKeySeq()))
				{
					genrap.odl_sql.metadata.util.MetadataUtil.warn(keyQName, "invalid column position info " + pk_col);
				}
				else
				{
					key = key.setColumns(keyCols);
					if (keyIx == -1)
					{
						// The index entry is written before the add, so it records the position
						// the new key is about to take.
						keyIndex = QNameUtils.putEntry(keyIndex, key.getName(), keys.size());
					}
					keys = keyIx != -1 ? keys.put(keyIx, key) : keys.add(key);
					validCol = true;
				}
				if (!validCol)
				{
					invalid = QNameUtils.putEntry(invalid, keyQName, -1);
				}
			}
			keys = genrap.odl_sql.metadata.util.MetadataUtil.removeInvalid(keys, invalid);
			return keys;
		}
		
		private ISKey createUniqueKey(Db2FKColumnsRow row)
		{
			ISQName qName = ISQName.create(row.getPkName(), row.getPkTableSchema(), null);
			ISQName table = ISQName.create(row.getPkTableName(), row.getPkTableSchema(), null);
			ISKeyType type = ISKeyType.createUnique();
			return ISKey.create(qName, table, ColumnNameList.EMPTY.add(row.getPkColName()), type);
		}
		
		/// <summary>
		/// A row is skipped when its type value is neither PRIMARY nor UNIQUE. For a type that
		/// isPrimary rejects, a unique key built from the referenced side is appended first. A row
		/// whose referenced key is missing from the index is marked invalid with a warning and
		/// skipped. Otherwise the row's column is appended to its foreign key, which is created and
		/// indexed on first sight. Keys marked invalid are removed at the end.
		/// </summary>
		private ISKeys mergeFKCols(ISKeys keys, Db2FKColumnsRowset rowset)
		{
			QNameIndex keyIndex = genrap.odl_sql.metadata.util.MetadataUtil.getIndex(keys);
			QNameIndex invalid = QNameIndex.EMPTY;
			for (int ix = 0; ix < rowset.size(); ix++)
			{
				Db2FKColumnsRow fk_row = rowset.get(ix);
				ISKeyType type = this.tryMkType(fk_row.getUniqueOrPrimary());
				if (type == null)
				{
					continue;
				}
				if (!genrap.odl_sql.metadata.util.MetadataUtil.isPrimary(type))
				{
					keys = keys.add(this.createUniqueKey(fk_row));
				}
				ISQName pkName = ISQName.create(fk_row.getPkName(), fk_row.getPkTableSchema(), null);
				int pk_ix = QNameUtils.tryGetEntry(keyIndex, pkName);
				if (pk_ix == -1)
				{
					invalid = QNameUtils.putEntry(invalid, pkName, -1);
					genrap.odl_sql.metadata.util.MetadataUtil.warn(pkName, "invalid constraint");
					continue;
				}
				int fkKeyIx = this.getIx(fk_row.getFkName(), fk_row.getFkTableSchema(), keyIndex);
				ISKey fkey;
				if (fkKeyIx == -1)
				{
					fkey = this.createISKey(fk_row, pkName);
					// As in mergePKCols, the index gets the position before the key is appended,
					// so both stay aligned.
					keyIndex = QNameUtils.putEntry(keyIndex, fkey.getName(), keys.size());
				}
				else
				{
					fkey = keys.get(fkKeyIx);
				}
				ColumnNameList fkCols = fkey.getColumns().add(fk_row.getFkColName());
				fkey = fkey.setColumns(fkCols);
				keys = fkKeyIx != -1 ? keys.put(fkKeyIx, fkey) : keys.add(fkey);
			}
			keys = genrap.odl_sql.metadata.util.MetadataUtil.removeInvalid(keys, invalid);
			return keys;
		}
		
		private int getIx(String name, String schema, QNameIndex index)
		{
			ISQName qName = ISQName.create(name, schema, null);
			int ix = QNameUtils.tryGetEntry(index, qName);
			return ix;
		}
		
		private ISKey createISKey(Db2PKColumnsRow row)
		{
			ISQName qName = ISQName.create(row.getKeyName(), row.getTableSchema(), null);
			ISQName table = ISQName.create(row.getTableName(), row.getTableSchema(), null);
			ISKeyType type = ISKeyType.createPrimary();
			return ISKey.create(qName, table, ColumnNameList.EMPTY, type);
		}
		
		private ISKey createISKey(Db2FKColumnsRow row, ISQName pk)
		{
			ISQName qName = ISQName.create(row.getFkName(), row.getFkTableSchema(), null);
			ISQName table = ISQName.create(row.getFkTableName(), row.getFkTableSchema(), null);
			ISKeyType type = ISKeyType.createForeign(pk);
			return ISKey.create(qName, table, ColumnNameList.EMPTY, type);
		}
		
		/// <summary>
		/// Any value other than exactly PRIMARY or UNIQUE gives null, which mergeFKCols treats as a
		/// row to skip. A null argument would throw on CompareTo.
		/// </summary>
		private ISKeyType tryMkType(String uniqueOrPrimary)
		{
			ISKeyType type;
			if (uniqueOrPrimary.CompareTo("PRIMARY") == 0)
			{
				type = ISKeyType.createPrimary();
			}
			else if (uniqueOrPrimary.CompareTo("UNIQUE") == 0)
			{
				type = ISKeyType.createUnique();
			}
			else
			{
				type = null;
			}
			return type;
		}
	}
}
