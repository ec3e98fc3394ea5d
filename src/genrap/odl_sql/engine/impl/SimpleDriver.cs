/*
 * Adapts an SQLDriver to the SimpleSQLDriver interface by passing both query calls straight to the
 * wrapped driver.
 */
using genrap.odl_sql.sql.connection;
using java.util;
using genrap.odl_sql.engine.impl.virtualdriver;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.impl
{
  public class SimpleDriver : SimpleSQLDriver
  {
    private readonly SQLDriver driver;

    public SimpleDriver(SQLDriver driver)
    {
        this.driver = driver;
    }

    /// <summary>
    /// Results and exceptions come back from the wrapped driver unchanged.
    /// </summary>
    public virtual SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params)
    {
        return this.driver.executeQuery(stmt, @params);
    }

    public virtual SQLQueryResult executeQuery(string sql, DataLimit limit)
    {
        return this.driver.executeQuery(sql, limit);
    }
  }
}
