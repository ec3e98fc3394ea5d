// CSS parser with the SAC interface (stand-in for the J# build of com.steadystate.css.parser.SACParser): CSS 2.1 style sheets and declaration blocks, reported as SAC events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using org.w3c.css.sac;

namespace com.steadystate.css.parser
{
	/// <summary>
	/// Reads CSS 2.1: @import, @media, @page, @font-face, rule sets with selector lists
	/// (element, *, #id, .class, [attr], [attr=v], [attr~=v], [attr|=v], :pseudo, and the
	/// descendant, "&gt;" and "+" combinators) and declarations. As CSS requires, a malformed
	/// declaration is dropped and parsing goes on after it; a rule whose selector cannot be read is
	/// dropped whole. Colours given as #rgb, #rrggbb or rgb() come as SAC_RGBCOLOR units.
	/// </summary>
	public class SACParser : Parser
	{
		private DocumentHandler handler;
		private string text;
		private int pos;

		public SACParser()
		{
		}

		public virtual void setDocumentHandler(DocumentHandler handler)
		{
			this.handler = handler;
		}

		public virtual void parseStyleSheet(InputSource source)
		{
			init(source);
			handler.startDocument(source);
			while (true)
			{
				skipSpaceAndComments();
				if (eof())
					break;
				if (startsWith("<!--"))
				{
					pos += 4;
					continue;
				}
				if (startsWith("-->"))
				{
					pos += 3;
					continue;
				}
				if (peek() == '@')
					atRule(false);
				else
					ruleSet();
			}
			handler.endDocument(source);
		}

		public virtual void parseStyleDeclaration(InputSource source)
		{
			init(source);
			skipSpaceAndComments();
			if (!eof() && peek() == '{')
			{
				pos++;
				declarations();
			}
			else
			{
				// A bare list of declarations is read the same way.
				declarations();
			}
		}

		private void init(InputSource source)
		{
			if (handler == null)
				throw new java.lang.RuntimeException("No document handler.");
			java.io.Reader reader = source.getCharacterStream();
			// A source that carries only a byte stream or a URI fails here, whereas the SAC
			// InputSource contract lets a parser fall back to the byte stream and then to the URI
			// when no character stream is set.
			if (reader == null)
				throw new java.lang.RuntimeException("No character stream to read.");
			StringBuilder sb = new StringBuilder();
			char[] buf = new char[4096];
			int n;
			while ((n = reader.read(buf, 0, buf.Length)) > 0)
				sb.Append(buf, 0, n);
			text = sb.ToString();
			pos = 0;
		}

		// ---------------------------------------------------------------- statements

		/// <summary>At top level or inside @media (nested true, where only rule sets are reported).</summary>
		private void atRule(bool nested)
		{
			int start = pos;
			pos++;
			string name = ident();
			if (name == null)
			{
				skipStatement();
				return;
			}
			string lname = name.ToLowerInvariant();
			if (!nested && lname == "import")
			{
				skipSpaceAndComments();
				string uri = null;
				if (!eof() && (peek() == '"' || peek() == '\''))
					uri = stringToken();
				else if (startsWithIgnoreCase("url("))
					uri = urlToken();
				SACMediaListImpl media = mediaList();
				skipSpaceAndComments();
				if (uri != null && !eof() && peek() == ';')
				{
					pos++;
					handler.importStyle(uri, media, null);
				}
				else
				{
					skipStatement();
				}
				return;
			}
			if (!nested && lname == "media")
			{
				SACMediaListImpl media = mediaList();
				skipSpaceAndComments();
				if (eof() || peek() != '{')
				{
					skipStatement();
					return;
				}
				pos++;
				handler.startMedia(media);
				while (true)
				{
					skipSpaceAndComments();
					if (eof())
						break;
					if (peek() == '}')
					{
						pos++;
						break;
					}
					if (peek() == '@')
						atRule(true);
					else
						ruleSet();
				}
				handler.endMedia(media);
				return;
			}
			if (lname == "page")
			{
				skipSpaceAndComments();
				string pageName = null;
				string pseudo = null;
				if (!eof() && isNameStart(peek()))
				{
					pageName = ident();
					skipSpaceAndComments();
				}
				if (!eof() && peek() == ':')
				{
					pos++;
					pseudo = ident();
					skipSpaceAndComments();
				}
				if (eof() || peek() != '{')
				{
					skipStatement();
					return;
				}
				pos++;
				handler.startPage(pageName, pseudo);
				declarations();
				handler.endPage(pageName, pseudo);
				return;
			}
			if (lname == "font-face")
			{
				skipSpaceAndComments();
				if (eof() || peek() != '{')
				{
					skipStatement();
					return;
				}
				pos++;
				handler.startFontFace();
				declarations();
				handler.endFontFace();
				return;
			}
			// @charset and every other at-rule: handed on as text.
			skipStatement();
			if (lname != "charset")
				handler.ignorableAtRule(text.Substring(start, pos - start).Trim());
		}

