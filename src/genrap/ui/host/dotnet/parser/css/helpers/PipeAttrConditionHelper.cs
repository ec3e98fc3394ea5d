/*
 * Converts a begin-hyphen attribute condition into a PipeAttrCondition. Both the local name and
 * the value are required. For example, "[lang|=en]" gives ("lang", "en"), and a missing part gives
 * null.
 */
using System;

using genrap.htmlparser.parser.css.intf.types;
using PipeAttrCondition = genrap.htmlparser.parser.css.intf.types.PipeAttrCondition;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class PipeAttrConditionHelper {

        public static PipeAttrCondition
                tryCreatingFromW3C(org.w3c.css.sac.AttributeCondition w3cPipeAttrCond) {

            String attrName = w3cPipeAttrCond.getLocalName();
            if (attrName == null)
                return null;

            String attrVal = w3cPipeAttrCond.getValue();
            if (attrVal == null)
                return null;

            return PipeAttrCondition.create(attrName, attrVal);
        }

    }
}
