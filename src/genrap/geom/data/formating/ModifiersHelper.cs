/*
 * Decides whether a set of content modifiers hides content under the given expression values.
 */
namespace genrap.geom.data.formating {
using System;
using genrap.geom.data.expr;
using genrap.geom.data.types;
using genrap.reportschema.document;
using ocean.common;
public class ModifiersHelper {
    /// <summary>
    /// Returns true at the first modifier whose expression evaluates true and whose hidden flag is
    /// set to true. An unset (null) flag counts as not hidden, and an empty array gives false.
    /// </summary>
    public static bool haveHiddenEfect(genrap.reportschema.document.RSContentModifierArray modifiers, genrap.geom.data.expr.ExprEvaluator evaluator, genrap.geom.data.types.ExprValues selValues) {
        for (int a = 0; a < modifiers.size(); a++) {
            genrap.reportschema.document.RSContentModifier b = modifiers.@get(a);
            if (evaluator.getBoolean(b.getExpr(), selValues)) {
                java.lang.Boolean c = b.getModifier().tryGetIsHidden();
                if (c != null && c.booleanValue()) {
                    return true;
                }
            }
        }
        return false;
    }
    public ModifiersHelper() {
    }
}
}