		private SACMediaListImpl mediaList()
		{
			SACMediaListImpl media = new SACMediaListImpl();
			while (true)
			{
				skipSpaceAndComments();
				if (eof() || !isNameStart(peek()))
					break;
				media.add(ident());
				skipSpaceAndComments();
				if (!eof() && peek() == ',')
					pos++;
				else
					break;
			}
			return media;
		}

		private void ruleSet()
		{
			int start = pos;
			SelectorListImpl selectors = null;
			try
			{
				selectors = selectorList();
			}
			catch (FormatException)
			{
				selectors = null;
			}
			skipSpaceAndComments();
			if (selectors == null || eof() || peek() != '{')
			{
				// The rule cannot be read: skip to the end of its block.
				pos = start;
				skipStatement();
				return;
			}
			pos++;
			handler.startSelector(selectors);
			declarations();
			handler.endSelector(selectors);
		}

		/// <summary>Reads "name: value [!important]" items up to and including the closing brace.</summary>
		private void declarations()
		{
			while (true)
			{
				skipSpaceAndComments();
				if (eof())
					return;
				char c = peek();
				if (c == '}')
				{
					pos++;
					return;
				}
				if (c == ';')
				{
					pos++;
					continue;
				}
				int start = pos;
				try
				{
					declaration();
				}
				catch (FormatException)
				{
					// A malformed declaration is likewise dropped silently, whereas the cssparser
					// library reports it to the SAC ErrorHandler before it skips to the next
					// declaration.
					pos = start;
					skipDeclaration();
				}
			}
		}

		private void declaration()
		{
			string name = ident();
			if (name == null)
				throw new FormatException();
			skipSpaceAndComments();
			if (eof() || peek() != ':')
				throw new FormatException();
			pos++;
			LexicalUnitImpl value = expr();
			skipSpaceAndComments();
			bool important = false;
			if (!eof() && peek() == '!')
			{
				pos++;
				skipSpaceAndComments();
				string imp = ident();
				if (imp == null || imp.ToLowerInvariant() != "important")
					throw new FormatException();
				important = true;
				skipSpaceAndComments();
			}
			if (!eof() && peek() != ';' && peek() != '}')
				throw new FormatException();
			if (value == null)
				throw new FormatException();
			handler.property(name.ToLowerInvariant(), value, important);
		}

		// ---------------------------------------------------------------- selectors

		private SelectorListImpl selectorList()
		{
			SelectorListImpl list = new SelectorListImpl();
			while (true)
			{
				list.add(selector());
				skipSpaceAndComments();
				if (!eof() && peek() == ',')
				{
					pos++;
					continue;
				}
				return list;
			}
		}

		private Selector selector()
		{
			skipSpaceAndComments();
			Selector result = simpleSelector();
			while (true)
			{
				bool space = skipSpaceAndComments();
				if (eof())
					return result;
				char c = peek();
				if (c == ',' || c == '{')
					return result;
				if (c == '>')
				{
					pos++;
					skipSpaceAndComments();
					result = new DescendantSelectorImpl(Selector.SAC_CHILD_SELECTOR, result, simpleSelector());
				}
				else if (c == '+')
				{
					pos++;
					skipSpaceAndComments();
					result = new SiblingSelectorImpl(result, simpleSelector());
				}
				else if (space)
				{
					result = new DescendantSelectorImpl(Selector.SAC_DESCENDANT_SELECTOR, result, simpleSelector());
				}
				else
				{
					throw new FormatException();
				}
			}
		}

