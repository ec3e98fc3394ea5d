/*
 * Parses HTML bytes with htmlparser into a NodeArray tree of tag, text and remark nodes. tryParse
 * walks the top-level elements, and tryExtractNode converts each one, recursing into the children
 * of tags. extractAttrs copies each tag's attributes. End tags, null nodes and unrecognised node
 * kinds are dropped. A ParserException at the top level makes the whole result null, after its
 * stack trace is printed.
 */
using System;

using genrap.convertschema;
using genrap.htmlparser.parser.html.intf;

using org.htmlparser;
using org.htmlparser.nodes;
using org.htmlparser.util;

using Node = genrap.convertschema.Node;
using Attribute = org.htmlparser.Attribute;

namespace genrap.ui.host.dotnet.parser.html {

    public class HTMLParserImpl : ParserHtml {

        public NodeArray tryParse(sbyte[] bytes) {

		    Parser parser;
		    try {

			    // A null parser or a null iterator also makes the whole result null.
			    parser = Parser.createParser(bytes);

				if (parser == null)
					return null;

			    NodeArray nodeArr = NodeArray.EMPTY;

			    NodeIterator nodeIt = parser.elements();
			    if (nodeIt == null)
			        return null;

			    while (nodeIt.hasMoreNodes()) {

			        org.htmlparser.Node node = nodeIt.nextNode();
			        if (node == null)
			            continue;

			        Node nodeVal = tryExtractNode(node);

			        if (nodeVal != null)
					    nodeArr = nodeArr.add(nodeVal);
			    }

			    return nodeArr;

		    } catch (ParserException exc) {

                exc.printStackTrace();

                return null;			    
		    }
		}

		Node tryExtractNode(org.htmlparser.Node node) {

			if (node is TagNode) {

				TagNode tagNode = (TagNode) node;

				// End tags are dropped; their content already sits under the opening tag's
				// children.
				if (tagNode.isEndTag())
					return null;

				NodeArray childNodeArr = NodeArray.EMPTY;
			  	NodeList children = tagNode.getChildren();
				if (children != null) {
					try {
				  		NodeIterator nodeIt = children.elements();
				  		// A null child iterator drops the whole tag, so its parent skips it.
				  		if (nodeIt == null)
				  			return null;
					   
				  		while(nodeIt.hasMoreNodes()) {
							org.htmlparser.Node curNode = nodeIt.nextNode();
							if (curNode == null)
				  				continue;
								 
							Node childNode = tryExtractNode(curNode);

							if (childNode != null)
								childNodeArr = childNodeArr.add(childNode);
						}
					} catch (ParserException exc) {
						// If walking the children fails partway, the children extracted before the
						// failure are kept.
						exc.printStackTrace();
						if (tagNode == null || childNodeArr == null)
					  		return null;
					}
				}

			    String tagName = tagNode.getTagName();
			    // A missing tag name becomes an empty string, so the tag is still kept.
			    if (tagName == null)
					tagName = "";

			    Node @this =
				Node.mkTag(tagName,
				   extractAttrs(tagNode), 
				   new StyleDeclaration(),
				   childNodeArr
				);

			    return @this;
			}

			if (node is TextNode) {

			    TextNode textNode = (TextNode) node;

			    String text = textNode.getText();
			    // Text or remark nodes whose text is null are dropped.
			    if (text == null)
					return null;

			    return Node.createText(text);
			}
       
			if (node is RemarkNode) {

				RemarkNode remarkNode = (RemarkNode) node;

				String text = remarkNode.getText();
				if (text == null)
					return null;

				return Node.createRemark(text);
		    }

		    // Any other node kind yields null, and the caller skips it.
		    return null;
		}

		Attrs extractAttrs(TagNode tagNode) {

		    java.util.Vector attrs = tagNode.getAttributesEx();

		    Attrs attrArr = Attrs.EMPTY;

		    if (attrs == null)
		        return attrArr;
	   
		    // Index 0 is skipped because in htmlparser's attribute vector that entry holds the tag
		    // name, not an attribute.
		    for (int i = 1;i < attrs.size();i++) {

		        Attribute htmlAttr =
		            (Attribute) attrs.elementAt(i);

		        if (htmlAttr == null)
		            continue;

		        String attrName = htmlAttr.getName();
		        // Entries without a name are skipped.
		        if (attrName == null)
				    continue;

		        String attrValue = htmlAttr.getValue();
		        // An attribute written without a value, such as "checked", gets an empty string.
		        if (attrValue == null)
					attrValue = "";

		        Attr attr =
		            Attr.create(attrName, attrValue);

		        attrArr = attrArr.add(attr);
		    }

		    return attrArr;
		}

    }
}
