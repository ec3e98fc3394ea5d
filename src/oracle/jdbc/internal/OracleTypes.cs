/*
 * Empty abstract subclass of oracle.jdbc.OracleTypes; it adds no members.
 */
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

namespace oracle.jdbc.@internal
{
    public abstract class OracleTypes : oracle.jdbc.OracleTypes
    {
        public OracleTypes()
        {
        }
    }
}