		/// <summary>
		/// An element name (or * or nothing, meaning any element) with its conditions; each condition
		/// wraps the selector before it in a ConditionalSelector.
		/// </summary>
		private SimpleSelector simpleSelector()
		{
			if (eof())
				throw new FormatException();
			SimpleSelector result;
			bool element = true;
			string elementName;
			if (peek() == '*')
			{
				pos++;
				result = new ElementSelectorImpl(null);
			}
			else if ((elementName = ident()) != null)
			{
				result = new ElementSelectorImpl(elementName);
			}
			else
			{
				result = new ElementSelectorImpl(null);
				element = false;
			}
			bool hasCondition = false;
			while (!eof())
			{
				char c = peek();
				Condition cond;
				if (c == '#')
				{
					pos++;
					string id = name();
					if (id == null)
						throw new FormatException();
					cond = new AttributeConditionImpl(Condition.SAC_ID_CONDITION, null, id);
				}
				else if (c == '.')
				{
					pos++;
					string cls = ident();
					if (cls == null)
						throw new FormatException();
					cond = new AttributeConditionImpl(Condition.SAC_CLASS_CONDITION, null, cls);
				}
				else if (c == '[')
				{
					pos++;
					cond = attributeCondition();
				}
				else if (c == ':')
				{
					pos++;
					if (!eof() && peek() == ':')
						pos++;
					string pseudo = ident();
					if (pseudo == null)
						throw new FormatException();
					if (!eof() && peek() == '(')
					{
						int close = text.IndexOf(')', pos);
						if (close < 0)
							throw new FormatException();
						pseudo = pseudo + text.Substring(pos, close + 1 - pos);
						pos = close + 1;
					}
					cond = new AttributeConditionImpl(Condition.SAC_PSEUDO_CLASS_CONDITION, null, pseudo);
				}
				else
				{
					break;
				}
				result = new ConditionalSelectorImpl(result, cond);
				hasCondition = true;
			}
			if (!element && !hasCondition)
				throw new FormatException();
			return result;
		}

		private Condition attributeCondition()
		{
			skipSpaceAndComments();
			string attr = ident();
			if (attr == null)
				throw new FormatException();
			skipSpaceAndComments();
			if (eof())
				throw new FormatException();
			short type;
			char c = peek();
			if (c == ']')
			{
				pos++;
				return new AttributeConditionImpl(Condition.SAC_ATTRIBUTE_CONDITION, attr, null);
			}
			if (c == '=')
			{
				pos++;
				type = Condition.SAC_ATTRIBUTE_CONDITION;
			}
			else if (startsWith("~="))
			{
				pos += 2;
				type = Condition.SAC_ONE_OF_ATTRIBUTE_CONDITION;
			}
			else if (startsWith("|="))
			{
				pos += 2;
				type = Condition.SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION;
			}
			else
			{
				throw new FormatException();
			}
			skipSpaceAndComments();
			if (eof())
				throw new FormatException();
			string value = (peek() == '"' || peek() == '\'') ? stringToken() : ident();
			if (value == null)
				throw new FormatException();
			skipSpaceAndComments();
			if (eof() || peek() != ']')
				throw new FormatException();
			pos++;
			return new AttributeConditionImpl(type, attr, value);
		}

		// ---------------------------------------------------------------- values

