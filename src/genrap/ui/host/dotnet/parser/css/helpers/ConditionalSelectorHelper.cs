/*
 * Converts a SAC conditional selector, such as "a.warn" or "p#x", into a ConditionalSelector. The
 * simple selector is converted first. The condition type then picks a helper. Attribute and id
 * conditions become attribute conditions. One-of and class conditions become space-separated
 * conditions. Begin-hyphen conditions become pipe conditions, and pseudo-classes become
 * pseudo-class conditions. A negative condition becomes a condition with no payload. Any other
 * condition type, or a failed step, yields null.
 */
using AttrConditionHelper = genrap.ui.host.dotnet.parser.css.helpers.AttributeConditionHelper;
using Condition = genrap.htmlparser.parser.css.intf.types.Condition;
using ConditionalSelector = genrap.htmlparser.parser.css.intf.types.ConditionalSelector;
using PseudoClassCond = genrap.htmlparser.parser.css.intf.types.PseudoClassCondition;
using Selector = genrap.htmlparser.parser.css.intf.types.Selector;
using SpaceAttrConditionHelper = genrap.ui.host.dotnet.parser.css.helpers.SpaceAttrConditionHelper;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class ConditionalSelectorHelper {

        public static ConditionalSelector
                tryCreatingFromW3C(org.w3c.css.sac.ConditionalSelector w3cCondSel) {

            org.w3c.css.sac.Condition w3cCond = w3cCondSel.getCondition();
            org.w3c.css.sac.SimpleSelector w3cSimpSel = w3cCondSel.getSimpleSelector();

            // Both parts are required; a selector lacking either converts to nothing.
            if (w3cCond == null)
                return null;
            if (w3cSimpSel == null)
                return null;

            // The simple selector is converted before the condition is looked at, so a failure
            // here returns null without reading the condition.
            Selector simpSel = SelectorHelper.tryCreatingFromW3C(w3cSimpSel);
            if (simpSel == null)
                return null;

            Condition cond;
            switch (w3cCond.getConditionType()) {

                case org.w3c.css.sac.Condition.SAC_ATTRIBUTE_CONDITION:
                // Example: "#x" reaches here as an id condition and becomes an attribute condition
                // named "ID" with value "x".
                case org.w3c.css.sac.Condition.SAC_ID_CONDITION: {

                    org.w3c.css.sac.AttributeCondition w3cAttrCond =
                            (org.w3c.css.sac.AttributeCondition) w3cCond;

                    genrap.htmlparser.parser.css.intf.types.AttributeCondition attrCond =
                            AttrConditionHelper.tryCreatingFromW3C(w3cAttrCond);

                    if (attrCond == null)
                        return null;

                    cond = Condition.createAttributeCondition(attrCond);

                    break;
                }

                case org.w3c.css.sac.Condition.SAC_ONE_OF_ATTRIBUTE_CONDITION:
                // Example: ".warn" becomes a space-separated condition on "CLASS" with value
                // "warn"; "[rel~=next]" becomes one on "rel".
                case org.w3c.css.sac.Condition.SAC_CLASS_CONDITION: {

                    org.w3c.css.sac.AttributeCondition w3cAttrCond =
                            (org.w3c.css.sac.AttributeCondition) w3cCond;

                    genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition attrCond =
                            SpaceAttrConditionHelper.tryCreatingFromW3C(w3cAttrCond);

                    if (attrCond == null)
                        return null;

                    cond = Condition.createSpaceAttrCondition(attrCond);

                    break;
                }

                // Example: "[lang|=en]" becomes a pipe condition with name "lang" and value "en".
                case org.w3c.css.sac.Condition.SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION: {

                    org.w3c.css.sac.AttributeCondition w3cAttrCond =
                            (org.w3c.css.sac.AttributeCondition) w3cCond;

                    genrap.htmlparser.parser.css.intf.types.PipeAttrCondition attrCond =
                            PipeAttrConditionHelper.tryCreatingFromW3C(w3cAttrCond);

                    if (attrCond == null)
                        return null;

                    cond = Condition.createPipeAttrCondition(attrCond);

                    break;
                }

                case org.w3c.css.sac.Condition.SAC_PSEUDO_CLASS_CONDITION: {

                    // The pseudo-class condition is read through the attribute-condition type; its
                    // value holds the pseudo-class name, e.g. "hover".
                    org.w3c.css.sac.AttributeCondition w3cAttrCond =
                            (org.w3c.css.sac.AttributeCondition) w3cCond;

                    PseudoClassCond pseudoClsCond =
                            PseudoClassConditionHelper.tryCreatingFromW3C(w3cAttrCond);

                    if (pseudoClsCond == null)
                        return null;

                    cond = Condition.createPseudoClassCondition(pseudoClsCond);

                    break;
                }

                case org.w3c.css.sac.Condition.SAC_NEGATIVE_CONDITION:

                    // Only the kind of condition is kept; nothing inside the negated condition is
                    // read.
                    cond = Condition.createNegativeCondition();

                    break;

                default:
                    // Unlisted condition types are not supported, and the null result propagates
                    // to the caller.
                    return null;
            }

            return ConditionalSelector.create(cond, simpSel);            
        }

    }
}
