/*
 * Appends the rows of one rowset, or the cells of one row, after those of another, keeping their
 * order. Each overload walks the second argument by index, reassigns the first argument to the
 * result of each add, and returns the final value. An empty second argument returns the first
 * argument as given.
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
                        public class RowsetHelper
                        {
                          /// <summary>
                          /// For example, (r1, r2) followed by (r3) yields (r1, r2, r3). The caller
                          /// must use the returned rowset.
                          /// </summary>
                          public static genrap.odl_sql.sql.types.SqlRowset concat(genrap.odl_sql.sql.types.SqlRowset newSqlRowset, genrap.odl_sql.sql.types.SqlRowset rowset)
                          {
                            int size = rowset.size();
                        
                            for (int i = 0; i < size; i++)
                            {
                              newSqlRowset = newSqlRowset.add(rowset.get(i));
                            }
                        
                            return newSqlRowset;
                          }
                        
                          /// <summary>
                          /// Follows the same pattern for cells: (x) followed by (y, z) gives (x,
                          /// y, z).
                          /// </summary>
                          public static genrap.odl_sql.sql.types.SqlRow concat(genrap.odl_sql.sql.types.SqlRow newSqlRow, genrap.odl_sql.sql.types.SqlRow row)
                          {
                            int size = row.size();
                        
                            for (int i = 0; i < size; i++)
                            {
                              newSqlRow = newSqlRow.add(row.get(i));
                            }
                        
                            return newSqlRow;
                          }
                        }
                    }
                }
            }
        }
    }
}
