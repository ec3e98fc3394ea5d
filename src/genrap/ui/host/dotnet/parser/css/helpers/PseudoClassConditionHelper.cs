/*
 * Takes the pseudo-class name from the condition's value, e.g. "hover" for "a:hover". A missing
 * value gives null.
 */
using System;

using genrap.htmlparser.parser.css.intf.types;
using PseudoClassCondition = genrap.htmlparser.parser.css.intf.types.PseudoClassCondition;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class PseudoClassConditionHelper {

        public static PseudoClassCondition
                tryCreatingFromW3C(org.w3c.css.sac.AttributeCondition w3cAttrCond) {

            String pseudoCls = w3cAttrCond.getValue();
            if (pseudoCls == null)
                return null;

            return PseudoClassCondition.create(pseudoCls);
        }

    }
}
