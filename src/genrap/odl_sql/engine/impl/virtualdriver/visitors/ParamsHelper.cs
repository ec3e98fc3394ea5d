/*
 * Finds a named parameter by linear search, returning the first whose name equals paramName
 * exactly, or null when none matches.
 */
using System;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors
{
    public class ParamsHelper
    {
        public static NamedParam tryGetParam(NamedParams @params, String paramName)
        {
            int size;
            int i;
            NamedParam param;

            size = @params.size();
            for (i = 0; i < size; i++)
            {
                param = @params.get(i);
                if (paramName.Equals(param.getName()))
                {
                    return param;
                }
            }
            return null;
        }
    }
}
