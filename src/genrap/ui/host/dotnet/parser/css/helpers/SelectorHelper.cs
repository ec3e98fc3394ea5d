/*
 * Converts a SAC selector tree into the schema's Selector by switching on its type and passing
 * compound kinds to helper classes, which call back into this method for their inner parts, so
 * nesting is handled by mutual recursion. Several aliases above give a helper class the short name
 * of a schema type, so a call such as ConditionalSelector.tryCreatingFromW3C reaches the helper,
 * while Selector and ChildSelector still name schema types. When an inner part fails, each helper
 * returns null, and that null travels up the chain, so one unsupported part drops the whole
 * selector.
 */
using System;

using AttributeCondition = genrap.ui.host.dotnet.parser.css.helpers.AttributeConditionHelper;
using ChildSelector = genrap.htmlparser.parser.css.intf.types.ChildSelector;
using ConditionalSelector = genrap.ui.host.dotnet.parser.css.helpers.ConditionalSelectorHelper;
using DescendantSelector = genrap.ui.host.dotnet.parser.css.helpers.DescendantSelectorHelper;
using PipeAttrCondition = genrap.ui.host.dotnet.parser.css.helpers.PipeAttrConditionHelper;
using PseudoClassCondition = genrap.ui.host.dotnet.parser.css.helpers.PseudoClassConditionHelper;
using Selector = genrap.htmlparser.parser.css.intf.types.Selector;
using SiblingSelector = genrap.ui.host.dotnet.parser.css.helpers.SiblingSelectorHelper;

namespace genrap.ui.host.dotnet.parser.css.helpers {

    /// <summary>
    /// Dispatches a SAC selector to the helper for its type and returns null for anything
    /// unsupported.
    /// </summary>
    public class SelectorHelper {

        public static Selector tryCreatingFromW3C(org.w3c.css.sac.Selector w3cSelector) {

            Selector @this = null;
            // @this stays null on every path that fails or is unsupported; callers drop the
            // selector then.
            switch (w3cSelector.getSelectorType()) {

                case org.w3c.css.sac.Selector.SAC_ANY_NODE_SELECTOR:
                    // The universal selector "*" maps straight to the any-node selector without
                    // looking at names.
                    @this = Selector.createAnyNodeSelector();
                    break;

                case org.w3c.css.sac.Selector.SAC_ELEMENT_NODE_SELECTOR: {

                    org.w3c.css.sac.ElementSelector w3cElem =
                            (org.w3c.css.sac.ElementSelector) w3cSelector;

                    String name = w3cElem.getLocalName();
                    // A null or empty element name is treated as the universal selector.
                    if (name == null) {
                        @this = Selector.createAnyNodeSelector(); 
                    } else if (name.Equals("")) {
                        @this = Selector.createAnyNodeSelector();
                    } else {
                        @this = Selector.createElementSelector(name);
                    }
                    break;                    
                }

                case org.w3c.css.sac.Selector.SAC_CONDITIONAL_SELECTOR: {

                    org.w3c.css.sac.ConditionalSelector w3cCondSel =
                        (org.w3c.css.sac.ConditionalSelector) w3cSelector;

                    // Here ConditionalSelector is the alias for ConditionalSelectorHelper, so the
                    // schema type has to be written out in full.
                    genrap.htmlparser.parser.css.intf.types.ConditionalSelector condSel =
                        ConditionalSelector.tryCreatingFromW3C(w3cCondSel);

                    // The helper's typed result is wrapped in the general Selector; a null result
                    // leaves @this null.
                    if (condSel != null)
                        @this = Selector.createConditionalSelector(condSel);

                    break;
                }

                case org.w3c.css.sac.Selector.SAC_DESCENDANT_SELECTOR: {

                    org.w3c.css.sac.DescendantSelector w3cDescSel =
                        (org.w3c.css.sac.DescendantSelector) w3cSelector;

                    // DescendantSelector is likewise the helper alias, so this is a call to
                    // DescendantSelectorHelper.
                    genrap.htmlparser.parser.css.intf.types.DescendantSelector descSel =
                        DescendantSelector.tryCreatingFromW3C(w3cDescSel);

                    if (descSel != null)
                        @this = Selector.createDescendantSelector(descSel);

                    break;
                }

                // SAC models child selectors with the descendant-selector interface, so the same
                // cast applies.
                case org.w3c.css.sac.Selector.SAC_CHILD_SELECTOR: {

                    org.w3c.css.sac.DescendantSelector w3cChildSel =
                        (org.w3c.css.sac.DescendantSelector) w3cSelector;

                    // In this file ChildSelector names the schema type, so the helper is called by
                    // its full class name.
                    ChildSelector childSel =
                        ChildSelectorHelper.tryCreatingFromW3C(w3cChildSel);

                    if (childSel != null)
                        @this = Selector.createChildSelector(childSel);

                    break;
                }

                case org.w3c.css.sac.Selector.SAC_DIRECT_ADJACENT_SELECTOR: {

                    org.w3c.css.sac.SiblingSelector w3cSiblSel =
                        (org.w3c.css.sac.SiblingSelector) w3cSelector;

                    // SiblingSelector is the helper alias; SAC reports only direct-adjacent
                    // siblings to this case.
                    genrap.htmlparser.parser.css.intf.types.SiblingSelector siblSel =
                        SiblingSelector.tryCreatingFromW3C(w3cSiblSel);

                    if (siblSel != null)
                        @this = Selector.createSiblingSelector(siblSel);

                    break;
                }

                // Root and negative selectors are not supported and fall through to null.
                case org.w3c.css.sac.Selector.SAC_ROOT_NODE_SELECTOR:
                case org.w3c.css.sac.Selector.SAC_NEGATIVE_SELECTOR:
                default:
                    break;
            }
            return @this;
        }

    }
}
