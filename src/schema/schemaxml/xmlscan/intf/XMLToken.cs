// Schema runtime: one token of the XML scanner (start tag, end tag, text, end of input).
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.schemaxml.xmlscan.types;

namespace schema.schemaxml.xmlscan.intf
{
	/// <summary>
	/// Variant startTag(name, attrs) | endTag(name) | chars(text) | eof. Tag 0 to 3 in that order.
	/// </summary>
	public class XMLToken : ImmObject
	{
		/// <summary>
		/// The one end-of-input token that createEOF returns on every call. Its text and attrs stay
		/// null, so eq and GetHashCode set it apart by its variant alone.
		/// </summary>
		private static readonly XMLToken CONST_EOF = new XMLToken(3, null, null);

		private readonly int variant;
		/// <summary>
		/// For tags this holds the element name, and for chars tokens the character data. Eof
		/// tokens leave it null.
		/// </summary>
		private readonly String text;
		private readonly XMLAttr[] attrs;

		private XMLToken(int variant, String text, XMLAttr[] attrs)
		{
			this.variant = variant;
			this.text = text;
			this.attrs = attrs;
		}

		public static XMLToken createStartTag(String name, XMLAttr[] attrs)
		{
			SchemaException.ensure(name != null);
			// A null attrs array is stored as an empty one. Start tags therefore always have an
			// array that getAttrs, tryGetAttr and ToString can loop over.
			return new XMLToken(0, name, attrs != null ? attrs : new XMLAttr[0]);
		}

		public static XMLToken createEndTag(String name)
		{
			SchemaException.ensure(name != null);
			return new XMLToken(1, name, null);
		}

		public static XMLToken createChars(String chars)
		{
			SchemaException.ensure(chars != null);
			return new XMLToken(2, chars, null);
		}

		public static XMLToken createEOF()
		{
			return CONST_EOF;
		}

		public virtual bool isStartTag()
		{
			return variant == 0;
		}

		public virtual bool isEndTag()
		{
			return variant == 1;
		}

		public virtual bool isChars()
		{
			return variant == 2;
		}

		public virtual bool isEOF()
		{
			return variant == 3;
		}

		/// <summary>
		/// The element name of a start or end tag.
		/// </summary>
		public virtual String getName()
		{
			// On a chars or eof token this fails through SchemaException.ensure instead of
			// returning the text.
			SchemaException.ensure(isStartTag() || isEndTag());
			return text;
		}

		public virtual XMLAttr[] getAttrs()
		{
			SchemaException.ensure(isStartTag());
			return attrs;
		}

		/// <summary>
		/// The value of the first attribute with that name, or null.
		/// </summary>
		public virtual String tryGetAttr(String name)
		{
			SchemaException.ensure(isStartTag());
			for (int i = 0; i < attrs.Length; i++)
			{
				// The match is exact. A null name never matches, because XMLAttr.create rejects
				// null names.
				if (attrs[i].getName().Equals(name))
					return attrs[i].getValue();
			}
			return null;
		}

		public virtual String getChars()
		{
			SchemaException.ensure(isChars());
			return text;
		}

		public override String ToString()
		{
			if (isStartTag())
			{
				// A start tag a with one attribute x set to 1 prints as <a x="1">. Values are
				// written as stored, with no escaping.
				java.lang.StringBuffer sb = new java.lang.StringBuffer();
				sb.append("<").append(text);
				for (int i = 0; i < attrs.Length; i++)
					sb.append(" ").append(attrs[i].getName()).append("=\"").append(attrs[i].getValue()).append("\"");
				sb.append(">");
				return sb.ToString();
			}
			else if (isEndTag())
				return "</" + text + ">";
			else if (isChars())
				return "chars(" + text + ")";
			else
				return "eof";
		}

		public virtual bool eq(XMLToken obj)
		{
			// The variant is compared first, so <a> and </a> are unequal even though their text is
			// the same.
			if (obj == null || variant != obj.variant)
				return false;
			if ((object) this == (object) obj)
				return true;
			if (text == null ? obj.text != null : !text.Equals(obj.text))
				return false;
			// Only start tags carry attrs, so once the variants match, both arrays are null or
			// both are set. This test keeps end, chars and eof tokens from being indexed.
			if (attrs == null || obj.attrs == null)
				return attrs == obj.attrs;
			if (attrs.Length != obj.attrs.Length)
				return false;
			for (int i = 0; i < attrs.Length; i++)
			{
				// Attributes are compared position by position, so the same attributes in a
				// different order make the tokens unequal.
				if (!attrs[i].eq(obj.attrs[i]))
					return false;
			}
			return true;
		}

		public override bool Equals(Object obj)
		{
			return obj is XMLToken && eq((XMLToken) obj);
		}

		public override int GetHashCode()
		{
			// The seed differs by variant. Start is 1601, end is 1*(1-79)+1601 = 1523, chars is
			// 1447 and eof is 1373.
			int h = (variant * (variant - 79)) + 1601;
			if (text != null)
				h ^= StringImpl.hashCode(text);
			if (attrs != null)
			{
				// Each attribute is folded in order with 31*h, which keeps the hash as
				// order-sensitive as eq.
				for (int i = 0; i < attrs.Length; i++)
					h = 31 * h + attrs[i].GetHashCode();
			}
			return h;
		}
	}
}
