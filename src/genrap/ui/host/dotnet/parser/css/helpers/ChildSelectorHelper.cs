/*
 * Builds a ChildSelector from a SAC DescendantSelector by converting its simple selector and its
 * ancestor selector recursively through SelectorHelper. Both parts are required; if either is
 * missing or fails to convert, the result is null.
 */
using genrap.htmlparser.parser.css.intf.types;
using Selector = genrap.htmlparser.parser.css.intf.types.Selector;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    public class ChildSelectorHelper {

        public static ChildSelector
                tryCreatingFromW3C(org.w3c.css.sac.DescendantSelector w3cChildSel) {

            org.w3c.css.sac.Selector simpSelector = w3cChildSel.getSimpleSelector();
            if (simpSelector == null)
                return null;
            Selector @this = SelectorHelper.tryCreatingFromW3C(simpSelector);
            if (@this == null)
                return null;

            org.w3c.css.sac.Selector parentSelector = w3cChildSel.getAncestorSelector();
            if (parentSelector == null)
                return null;
            Selector child = SelectorHelper.tryCreatingFromW3C(parentSelector);
            if (child == null)
                return null;

            // The converted ancestor, held in child, is passed first and the selector itself
            // second. DescendantSelectorHelper uses the same order.
            ChildSelector childSel = ChildSelector.create(child, @this);

            return childSel;            
        }

    }
}
