/*
 * Builds schema metadata for keys, tables and routines from catalog rowsets, matching rows to
 * objects by schema-qualified name. updateKeys takes the existing keys through stages: it attaches
 * foreign-key references, appends primary-key and then foreign-key columns, drops keys left
 * without columns, and returns the keys with a name index. Each merge stage collects the names of
 * keys whose rows did not fit, warns, and removes those keys only after its loop, so positions
 * from the index stay valid while it runs. getTables and addParameters group column and parameter
 * rows under their owning table or routine by using QNameUtils positions.
 */
using genrap.odl_sql.metadata.types;
using genrap.odl_sql.common;
using ocean.common;

using genrap.odl;

namespace genrap.odl_sql.metadata.util
{
    public class MetadataUtil
    {
        /// <summary>
        /// The empty-column filter must come last, because a key is known to have no columns only
        /// after both column rowsets are merged. Each merge rebuilds its index from the current
        /// list, so removals in an earlier stage do not leave stale positions.
        /// </summary>
        public static ISIndexedKeys updateKeys(ISKeys keys, ForeignKeysRowset foreignKeys, KeyColumnsRowset pkCols, KeyColumnsRowset fkCols)
        {
            keys = mergeForeignKeys(keys, foreignKeys);
            keys = mergeKeyCols(keys, pkCols);
            keys = mergeKeyCols(keys, fkCols);
            keys = filterEmptyCols(keys);
            return addIndex(keys);
        }

        /// <summary>
        /// Walks backwards so that removing position i does not shift the keys still to be visited.
        /// </summary>
        public static ISKeys filterEmptyCols(ISKeys keys)
        {
            int cnt = keys.size();
            for (int i = cnt - 1; i >= 0; i--)
            {
                ISKey curKey = keys.get(i);
                if (curKey.getColumns().size() == 0)
                {
                    warn(curKey.getName(), "constraint without columns");
                    keys = keys.remove(i);
                }
            }
            return keys;
        }

        /// <summary>
        /// A row applies only if the foreign key and the key it references both exist by schema and
        /// name, and the first really is a foreign key. The kind is then replaced by a foreign kind
        /// naming the referenced key. A failing row marks the name invalid, and every key with that
        /// name is removed, even if another row for it succeeded.
        /// </summary>
        private static ISKeys mergeForeignKeys(ISKeys keys, ForeignKeysRowset rowset)
        {
            QNameIndex index = getIndex(keys);
            QNameIndex invalid = QNameIndex.EMPTY;
            int cnt = rowset.size();
            for(int i = 0; i < cnt; i++)
            {
                ForeignKeysRow row = rowset.get(i);
                ISQName foreignKeyName = ISQName.create(row.getFkName(), 
                    row.getFkSchema(), null);
                ISQName referencedKeyName = ISQName.create(row.getUqName(),
                    row.getUqSchema(), null);
                
                int foreignKeyPos = QNameUtils.tryGetEntry(index, foreignKeyName);
                // True once this row has been applied to a key.
                bool not = false;
                if (foreignKeyPos == -1)
                {
                    warn(foreignKeyName, "not found in table constraints");
                }
                else if (!QNameUtils.hasQName(index, referencedKeyName))
	            {
	                warn(foreignKeyName, "reference to an unexistent constraint " + referencedKeyName);
	            }
                else
                {
                    ISKey foreignKey = keys.get(foreignKeyPos);
                    if (!isForeign(foreignKey))
                    {
                        warn(foreignKeyName, "foreign key constraint expected");
                    }
                    else
                    {
                        foreignKey = foreignKey.setKind(ISKeyType.createForeign(referencedKeyName));
                        keys = keys.put(foreignKeyPos, foreignKey);
                        not = true;
                    }
                }
                
                if (!not)
                {
                    invalid = QNameUtils.putEntry(invalid, foreignKeyName, -1);
                }
            }

            keys = removeInvalid(keys, invalid);
            return keys;
        }