		/// <summary>Terms up to ";", "}", "!" or ")", chained; "," and "/" come as operator units.</summary>
		private LexicalUnitImpl expr()
		{
			LexicalUnitImpl first = null;
			LexicalUnitImpl last = null;
			while (true)
			{
				skipSpaceAndComments();
				if (eof())
					break;
				char c = peek();
				if (c == ';' || c == '}' || c == '!' || c == ')')
					break;
				LexicalUnitImpl unit;
				if (c == ',')
				{
					pos++;
					unit = LexicalUnitImpl.op(LexicalUnit.SAC_OPERATOR_COMMA, ",");
				}
				else if (c == '/')
				{
					pos++;
					unit = LexicalUnitImpl.op(LexicalUnit.SAC_OPERATOR_SLASH, "/");
				}
				else
				{
					unit = term();
				}
				if (first == null)
					first = unit;
				else
					last.next = unit;
				last = unit;
			}
			return first;
		}

		private LexicalUnitImpl term()
		{
			char c = peek();
			if (c == '"' || c == '\'')
				return LexicalUnitImpl.str(LexicalUnit.SAC_STRING_VALUE, stringToken());
			if (c == '#')
			{
				pos++;
				string hex = name();
				LexicalUnitImpl col = tryHexColor(hex);
				if (col == null)
					throw new FormatException();
				return col;
			}
			if (startsWithIgnoreCase("url("))
				return LexicalUnitImpl.str(LexicalUnit.SAC_URI, urlToken());
			if (startsWithIgnoreCase("u+"))
			{
				int s = pos;
				pos += 2;
				while (!eof() && (Uri.IsHexDigit(peek()) || peek() == '?' || peek() == '-'))
					pos++;
				return LexicalUnitImpl.str(LexicalUnit.SAC_UNICODERANGE, text.Substring(s, pos - s));
			}
			if (char.IsDigit(c) || c == '.' || ((c == '-' || c == '+') && pos + 1 < text.Length && (char.IsDigit(text[pos + 1]) || text[pos + 1] == '.')))
				return number();
			if (isNameStart(c))
			{
				string id = ident();
				if (!eof() && peek() == '(')
				{
					pos++;
					LexicalUnitImpl args = expr();
					if (eof() || peek() != ')')
						throw new FormatException();
					pos++;
					return function(id, args);
				}
				if (id.ToLowerInvariant() == "inherit")
					return LexicalUnitImpl.str(LexicalUnit.SAC_INHERIT, "inherit");
				return LexicalUnitImpl.str(LexicalUnit.SAC_IDENT, id);
			}
			throw new FormatException();
		}

		private static LexicalUnitImpl function(string name, LexicalUnitImpl args)
		{
			string lname = name.ToLowerInvariant();
			short type;
			if (lname == "rgb")
				type = LexicalUnit.SAC_RGBCOLOR;
			else if (lname == "counter")
				type = LexicalUnit.SAC_COUNTER_FUNCTION;
			else if (lname == "counters")
				type = LexicalUnit.SAC_COUNTERS_FUNCTION;
			else if (lname == "rect")
				type = LexicalUnit.SAC_RECT_FUNCTION;
			else if (lname == "attr")
				type = LexicalUnit.SAC_ATTR;
			else
				type = LexicalUnit.SAC_FUNCTION;
			return LexicalUnitImpl.func(type, name, args);
		}

		/// <summary>#rgb or #rrggbb as rgb(r, g, b).</summary>
		private static LexicalUnitImpl tryHexColor(string hex)
		{
			if (hex == null)
				return null;
			foreach (char h in hex)
				if (!Uri.IsHexDigit(h))
					return null;
			int r, g, b;
			if (hex.Length == 3)
			{
				r = Convert.ToInt32(new string(hex[0], 2), 16);
				g = Convert.ToInt32(new string(hex[1], 2), 16);
				b = Convert.ToInt32(new string(hex[2], 2), 16);
			}
			else if (hex.Length == 6)
			{
				r = Convert.ToInt32(hex.Substring(0, 2), 16);
				g = Convert.ToInt32(hex.Substring(2, 2), 16);
				b = Convert.ToInt32(hex.Substring(4, 2), 16);
			}
			else
			{
				return null;
			}
			LexicalUnitImpl red = LexicalUnitImpl.integer(r);
			LexicalUnitImpl c1 = LexicalUnitImpl.op(LexicalUnit.SAC_OPERATOR_COMMA, ",");
			LexicalUnitImpl green = LexicalUnitImpl.integer(g);
			LexicalUnitImpl c2 = LexicalUnitImpl.op(LexicalUnit.SAC_OPERATOR_COMMA, ",");
			LexicalUnitImpl blue = LexicalUnitImpl.integer(b);
			red.next = c1;
			c1.next = green;
			green.next = c2;
			c2.next = blue;
			return LexicalUnitImpl.func(LexicalUnit.SAC_RGBCOLOR, "rgb", red);
		}

