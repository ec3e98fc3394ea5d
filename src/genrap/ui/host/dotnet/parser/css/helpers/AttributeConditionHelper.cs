/*
 * Converts a SAC attribute condition into the project's AttributeCondition. An id condition such
 * as "#main" gets the fixed attribute name "ID". Any other condition uses the SAC local name and
 * yields null when that name is missing.
 */
using System;

using genrap.htmlparser.parser.css.intf.types;
using AttributeCondition = genrap.htmlparser.parser.css.intf.types.AttributeCondition;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class AttributeConditionHelper {

        public static AttributeCondition
                tryCreatingFromW3C(org.w3c.css.sac.AttributeCondition w3cAttrCond) {

            String attrName;
            switch (w3cAttrCond.getConditionType()) {
                case org.w3c.css.sac.Condition.SAC_ID_CONDITION:
                    attrName = "ID";
                    break;
                default:
                    attrName = w3cAttrCond.getLocalName();
                    if (attrName == null)
                        return null;
                    break;
            }

            // Unlike the other condition helpers, a null value is not rejected here; it is passed
            // on to create as it is.
            String attrVal = w3cAttrCond.getValue();

            return AttributeCondition.create(attrName, attrVal);
        }

    }
}
