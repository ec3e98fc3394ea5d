/*
 * Carries the DataErrorInfo of a failed statement so VirtualDBDriver.executeQuery can rebuild an
 * SQL-error result.
 */
using System;
using genrap.odl.intf.types.datatypes;


namespace genrap.odl_sql.engine.impl.virtualdriver.exception
{
    public class SqlError : Exception
    {
        readonly DataErrorInfo info;

        public SqlError(DataErrorInfo info)
        {
            this.info = info;
        }

        public virtual DataErrorInfo getInfo()
        {
            return info;
        }
    }
}
