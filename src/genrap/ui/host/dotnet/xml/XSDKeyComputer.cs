/*
 * Turns xs:key declarations found among sibling nodes into XSDKeys for the schema analyzer. Each
 * key needs a selector, whose xpath is split on '|' into alternative paths and then on '/' into
 * steps, and at least one field, whose xpath becomes steps ending in an element or @attribute
 * accessor. A leading ".//" is removed and kept as a flag on the path or field. Steps are split
 * and classified but not otherwise validated: an empty segment fails, "." is the current node, and
 * any other text becomes a name test. A malformed key makes the whole key list null.
 */
using System;

using ocean.common;
using genrap.odl.intf.types.erschema;
using System.Xml;


namespace genrap.ui.host.dotnet.xml
{
    public class XSDKeyComputer
    {
        /// <summary>
        /// Every key element among the nodes is collected, and other identity constraints are
        /// skipped; no keys give an empty list, while one malformed key gives null.
        /// </summary>
        public static XSDKeys tryGetPrimaryKey(XmlNodeList nodeList)
        {
            XSDKeys result = XSDKeys.EMPTY;
            for (int i = 0; i < nodeList.Count; ++i)
            {
                XmlNode item = nodeList[i];
                if (item != null &&
                    isNode(item, XmlNodeType.Element, "key"))
                {
                    XSDKey key = tryAsPrimaryKey(item.ChildNodes);
                    if (key == null)
                    {
                        return null;
                    }
                    result = result.add(key);
                }
            }
            return result;
        }

        private static XSDKey tryAsPrimaryKey(XmlNodeList nodes)
        {
            // At least two child nodes are required because a key needs a selector and a field;
            // the count includes text and comment nodes.
            if (nodes == null || nodes.Count < 2)
            {
                return null;
            }
            XmlNode item = null;
            int i = 0;
            while (i < nodes.Count)
            {
                // The post-increment leaves i just past the selector, so the field scan below
                // starts after it and fields placed before the selector are not read.
                item = nodes[i++];
                if (item != null &&
                    isNode(item, XmlNodeType.Element, "selector"))
                {
                    break;
                }
            }
            // i also equals Count when the selector is the last child, which is rejected because
            // no field could follow it.
            if (i == nodes.Count)
            {
                Err.info("Invalid key node");
                return null;
            }
            XmlNode xpath = item.Attributes.GetNamedItem("xpath");
            if (xpath == null)
            {
                return null;
            }
            XPathSelector selector = tryAsXPathSelector(xpath.Value);
            if (selector == null)
            {
                return null;
            }

            XPathFields fields = XPathFields.EMPTY;

            // tryAsXPathField returns null both for non-field nodes and for fields it cannot
            // parse, so both are skipped; the key fails only when no usable field remains.
            for (int j = i; j < nodes.Count; ++j)
            {
                XPathField field = tryAsXPathField(nodes[j]);
                if (field != null)
                {
                    fields = fields.add(field);
                }
            }
            if (fields.size() == 0)
            {
                Err.info("No field");
                return null;
            }
            return XSDKey.create(selector, fields);
        }

        /// <summary>
        /// Example: ".//a|b/c" becomes two paths, ".//a" and "b/c"; a trailing '|' leaves an empty
        /// last segment, which fails the whole selector.
        /// </summary>
        private static XPathSelector tryAsXPathSelector(String value)
        {
            if (value == null)
            {
                return null;
            }

            XPathSelector result = XPathSelector.EMPTY;
            int position;
            while ((position = value.IndexOf('|')) != -1)
            {
                XPathPath item = tryAsXPathPath(value.Substring(0, position));
                if (item == null)
                {
                    Err.info("Invalid XPath expresion");
                    return null;
                }
                result = result.add(item);
                value = value.Substring(position + 1);
            }
            XPathPath xpath = tryAsXPathPath(value);
            if (xpath == null)
            {
                Err.info("Invalid XPath expresion");
                return null;
            }
            result = result.add(xpath);
            return result;
        }

