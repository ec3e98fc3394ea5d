/*
 * Builds a DescendantSelector, as in "div p", from a SAC descendant selector. It converts the
 * simple selector and the ancestor selector recursively through SelectorHelper. Both must be
 * present and convert; otherwise the result is null.
 */
using genrap.htmlparser.parser.css.intf.types;
using Selector = genrap.htmlparser.parser.css.intf.types.Selector;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class DescendantSelectorHelper {

        public static DescendantSelector
                tryCreatingFromW3C(org.w3c.css.sac.DescendantSelector w3cDescSel) {

            org.w3c.css.sac.Selector simpSelector = w3cDescSel.getSimpleSelector();
            if (simpSelector == null)
                return null;
            Selector @this = SelectorHelper.tryCreatingFromW3C(simpSelector);
            if (@this == null)
                return null;

            org.w3c.css.sac.Selector parentSelector = w3cDescSel.getAncestorSelector();
            if (parentSelector == null)
                return null;
            Selector parent = SelectorHelper.tryCreatingFromW3C(parentSelector);
            if (parent == null)
                return null;

            // The ancestor comes first and the selector itself second; for "div p", parent is div
            // and @this is p.
            DescendantSelector descSel = DescendantSelector.create(parent, @this);

            return descSel;            
        }

    }
}
