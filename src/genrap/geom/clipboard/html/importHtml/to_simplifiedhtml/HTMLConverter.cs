// Converts the parsed clipboard HTML to the simplified tree.
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	public class HTMLConverter
	{
		/// <summary>
		/// Whitespace is normalised over the whole tree first, then the nodes are walked from an
		/// empty context, and every table gets the same number of columns in each row. Returns
		/// null when nothing is left to paste.
		/// </summary>
		public static SimplifiedHTMLNode tryConvert(NodeArray nodes, Resources resources)
		{
			Node root = SimplifiedHTMLUtils.removeWhiteSpaces(Node.mkTag("BODY", Attrs.EMPTY, StyleDeclaration.EMPTY, nodes));
			Context context = Context.create(null, false, null, null);
			SimplifiedHTMLNode node = TextTagWalker.walk(root.asTag().getChildren(), context, resources);
			node = SimplifiedHTMLProcessor.setEqualNumberOfColumnsInEveryRow(node);
			return node.size() > 0 ? node : null;
		}
	}
}
