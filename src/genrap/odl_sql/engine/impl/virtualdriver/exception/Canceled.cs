/*
 * Thrown when the wrapped driver reports a cancelled query.
 */
using System;


namespace genrap.odl_sql.engine.impl.virtualdriver.exception
{
    public class Canceled : Exception
    {
        public Canceled()
        {
        }
    }
}