        /// <summary>
        /// .//foo:*|.//bar
        /// </summary>
        private static XPathPath tryAsXPathPath(String value)
        {
            if (value == null)
            {
                return null;
            }

            bool isAllPrefixed = getIsAllPrefixed(value);

            value = removeAllPrefix(value);

            XPathSteps result = XPathSteps.EMPTY;
            int position;
            while ((position = value.IndexOf('/')) != -1)
            {
                XPathStep item = tryAsStep(value.Substring(0, position));
                if (item == null)
                {
                    return null;
                }
                result = result.add(item);
                value = value.Substring(position + 1); 
            }

            XPathStep step = tryAsStep(value);
            if (step == null)
            {
                return null;
            }
            result = result.add(step);
            return XPathPath.create(isAllPrefixed, result);
        }

        private static XPathField tryAsXPathField(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            if (!isNode(node, XmlNodeType.Element, "field"))
            {
                return null;
            }
            XmlNode xpath = node.Attributes.GetNamedItem("xpath");
            if (xpath == null)
            {
                return null;
            }
            String props = xpath.Value;
            if (props == null)
            {
                return null;
            }
            bool isAllPrefixed = getIsAllPrefixed(props);

            props = removeAllPrefix(props);

            XPathSteps path = XPathSteps.EMPTY;
            int index = -1;
            while ((index = props.IndexOf('/')) != -1)
            {
                XPathStep item = tryAsStep(props.Substring(0, index));
                if (item == null)
                {
                    Err.info("Invalid XPath expresion");
                    return null;
                }
                path = path.add(item);
                props = props.Substring(index + 1);
            }
            if (props.Length == 0)
            {
                Err.info("Invalid XPath expresion");
                return null;
            }

            XPathFieldAccessor accessor;
            // A leading '@' selects an attribute, and the rest must be a name test because "." is
            // not an attribute name.
            if (props[0] == '@')
            {
                XPathNameTest nameTest = tryAsNameTest(props.Substring(1));
                accessor = nameTest == null ? null : XPathFieldAccessor.createAttr(nameTest);
                
            }
            else
            {
                XPathStep step = tryAsStep(props);
                accessor = step == null ? null : XPathFieldAccessor.createElement(step);
                
            }
            if (accessor == null)
            {
                Err.info("Invalid XPath expresion");
                return null;
            }
            return XPathField.create(isAllPrefixed, path, accessor);
        }

        /// <summary>
        /// Examples: "*" matches all; "p:*" gives a name test for prefix p; "p:n" gives a qualified
        /// name with prefix p and local n; "n" has a null prefix; "" fails. Only the first colon
        /// splits, so "a:b:c" has local part "b:c".
        /// </summary>
        private static XPathNameTest tryAsNameTest(String value)
        {
            if (value.Length == 0)
            {
                return null;
            }
            if (value.Equals("*"))
            {
                return XPathNameTest.createAll();
            }
            if (value.EndsWith(":*"))
            {
                return XPathNameTest.createNcName(value.Substring(0, value.Length - 2));
            }
            int splitPosition = value.IndexOf(':');
            if (splitPosition == -1)
            {
                return XPathNameTest.createQName(XPathQName.create(null, value));
            }
            return XPathNameTest.createQName(
                XPathQName.create(value.Substring(0, splitPosition), value.Substring(splitPosition + 1)));
        }

        /// <summary>
        /// Only an empty string fails here, because tryAsNameTest accepts any other non-empty text.
        /// </summary>
        private static XPathStep tryAsStep(String value)
        {
            if (value.Equals("."))
            {
                return XPathStep.createThisStep();
            }
            XPathNameTest nameTest = tryAsNameTest(value);
            if (nameTest != null)
            {
                return XPathStep.createNameTest(nameTest);
            }
            return null;
        }

        /// <summary>
        /// Removes exactly the three characters of ".//"; for example, ".//a" becomes "a".
        /// </summary>
        private static String removeAllPrefix(String value)
        {
            if (!getIsAllPrefixed(value))
            {
                return value;
            }
            return value.Substring(3);
        }

        private static bool getIsAllPrefixed(String value)
        {
            return value.StartsWith(".//");
        }

        /// <summary>
        /// Matching is by node type and local name only, so a key element with any prefix or
        /// namespace matches.
        /// </summary>
        private static bool isNode(XmlNode item, XmlNodeType type, String localName)
        {
            if (!item.NodeType.Equals(type))
            {
                return false;
            }
            String name = item.LocalName;
            if (name == null)
            {
                return false;
            }
            if (!name.Equals(localName))
            {
                return false;
            }
            return true;
        }
    }
}