        /// <summary>
        /// Appends one column name per row to the named key. A row fits only if the new column
        /// count equals its 1-based position, so each key's rows must arrive in position order. A
        /// key that fails on any row is removed as a whole. A non-numeric position makes int.Parse
        /// throw.
        /// </summary>
        private static ISKeys mergeKeyCols(ISKeys keys, KeyColumnsRowset rowset)
        {
            QNameIndex index = getIndex(keys);
            QNameIndex invalid = QNameIndex.EMPTY;
            int cnt = rowset.size();
            for (int i = 0;i < cnt; i++)
            {
                KeyColumnsRow row = rowset.get(i);
                ISQName keyName = ISQName.create(row.getKeyName(),
                    row.getKeySchema(), null);
                int keyPos = QNameUtils.tryGetEntry(index, keyName);
                bool good = false;
                if (keyPos == -1)
                {
                    warn(keyName, "invalid constraint");
                }
                else
                {
                    ISKey key = keys.get(keyPos);
                    ColumnNameList cols = key.getColumns();
                    cols = cols.add(row.getColName());
                    // Example: a key that already has 2 columns accepts only a row with position
                    // "3". A row with "2" or "4" marks the key invalid.
                    if (cols.size() != int.Parse(row.getPos()))
                    {
                        warn(keyName, "invalid column position info " + row);
                    }
                    else
                    {
                        key = key.setColumns(cols);
                        keys = keys.put(keyPos, key);
                        good = true;
                    }
                }
                
                if (!good)
                {
                    invalid = QNameUtils.putEntry(invalid, keyName, -1);
                }
            }

            keys = removeInvalid(keys, invalid);
            return keys;
        }

        public static ISIndexedKeys addIndex(ISKeys keys)
        {
            QNameIndex index = getIndex(keys);
            return ISIndexedKeys.create(keys, index);
        }

        /// <summary>
        /// Maps each key name to its list position. If two keys share a name, the first position
        /// wins; the later key only triggers a warning and stays in the list.
        /// </summary>
        public static QNameIndex getIndex(ISKeys keys)
        {
            QNameIndex index = QNameIndex.EMPTY;
            int cnt = keys.size();
            for (int i = 0; i < cnt; i++)
            {
                ISQName keyName = keys.get(i).getName();
                if (QNameUtils.hasQName(index, keyName))
                {
                    warn(keyName, "constraint with duplicated name");
                }
                else
                {
                    index = QNameUtils.putEntry(index, keyName, i);
                }
            }
            return index;
        }

        /// <summary>
        /// Keeps list order and compares names only, so all keys sharing an invalid name are
        /// dropped together. The -1 values stored in invalid are never read; only whether the name
        /// is present matters.
        /// </summary>
        public static ISKeys removeInvalid(ISKeys keys, QNameIndex invalid)
        {
            ISKeys ans = ISKeys.EMPTY;
            int cnt = keys.size();
            for (int i = 0;i < cnt; i++)
            {
                ISKey key = keys.get(i);
                ISQName keyName = key.getName();
                if (!QNameUtils.hasQName(invalid, keyName))
                {
                    ans = ans.add(key);
                }
            }

            return ans;
        }

        /// <summary>
        /// Primary and unique keys give false and foreign keys give true. Any other kind throws
        /// instead of being treated as non-foreign.
        /// </summary>
        private static bool isForeign(ISKey key)
        {
            ISKeyType kind = key.getKind();
            if (kind.isPrimary() || kind.isUnique())
            {
                return false;
            }
            else if (kind.isForeign())
            {
                return true;
            }
            else
            {
                throw ODLSqlErr.err();
            }
        }

        /// <summary>
        /// Warnings are reported as the removal of a constraint, including in places where the
        /// caller only skips a row.
        /// </summary>
        public static void warn(ISQName name, string msg)
        {
            ODLSqlErr.warn("removing uncoherent metadata constraint " + name + ": " + msg + "!");
        }

        /// <summary>
        /// Warning used when a foreign key's relation cannot be added because its target table does
        /// not exist.
        /// </summary>
        public static void warnBadRel(ISKey key, ISQName table)
	    {
	        ODLSqlErr.warn("cannot add relation defined by foreign key " + key.getName() + ", because" + 
	            " table " + table + " does not exist"); 
	    }
	
	
	    /// <summary>
	    /// Warning used when a table lacks at least one of a foreign key's columns.
	    /// </summary>
	    public static void warnBadRel(ColumnNameList columns, ISQName name)
	    {
	        ODLSqlErr.warn("Bad relation: table " + name + " does not have at least"+
	            " one of the following FK columns: "+columns);   
	    }

