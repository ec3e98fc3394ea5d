/*
 * Converts between nullable boxed Booleans, plain bools and the three-state BoolOption, so a null
 * value can be carried as an explicit none case instead of being lost. Every method is static and
 * branch-based and returns shared constants or factory results without holding any state.
 */
using global::System;

namespace genrap.ui.appLogic.helpers
{
    
    
    public class BoolOptionHelper
    {
        
        /// <summary>
        /// Maps null to the none option, true to the true option and false to the false option. Of
        /// the two getOption overloads, only this one can yield none.
        /// </summary>
        public static genrap.ui.framework.types.BoolOption getOption(java.lang.Boolean boolOrNull)
        {
            genrap.ui.framework.types.BoolOption returnValue;
            if ((boolOrNull == null))
            {
                returnValue = genrap.ui.framework.types.BoolOption.createNone();
            }
            else
            {
                if (boolOrNull.booleanValue())
                {
                    returnValue = genrap.ui.framework.types.BoolOption.createTrue();
                }
                else
                {
                    returnValue = genrap.ui.framework.types.BoolOption.createFalse();
                }
            }
            return returnValue;
        }
        
        public static genrap.ui.framework.types.BoolOption getOption(bool @bool)
        {
            genrap.ui.framework.types.BoolOption returnValue;
            if (@bool)
            {
                returnValue = genrap.ui.framework.types.BoolOption.createTrue();
            }
            else
            {
                returnValue = genrap.ui.framework.types.BoolOption.createFalse();
            }
            return returnValue;
        }
        
        /// <summary>
        /// Null is treated like false here, so both null and FALSE give TRUE and only TRUE gives
        /// FALSE. The result is never null.
        /// </summary>
        public static java.lang.Boolean negate(java.lang.Boolean boolOrNull)
        {
            java.lang.Boolean returnValue;
            if ((boolOrNull == null))
            {
                returnValue = java.lang.Boolean.TRUE;
            }
            else
            {
                if (boolOrNull.booleanValue())
                {
                    returnValue = java.lang.Boolean.FALSE;
                }
                else
                {
                    returnValue = java.lang.Boolean.TRUE;
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns one of the shared Boolean.TRUE or Boolean.FALSE static fields instead of
        /// building a new value.
        /// </summary>
        public static java.lang.Boolean asBoolean(bool @bool)
        {
            java.lang.Boolean returnValue;
            if ((@bool == false))
            {
                returnValue = java.lang.Boolean.FALSE;
            }
            else
            {
                returnValue = java.lang.Boolean.TRUE;
            }
            return returnValue;
        }
    }
}