		private LexicalUnitImpl number()
		{
			int s = pos;
			if (peek() == '-' || peek() == '+')
				pos++;
			bool real = false;
			while (!eof() && (char.IsDigit(peek()) || (peek() == '.' && !real)))
			{
				if (peek() == '.')
					real = true;
				pos++;
			}
			string num = text.Substring(s, pos - s);
			float value;
			if (!float.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				throw new FormatException();
			if (!eof() && peek() == '%')
			{
				pos++;
				return LexicalUnitImpl.dimension(LexicalUnit.SAC_PERCENTAGE, value, "%");
			}
			if (!eof() && isNameStart(peek()))
			{
				string unit = ident();
				return LexicalUnitImpl.dimension(unitType(unit.ToLowerInvariant()), value, unit);
			}
			if (real)
				return LexicalUnitImpl.dimension(LexicalUnit.SAC_REAL, value, "");
			return LexicalUnitImpl.integer((int)value);
		}

		private static short unitType(string unit)
		{
			switch (unit)
			{
				case "em": return LexicalUnit.SAC_EM;
				case "ex": return LexicalUnit.SAC_EX;
				case "px": return LexicalUnit.SAC_PIXEL;
				case "in": return LexicalUnit.SAC_INCH;
				case "cm": return LexicalUnit.SAC_CENTIMETER;
				case "mm": return LexicalUnit.SAC_MILLIMETER;
				case "pt": return LexicalUnit.SAC_POINT;
				case "pc": return LexicalUnit.SAC_PICA;
				case "deg": return LexicalUnit.SAC_DEGREE;
				case "grad": return LexicalUnit.SAC_GRADIAN;
				case "rad": return LexicalUnit.SAC_RADIAN;
				case "ms": return LexicalUnit.SAC_MILLISECOND;
				case "s": return LexicalUnit.SAC_SECOND;
				case "hz": return LexicalUnit.SAC_HERTZ;
				case "khz": return LexicalUnit.SAC_KILOHERTZ;
				default: return LexicalUnit.SAC_DIMENSION;
			}
		}

		// ---------------------------------------------------------------- tokens

		private bool eof()
		{
			return pos >= text.Length;
		}

		private char peek()
		{
			return text[pos];
		}

		private bool startsWith(string s)
		{
			return string.CompareOrdinal(text, pos, s, 0, s.Length) == 0;
		}

		private bool startsWithIgnoreCase(string s)
		{
			return pos + s.Length <= text.Length && string.Compare(text, pos, s, 0, s.Length, StringComparison.OrdinalIgnoreCase) == 0;
		}

		/// <summary>True when something was skipped.</summary>
		private bool skipSpaceAndComments()
		{
			int start = pos;
			while (!eof())
			{
				char c = peek();
				if (char.IsWhiteSpace(c))
				{
					pos++;
				}
				else if (startsWith("/*"))
				{
					int end = text.IndexOf("*/", pos + 2, StringComparison.Ordinal);
					pos = end < 0 ? text.Length : end + 2;
				}
				else
				{
					break;
				}
			}
			return pos > start;
		}

		private static bool isNameStart(char c)
		{
			return char.IsLetter(c) || c == '_' || c == '-' || c == '\\' || c > 127;
		}

		private static bool isNameChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '\\' || c > 127;
		}

		/// <summary>An identifier (escapes resolved), or null when none starts here.</summary>
		private string ident()
		{
			if (eof() || !isNameStart(peek()))
				return null;
			if (peek() == '-' && (pos + 1 >= text.Length || !isNameStart(text[pos + 1]) || text[pos + 1] == '-'))
				return null;
			return name();
		}

