// HTML Parser facade (stand-in for the J# build of org.htmlparser 1.6): NodeIterator, NodeList and ParserException.
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using org.htmlparser.nodes;

namespace org.htmlparser.util
{
	public interface NodeIterator
	{
		bool hasMoreNodes();
		Node nextNode();
	}

	public class ParserException : java.lang.Exception
	{
		public ParserException()
		{
		}

		public ParserException(string message) : base(message)
		{
		}
	}

	public class NodeList
	{
		private readonly List<Node> nodes = new List<Node>();

		public virtual NodeIterator elements()
		{
			return new Iterator(nodes);
		}

		/// <summary>Wraps HtmlAgilityPack nodes: elements become tags, comments become remarks
		/// (a &lt;!DOCTYPE&gt; becomes a "!DOCTYPE" tag, as in HTML Parser).</summary>
		internal static NodeList of(HtmlNodeCollection children)
		{
			NodeList list = new NodeList();
			foreach (HtmlNode child in children)
			{
				Node n = wrap(child);
				if (n != null)
					list.nodes.Add(n);
			}
			return list;
		}

		private static Node wrap(HtmlNode node)
		{
			switch (node.NodeType)
			{
				case HtmlNodeType.Element:
					return new TagNode(node.OriginalName.ToUpperInvariant(), node);
				case HtmlNodeType.Text:
					return new TextNode(((HtmlTextNode)node).Text);
				case HtmlNodeType.Comment:
				{
					string c = ((HtmlCommentNode)node).Comment;
					if (c.StartsWith("<!--", StringComparison.Ordinal))
					{
						c = c.Substring(4);
						if (c.EndsWith("-->", StringComparison.Ordinal))
							c = c.Substring(0, c.Length - 3);
						return new RemarkNode(c);
					}
					// Any other "<!" markup becomes a "!DOCTYPE" tag with no node, so it has no
					// attributes beyond its name and no children. HTML Parser keeps the
					// declaration's words as attributes.
					if (c.StartsWith("<!", StringComparison.Ordinal))
						return new TagNode("!DOCTYPE", null);
					return new RemarkNode(c);
				}
				default:
					return null;
			}
		}

		private class Iterator : NodeIterator
		{
			private readonly List<Node> nodes;
			private int index;

			internal Iterator(List<Node> nodes)
			{
				this.nodes = nodes;
			}

			public bool hasMoreNodes()
			{
				return index < nodes.Count;
			}

			public Node nextNode()
			{
				if (index >= nodes.Count)
					throw new ParserException("No more nodes.");
				return nodes[index++];
			}
		}
	}
}
