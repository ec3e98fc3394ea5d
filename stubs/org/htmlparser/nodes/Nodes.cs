// HTML Parser facade (stand-in for the J# build of org.htmlparser 1.6): TagNode, TextNode and RemarkNode over HtmlAgilityPack nodes.
using System;
using HtmlAgilityPack;
using org.htmlparser.util;

namespace org.htmlparser.nodes
{
	public class TagNode : Node
	{
		private readonly string tagName;
		private readonly HtmlNode node;

		internal TagNode(string tagName, HtmlNode node)
		{
			this.tagName = tagName;
			this.node = node;
		}

		/// <summary>Upper case, as HTML Parser gives it ("TABLE", "!DOCTYPE").</summary>
		public virtual string getTagName()
		{
			return tagName;
		}

		/// <summary>End tags close the element they belong to, so none stands alone here.</summary>
		public virtual bool isEndTag()
		{
			return false;
		}

		/// <summary>
		/// As in HTML Parser, the first entry is the tag name itself (with a null value), then the
		/// attributes in source order with the names as written.
		/// </summary>
		public virtual java.util.Vector getAttributesEx()
		{
			java.util.Vector attrs = new java.util.Vector();
			attrs.addElement(new Attribute(tagName, null));
			if (node != null)
			{
				foreach (HtmlAttribute a in node.Attributes)
				{
					bool valueless = a.QuoteType == AttributeValueQuote.WithoutValue;
					attrs.addElement(new Attribute(a.OriginalName, valueless ? null : a.Value));
				}
			}
			return attrs;
		}

		/// <summary>Null for a tag without children.</summary>
		public virtual NodeList getChildren()
		{
			if (node == null || !node.HasChildNodes)
				return null;
			return NodeList.of(node.ChildNodes);
		}
	}

	public class TextNode : Node
	{
		private readonly string text;

		internal TextNode(string text)
		{
			this.text = text;
		}

		/// <summary>The text as written in the page (character references not resolved).</summary>
		public virtual string getText()
		{
			return text;
		}
	}

	public class RemarkNode : Node
	{
		private readonly string text;

		internal RemarkNode(string text)
		{
			this.text = text;
		}

		/// <summary>The comment without its "&lt;!--" and "--&gt;".</summary>
		public virtual string getText()
		{
			return text;
		}
	}
}