		private string name()
		{
			StringBuilder sb = new StringBuilder();
			while (!eof() && isNameChar(peek()))
			{
				char c = peek();
				if (c == '\\')
				{
					pos++;
					sb.Append(escape());
				}
				else
				{
					sb.Append(c);
					pos++;
				}
			}
			return sb.Length == 0 ? null : sb.ToString();
		}

		/// <summary>After a backslash: up to six hex digits (and one white space), or the character itself.</summary>
		private string escape()
		{
			if (eof())
				return "";
			int s = pos;
			while (!eof() && pos - s < 6 && Uri.IsHexDigit(peek()))
				pos++;
			if (pos > s)
			{
				int code = Convert.ToInt32(text.Substring(s, pos - s), 16);
				if (!eof() && char.IsWhiteSpace(peek()))
					pos++;
				return code > 0 && code <= 0x10FFFF ? char.ConvertFromUtf32(code) : "\uFFFD";
			}
			char ch = peek();
			pos++;
			return ch.ToString();
		}

		/// <summary>A quoted string without its quotes.</summary>
		private string stringToken()
		{
			char quote = peek();
			pos++;
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				if (eof())
					throw new FormatException();
				char c = peek();
				if (c == quote)
				{
					pos++;
					return sb.ToString();
				}
				if (c == '\n')
					throw new FormatException();
				if (c == '\\')
				{
					pos++;
					if (!eof() && peek() == '\n')
						pos++;
					else
						sb.Append(escape());
					continue;
				}
				sb.Append(c);
				pos++;
			}
		}

		/// <summary>url(...) with or without quotes; gives the address.</summary>
		private string urlToken()
		{
			pos += 4;
			skipSpaceAndComments();
			string uri;
			if (!eof() && (peek() == '"' || peek() == '\''))
			{
				uri = stringToken();
			}
			else
			{
				int close = text.IndexOf(')', pos);
				if (close < 0)
					throw new FormatException();
				uri = text.Substring(pos, close - pos).Trim();
				pos = close;
			}
			skipSpaceAndComments();
			if (eof() || peek() != ')')
				throw new FormatException();
			pos++;
			return uri;
		}

		/// <summary>Skips a declaration: up to (not past) the next ";" or "}" outside brackets and strings.</summary>
		private void skipDeclaration()
		{
			int depth = 0;
			while (!eof())
			{
				char c = peek();
				if (c == '"' || c == '\'')
				{
					skipString();
					continue;
				}
				if (c == '(' || c == '[' || c == '{')
					depth++;
				else if (c == ')' || c == ']')
					depth--;
				else if (c == '}')
				{
					if (depth <= 0)
						return;
					depth--;
				}
				else if (c == ';' && depth <= 0)
					return;
				pos++;
			}
		}

		/// <summary>Skips a statement: past the next ";" at this level or past its "{...}" block.</summary>
		private void skipStatement()
		{
			int depth = 0;
			while (!eof())
			{
				char c = peek();
				if (c == '"' || c == '\'')
				{
					skipString();
					continue;
				}
				pos++;
				if (c == ';' && depth == 0)
					return;
				if (c == '{')
					depth++;
				else if (c == '}')
				{
					depth--;
					if (depth <= 0)
						return;
				}
			}
		}

