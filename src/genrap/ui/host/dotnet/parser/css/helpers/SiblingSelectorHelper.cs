/*
 * Builds a SiblingSelector from a SAC sibling selector. It converts the selector itself and its
 * sibling part recursively through SelectorHelper. If either part is missing or fails to convert,
 * the result is null.
 */
using genrap.htmlparser.parser.css.intf.types;
using SiblingSelector = genrap.htmlparser.parser.css.intf.types.SiblingSelector;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class SiblingSelectorHelper {

        public static SiblingSelector
                tryCreatingFromW3C(org.w3c.css.sac.SiblingSelector w3cSiblSel) {

            org.w3c.css.sac.Selector simpSelector = w3cSiblSel.getSelector();
            if (simpSelector == null)
                return null;
            Selector @this = SelectorHelper.tryCreatingFromW3C(simpSelector);
            if (@this == null)
                return null;

            org.w3c.css.sac.Selector siblSelector = w3cSiblSel.getSiblingSelector();
            if (siblSelector == null)
                return null;
            Selector sibling = SelectorHelper.tryCreatingFromW3C(siblSelector);
            if (sibling == null)
                return null;

            // The sibling part is passed first and the selector itself second, the same order the
            // descendant and child helpers use.
            SiblingSelector siblSel = SiblingSelector.create(sibling, @this);

            return siblSel;
        }

    }
}
