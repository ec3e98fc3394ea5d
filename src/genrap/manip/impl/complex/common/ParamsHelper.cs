/*
 * Pulls a parameter name from a remapper key: environment references to a parameter and VParam
 * keys give their name, local references, domain-all and iter-group keys give null, and any other
 * kind raises inconsistentSchema.
 */
using genrap.manip.impl.err;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.complex.common
{
    public class ParamsHelper
    {
        public static string tryGetParamName(genrap.reportschema.RemapperKey key)
        {
            string param = null;
            if (key.isEnvRef())
            {
                var paramKey = key.asEnvRef();
                if (paramKey.isParam())
                {
                    param = paramKey.asParam();
                }
                else if (!paramKey.isLocal())
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else if (key.isVParam())
            {
                param = key.asVParam();
            }
            else if (!key.isDomainAll() && !key.isIterGroup())
            {
                throw ManipErrors.inconsistentSchema();
            }
            return param;
        }
    }
}