        /// <summary>
        /// Mirrors isForeign: only primary gives true, foreign and unique give false, and anything
        /// else throws.
        /// </summary>
        public static bool isPrimary(ISKeyType type)
	    {
	        if (type.isPrimary())
	        {
	            return true;
	        }
            else if (type.isForeign() || type.isUnique())
            {
            	return false;
            }
            else
            {
            	throw ODLSqlErr.err();
            }
        }

        /// <summary>
        /// Tables from the first rowset are flagged false and those from resultTables true. A table
        /// already seen in the first rowset keeps its false flag and just receives the extra
        /// columns.
        /// </summary>
        public static ISIndexedTables getTables(ColumnsRowset rowset, ColumnsRowset resultTables)
        {
            ISIndexedTables index = ISIndexedTables.create(ISTables.EMPTY, QNameIndex.EMPTY);
            index = addTables(index, rowset, false);
            index = addTables(index, resultTables, true);
            return index;
        }

        private static ISIndexedTables addTables(ISIndexedTables indexed, ColumnsRowset rowset, bool isReturnTable)
        {
            ISTables tables = indexed.getTables();
            QNameIndex index = indexed.getIndex();
            int cnt = rowset.size();
            for (int i = 0;i < cnt; i++)
            {
                ColumnsRow row = rowset.get(i);
                ISQName tableName = ISQName.create(row.getTableName(),
                    row.getTableSchema(), null);
                // The table is appended at position tables.size(), which is exactly the position
                // stored in the index, so index and list stay aligned.
                if (!QNameUtils.hasQName(index, tableName))
                {
                    index = QNameUtils.putEntry(index, tableName, tables.size());
                    tables = tables.add(ISTable.create(tableName, ISColumns.EMPTY, isReturnTable));
                }
                
                // If the lookup still fails, the row is skipped with a warning and no column is
                // added.
                int tableIx = QNameUtils.tryGetEntry(index, tableName);
                if (tableIx == -1)
                {
                    warn(tableName, "table not found");
                    continue;
                }

                tables = addColumn(tables, tableIx, getISColumn(row));
            }
            
            return ISIndexedTables.create(tables, index);
        }

        private static ISTables addColumn(ISTables tables, int ix, ISColumn col)
        {
            ISTable curTable = tables.get(ix);
            ISColumns newCols = curTable.getColumns();
            newCols = newCols.add(col);
            curTable = curTable.setColumns(newCols);
            return tables.put(ix, curTable);
        }

        private static ISColumn getISColumn(ColumnsRow row)
        {
            // Only the exact string "YES" means nullable. Any other value, including "yes" or
            // null, gives false.
            bool nullable = row.getIsNullable() == "YES";
            return ISColumn.create(row.getColName(), row.getDataType(), nullable, row.tryGetDataScale());
        }

        /// <summary>
        /// Appends parameters in row order to the routine found by specific schema and name. Rows
        /// for unknown routines are skipped with a warning, no routine is removed, and the index is
        /// returned unchanged.
        /// </summary>
        public static ISIndexedFunctions addParameters(ISIndexedFunctions indexedFuncs, ParametersRowset parameters)
        {
            ISFunctions funcs = indexedFuncs.getFunctions();
            QNameIndex index = indexedFuncs.getIndex();
            int cnt = parameters.size();
            for (int i = 0; i < cnt; i++)
            {
                ParametersRow row = parameters.get(i);

                ISQName routinName = ISQName.create(row.getSpecific_name(),
                    row.getSpecific_schema(), null);
                int routinePos = QNameUtils.tryGetEntry(index, routinName);
                if (routinePos == -1)
                {
                    warn(routinName, "routine not found");
                }
                else
                {
                    ISFunction func = funcs.get(routinePos);
                    ISParameters pars = func.getParameters();
                    ISParameter par = ISParameter.create(row.getParameter_name(), row.getData_type(),
                        row.getParameter_mode(), null);
                    pars = pars.add(par);
                    func = func.setParameters(pars);
                    funcs = funcs.put(routinePos, func);
                }
            }

            return ISIndexedFunctions.create(funcs, index);
        }

    }
}