		private void skipString()
		{
			char quote = peek();
			pos++;
			while (!eof() && peek() != quote && peek() != '\n')
			{
				if (peek() == '\\')
					pos++;
				pos++;
			}
			if (!eof())
				pos++;
		}
	}

	internal class SACMediaListImpl : SACMediaList
	{
		private readonly List<string> media = new List<string>();

		internal void add(string medium)
		{
			media.Add(medium);
		}

		public int getLength()
		{
			return media.Count;
		}

		public string item(int index)
		{
			return index >= 0 && index < media.Count ? media[index] : null;
		}

		public override string ToString()
		{
			return string.Join(", ", media);
		}
	}

	internal class SelectorListImpl : SelectorList
	{
		private readonly List<Selector> selectors = new List<Selector>();

		internal void add(Selector selector)
		{
			selectors.Add(selector);
		}

		public int getLength()
		{
			return selectors.Count;
		}

		public Selector item(int index)
		{
			return index >= 0 && index < selectors.Count ? selectors[index] : null;
		}

		public override string ToString()
		{
			List<string> parts = new List<string>();
			foreach (Selector s in selectors)
				parts.Add(s.ToString());
			return string.Join(", ", parts);
		}
	}

	internal class ElementSelectorImpl : ElementSelector
	{
		private readonly string localName;

		internal ElementSelectorImpl(string localName)
		{
			this.localName = localName;
		}

		public short getSelectorType()
		{
			return Selector.SAC_ELEMENT_NODE_SELECTOR;
		}

		public string getLocalName()
		{
			return localName;
		}

		public override string ToString()
		{
			return localName == null ? "*" : localName;
		}
	}

	internal class ConditionalSelectorImpl : ConditionalSelector
	{
		private readonly SimpleSelector simpleSelector;
		private readonly Condition condition;

		internal ConditionalSelectorImpl(SimpleSelector simpleSelector, Condition condition)
		{
			this.simpleSelector = simpleSelector;
			this.condition = condition;
		}

		public short getSelectorType()
		{
			return Selector.SAC_CONDITIONAL_SELECTOR;
		}

		public SimpleSelector getSimpleSelector()
		{
			return simpleSelector;
		}

		public Condition getCondition()
		{
			return condition;
		}

		public override string ToString()
		{
			string s = simpleSelector.ToString();
			return (s == "*" ? "" : s) + condition.ToString();
		}
	}

	internal class DescendantSelectorImpl : DescendantSelector
	{
		private readonly short type;
		private readonly Selector ancestor;
		private readonly SimpleSelector simpleSelector;

		internal DescendantSelectorImpl(short type, Selector ancestor, SimpleSelector simpleSelector)
		{
			this.type = type;
			this.ancestor = ancestor;
			this.simpleSelector = simpleSelector;
		}

		public short getSelectorType()
		{
			return type;
		}

		public Selector getAncestorSelector()
		{
			return ancestor;
		}

		public SimpleSelector getSimpleSelector()
		{
			return simpleSelector;
		}

		public override string ToString()
		{
			return ancestor + (type == Selector.SAC_CHILD_SELECTOR ? " > " : " ") + simpleSelector;
		}
	}

	internal class SiblingSelectorImpl : SiblingSelector
	{
		private readonly Selector first;
		private readonly SimpleSelector second;

		internal SiblingSelectorImpl(Selector first, SimpleSelector second)
		{
			this.first = first;
			this.second = second;
		}

		public short getSelectorType()
		{
			return Selector.SAC_DIRECT_ADJACENT_SELECTOR;
		}

		public Selector getSelector()
		{
			return first;
		}

		public SimpleSelector getSiblingSelector()
		{
			return second;
		}

		public override string ToString()
		{
			return first + " + " + second;
		}
	}

	internal class AttributeConditionImpl : AttributeCondition
	{
		private readonly short type;
		private readonly string localName;
		private readonly string value;

		internal AttributeConditionImpl(short type, string localName, string value)
		{
			this.type = type;
			this.localName = localName;
			this.value = value;
		}

		public short getConditionType()
		{
			return type;
		}

		public string getLocalName()
		{
			return localName;
		}

		public string getValue()
		{
			return value;
		}

		public override string ToString()
		{
			switch (type)
			{
				case Condition.SAC_ID_CONDITION: return "#" + value;
				case Condition.SAC_CLASS_CONDITION: return "." + value;
				case Condition.SAC_PSEUDO_CLASS_CONDITION: return ":" + value;
				case Condition.SAC_ONE_OF_ATTRIBUTE_CONDITION: return "[" + localName + "~=\"" + value + "\"]";
				case Condition.SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION: return "[" + localName + "|=\"" + value + "\"]";
				default: return value == null ? "[" + localName + "]" : "[" + localName + "=\"" + value + "\"]";
			}
		}
	}

	/// <summary>One value; ToString gives its CSS text (12px, 1.5em, 50%, "text", url(a.png), rgb(1, 2, 3)).</summary>
	internal class LexicalUnitImpl : LexicalUnit
	{
		private short type;
		private float floatValue;
		private int intValue;
		private string stringValue;
		private string unitText;
		private LexicalUnitImpl parameters;
		internal LexicalUnitImpl next;

		internal static LexicalUnitImpl op(short type, string text)
		{
			LexicalUnitImpl u = new LexicalUnitImpl();
			u.type = type;
			u.unitText = text;
			return u;
		}

		internal static LexicalUnitImpl integer(int value)
		{
			LexicalUnitImpl u = new LexicalUnitImpl();
			u.type = LexicalUnit.SAC_INTEGER;
			u.intValue = value;
			u.floatValue = value;
			return u;
		}

		internal static LexicalUnitImpl dimension(short type, float value, string unit)
		{
			LexicalUnitImpl u = new LexicalUnitImpl();
			u.type = type;
			u.floatValue = value;
			u.intValue = (int)value;
			u.unitText = unit;
			return u;
		}

		internal static LexicalUnitImpl str(short type, string value)
		{
			LexicalUnitImpl u = new LexicalUnitImpl();
			u.type = type;
			u.stringValue = value;
			return u;
		}

		internal static LexicalUnitImpl func(short type, string name, LexicalUnitImpl parameters)
		{
			LexicalUnitImpl u = new LexicalUnitImpl();
			u.type = type;
			u.stringValue = name;
			u.parameters = parameters;
			return u;
		}

		public short getLexicalUnitType()
		{
			return type;
		}

		public LexicalUnit getNextLexicalUnit()
		{
			return next;
		}

		public int getIntegerValue()
		{
			return intValue;
		}

		public float getFloatValue()
		{
			return floatValue;
		}

		/// <summary>The text of an identifier, string, URI or unicode range; the name of a function.</summary>
		public string getStringValue()
		{
			return stringValue;
		}

		public LexicalUnit getParameters()
		{
			return parameters;
		}

		private static string number(float f)
		{
			if (f == (float)Math.Floor(f) && Math.Abs(f) < 1e9f)
				return ((long)f).ToString(CultureInfo.InvariantCulture);
			return f.ToString("R", CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			switch (type)
			{
				case LexicalUnit.SAC_OPERATOR_COMMA:
				case LexicalUnit.SAC_OPERATOR_SLASH:
					return unitText;
				case LexicalUnit.SAC_INTEGER:
					return intValue.ToString(CultureInfo.InvariantCulture);
				case LexicalUnit.SAC_IDENT:
				case LexicalUnit.SAC_INHERIT:
				case LexicalUnit.SAC_UNICODERANGE:
					return stringValue;
				case LexicalUnit.SAC_STRING_VALUE:
					return "\"" + stringValue + "\"";
				case LexicalUnit.SAC_URI:
					return "url(" + stringValue + ")";
				case LexicalUnit.SAC_RGBCOLOR:
				case LexicalUnit.SAC_COUNTER_FUNCTION:
				case LexicalUnit.SAC_COUNTERS_FUNCTION:
				case LexicalUnit.SAC_RECT_FUNCTION:
				case LexicalUnit.SAC_ATTR:
				case LexicalUnit.SAC_FUNCTION:
				{
					StringBuilder sb = new StringBuilder(stringValue).Append('(');
					for (LexicalUnitImpl p = parameters; p != null; p = p.next)
					{
						if (p.type == LexicalUnit.SAC_OPERATOR_COMMA)
							sb.Append(", ");
						else
						{
							if (p != parameters && sb[sb.Length - 1] != ' ')
								sb.Append(' ');
							sb.Append(p.ToString());
						}
					}
					return sb.Append(')').ToString();
				}
				default:
					return number(floatValue) + unitText;
			}
		}
	}
}
