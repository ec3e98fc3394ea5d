/*
 * Thrown when the wrapped driver reports a connection failure.
 */
using System;


namespace genrap.odl_sql.engine.impl.virtualdriver.exception
{
    public class ConnectionError : Exception
    {
        public ConnectionError()
        {
        }
    }
}
