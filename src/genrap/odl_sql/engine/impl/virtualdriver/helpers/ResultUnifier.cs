/*
 * Rewrites the values in DATE and DATETIME columns of a rowset by passing each non-null value
 * through DataTypesHelper.getFullDateTime, and leaves every other column's cells as they are. Both
 * public unify overloads first call tryGetColsPosUnification, which turns the column types into a
 * ColsMap of per-column flags; a null map means there is nothing to convert, and the rowset goes
 * back unchanged. Otherwise doUnify rebuilds the rowset row by row, and the row-level unify
 * rebuilds each row cell by cell, converting only the flagged positions. New rowsets and rows
 * start from EMPTY, and each step keeps the value returned by add.
 */
namespace genrap
{
    namespace odl_sql
    {
        namespace engine
        {
            namespace impl
            {
                namespace virtualdriver
                {
                    namespace helpers
                    {
                        public class ResultUnifier
                        {
                          /// <summary>
                          /// These reference types are compared against every column type in
                          /// isDateTime; they are created once and shared by all calls.
                          /// </summary>
                          private static readonly genrap.odl.intf.types.datatypes.SqlDataType DATETIME = genrap.odl.intf.types.datatypes.SqlDataType.createDatetime();
                 
                          private static readonly genrap.odl.intf.types.datatypes.SqlDataType DATE = genrap.odl.intf.types.datatypes.SqlDataType.createDate();
                
                          /// <summary>
                          /// Unifies the rowset held in an ExtSqlRowsetElem using that element's
                          /// own column list, and returns whatever setRowset gives back. When no
                          /// column is date-typed, the original rowset is passed to setRowset.
                          /// </summary>
                          public static genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem unify(genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem res)
                          {
                            genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithType cols = res.getCols();
                            genrap.odl_sql.sql.types.SqlRowset rowset = res.getRowset();
                        
                            // A null map means no column needs conversion, so skipping doUnify
                            // avoids rebuilding every row.
                            genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap colsMap = tryGetColsPosUnification(cols);
                        
                            if (colsMap != null)
                            {
                              rowset = doUnify(colsMap, rowset);
                            }
                        
                            return res.setRowset(rowset);
                          }
                        
                          /// <summary>
                          /// Works like the other overload, but for a bare rowset whose column
                          /// types are supplied separately. cols must describe the rowset's cells
                          /// by position.
                          /// </summary>
                          public static genrap.odl_sql.sql.types.SqlRowset unify(genrap.odl_sql.sql.types.SqlRowset rowset, genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithType cols)
                          {
                            genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap colsMap = tryGetColsPosUnification(cols);
                        
                            if (colsMap != null)
                            {
                              rowset = doUnify(colsMap, rowset);
                            }
                        
                            return rowset;
                          }
                
                          /// <summary>
                          /// Builds a new rowset with the same row count and order, passing each
                          /// row through the row-level unify.
                          /// </summary>
                          private static genrap.odl_sql.sql.types.SqlRowset doUnify(genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap colsMap, genrap.odl_sql.sql.types.SqlRowset rowset)
                          {
                            genrap.odl_sql.sql.types.SqlRowset newSqlRowset = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
                            
                            int size = rowset.size();
                        
                            for (int i = 0; i < size; i++)
                            {
                              newSqlRowset = newSqlRowset.add(unify(rowset.get(i), colsMap));
                            }
                        
                            return newSqlRowset;
                          }
                
                          /// <summary>
                          /// Cell j is matched to flag j in colsMap, so the column order in cols
                          /// must follow the cell order of the row. For example, cols (INT, DATE)
                          /// gives the flags (false, true): the first cell is copied as is and the
                          /// second is converted.
                          /// </summary>
                          private static genrap.odl_sql.sql.types.SqlRow unify(genrap.odl_sql.sql.types.SqlRow row, genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap colsMap)
                          {
                            genrap.odl_sql.sql.types.SqlRow newSqlRow = genrap.odl_sql.sql.types.SqlRow.EMPTY;
                        
                            int rowSize = row.size();
                        
                            for (int j = 0; j < rowSize; j++)
                            {
                        
                              bool unifyBit = colsMap.get(j);
                        
                              genrap.odl_sql.sql.types.SqlScalar newSqlScalar;
                        
                              if (unifyBit)
                              {
                                newSqlScalar = unify(row.get(j), unifyBit);
                              }
                              else
                              {
                                newSqlScalar = row.get(j);
                              }
                        
                              newSqlRow = newSqlRow.add(newSqlScalar);
                        
                            }
                        
                            return newSqlRow;
                          }
                
                          /// <summary>
                          /// A null from tryGetValue is treated as an SQL NULL and returned
                          /// untouched. Any other string is replaced by the result of
                          /// getFullDateTime.
                          /// </summary>
                          private static genrap.odl_sql.sql.types.SqlScalar unify(genrap.odl_sql.sql.types.SqlScalar scalar, bool needUnify)
                          {
                            string value = scalar.tryGetValue();
                            if (value == null)
                            {
                              return scalar;
                            }
                            else
                            {
                              return scalar.setValue(genrap.odl_common.DataTypesHelper.getFullDateTime(value));
                            }
                          }
                
                          /// <summary>
                          /// Builds one flag per column, in column order, set to true for DATE or
                          /// DATETIME. When no column matches, including when there are zero
                          /// columns, it returns null instead of an all-false map, and callers test
                          /// for that null to skip the work.
                          /// </summary>
                          private static genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap tryGetColsPosUnification(genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithType cols)
                          {
                            genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap ret = genrap.odl_sql.engine.impl.virtualdriver.types.ColsMap.EMPTY;
                        
                            int size = cols.size();
                        
                            bool hasDateTime = false;
                        
                            for (int i = 0; i < size; i++)
                            {
                              if (isDateTime(cols.get(i).getType()))
                              {
                                ret = ret.add(true);
                                hasDateTime = true;
                              }
                              else
                              {
                                ret = ret.add(false);
                              }
                            }
                        
                            return hasDateTime ? ret : null;
                          }
                
                          /// <summary>
                          /// Only these two types count as date-typed, matched with eq against the
                          /// shared static instances.
                          /// </summary>
                          private static bool isDateTime(genrap.odl.intf.types.datatypes.SqlDataType type)
                          {
                            return type.eq(DATETIME) || type.eq(DATE);
                          }
                        }
                    }
                }
            }
        }
    }
}
