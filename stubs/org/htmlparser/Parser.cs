// HTML Parser facade (stand-in for the J# build of org.htmlparser 1.6): Parser, Node and Attribute, reading the page with HtmlAgilityPack.
using System;
using System.Text;
using System.Text.RegularExpressions;
using org.htmlparser.nodes;
using org.htmlparser.util;

namespace org.htmlparser
{
	/// <summary>A node of the parsed page: a tag (with its children), a text or a comment.</summary>
	public interface Node
	{
	}

	/// <summary>An attribute of a tag; a valueless attribute ("checked") has a null value.</summary>
	public class Attribute
	{
		private readonly string name;
		private readonly string value;

		public Attribute(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getValue()
		{
			return value;
		}
	}

	public class Parser
	{
		private readonly HtmlAgilityPack.HtmlDocument document;

		private Parser(HtmlAgilityPack.HtmlDocument document)
		{
			this.document = document;
		}

		/// <summary>
		/// The page bytes are decoded by their byte order mark, else by the charset a meta tag
		/// names, else as ISO-8859-1 (HTML Parser's default).
		/// </summary>
		public static Parser createParser(sbyte[] bytes)
		{
			byte[] data = (byte[])(Array)bytes;
			string html = decode(data);
			HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
			doc.OptionFixNestedTags = true;
			doc.LoadHtml(html);
			return new Parser(doc);
		}

		/// <summary>The top-level nodes of the page; tags carry their children.</summary>
		public virtual NodeIterator elements()
		{
			return NodeList.of(document.DocumentNode.ChildNodes).elements();
		}

		private static string decode(byte[] data)
		{
			if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
				return Encoding.UTF8.GetString(data, 3, data.Length - 3);
			if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
				return Encoding.Unicode.GetString(data, 2, data.Length - 2);
			if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
				return Encoding.BigEndianUnicode.GetString(data, 2, data.Length - 2);
			Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
			string probe = latin1.GetString(data, 0, Math.Min(data.Length, 4096));
			Match m = Regex.Match(probe, "<meta[^>]+charset\\s*=\\s*[\"']?([A-Za-z0-9_:.\\-]+)", RegexOptions.IgnoreCase);
			if (m.Success)
			{
				try
				{
					return Encoding.GetEncoding(m.Groups[1].Value).GetString(data);
				}
				catch (ArgumentException)
				{
				}
			}
			return latin1.GetString(data);
		}
	}
}
