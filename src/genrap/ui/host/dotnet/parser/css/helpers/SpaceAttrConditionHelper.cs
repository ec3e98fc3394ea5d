/*
 * Converts a space-separated attribute condition into a SpaceAttrCondition. A class condition gets
 * the fixed name "CLASS", so ".a" gives ("CLASS", "a"). Other conditions use the local name, so
 * "[rel~=x]" gives ("rel", "x"). A missing name or value gives null.
 */
using System;

using genrap.htmlparser.parser.css.intf.types;
using SpaceAttrCondition = genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class SpaceAttrConditionHelper {

        public static SpaceAttrCondition
            tryCreatingFromW3C(org.w3c.css.sac.AttributeCondition w3cSpaceAttrCond) {

            String attrName;
            switch (w3cSpaceAttrCond.getConditionType()) {
                case org.w3c.css.sac.Condition.SAC_CLASS_CONDITION:
                    attrName = "CLASS";
                    break;
                default:
                    attrName = w3cSpaceAttrCond.getLocalName();
                    if (attrName == null)
                        return null;
                    break;
            }

            String attrVals = w3cSpaceAttrCond.getValue();
            if (attrVals == null)
                return null;

            return SpaceAttrCondition.create(attrName, attrVals);
        }

    }
}
