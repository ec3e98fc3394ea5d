// RTF tokenizer: splits the character stream into groups, control words (with or without a
// numeric parameter) and runs of text, with one token of look-ahead.
using genrap.rtfimporter.tokenizer.types;

namespace genrap.rtfimporter.tokenizer
{
	public class RTFTokenizer
	{
		private const int EOF = -1;
		private const int MAX_NAME = 32;

		private readonly ByteReader reader;
		/// <summary>
		/// Characters read ahead and given back; the last one given back is read first.
		/// </summary>
		private readonly System.Collections.Generic.List<int> pushedBack;
		private RtfToken currentOrNull;

		private RTFTokenizer(ByteReader reader)
		{
			this.reader = reader;
			this.pushedBack = new System.Collections.Generic.List<int>();
			this.currentOrNull = null;
		}

		public static RTFTokenizer create(ByteReader reader)
		{
			return new RTFTokenizer(reader);
		}

		/// <summary>
		/// The next token, without consuming it; at the end of input always Eof.
		/// </summary>
		public virtual RtfToken peek()
		{
			if (currentOrNull == null)
			{
				currentOrNull = readToken();
			}
			return currentOrNull;
		}

		/// <summary>
		/// Consumes the next token.
		/// </summary>
		public virtual void next()
		{
			if (currentOrNull == null)
			{
				readToken();
			}
			currentOrNull = null;
		}

		private int read()
		{
			if (pushedBack.Count > 0)
			{
				int c = pushedBack[pushedBack.Count - 1];
				pushedBack.RemoveAt(pushedBack.Count - 1);
				return c;
			}
			return reader.@get();
		}

		private void unread(int c)
		{
			pushedBack.Add(c);
		}

		private static bool isLetter(int c)
		{
			return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
		}

		private static bool isDigit(int c)
		{
			return c >= '0' && c <= '9';
		}

		private static int hexValue(int c)
		{
			if (c >= '0' && c <= '9') return c - '0';
			if (c >= 'a' && c <= 'f') return c - 'a' + 10;
			if (c >= 'A' && c <= 'F') return c - 'A' + 10;
			return -1;
		}

		private RtfToken readToken()
		{
			int c = read();
			// Line ends in RTF source carry no meaning.
			while (c == '\r' || c == '\n')
			{
				c = read();
			}
			if (c == EOF)
			{
				return RtfToken.createEof();
			}
			if (c == '{')
			{
				return RtfToken.createOpenGroup();
			}
			if (c == '}')
			{
				return RtfToken.createCloseGroup();
			}
			if (c == '\\')
			{
				return readControl();
			}
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			while (c != EOF && c != '\\' && c != '{' && c != '}')
			{
				if (c != '\r' && c != '\n')
				{
					text.Append((char) c);
				}
				c = read();
			}
			if (c != EOF)
			{
				unread(c);
			}
			return RtfToken.createText(text.ToString());
		}

		/// <summary>
		/// After a backslash: a control word ("\b", "\fs24", "\li-360", one delimiting space
		/// eaten), a hex character ("\'e9" gives word "'" with parameter 0xe9), an escaped
		/// "\\", "\{" or "\}" as text, a line end as \par, or another control symbol ("\*",
		/// "\~", "\-", "\_") as a word of that one character. \binN takes the next N characters
		/// as text.
		/// </summary>
		private RtfToken readControl()
		{
			int c = read();
			if (c == EOF)
			{
				return RtfToken.createEof();
			}
			if (isLetter(c))
			{
				System.Text.StringBuilder name = new System.Text.StringBuilder();
				while (isLetter(c) && name.Length < MAX_NAME)
				{
					name.Append((char) c);
					c = read();
				}
				bool negative = false;
				if (c == '-')
				{
					int d = read();
					if (isDigit(d))
					{
						negative = true;
						c = d;
					}
					else
					{
						// A lone '-' is not a parameter; it starts the following text.
						if (d != EOF)
						{
							unread(d);
						}
						unread(c);
						return RtfToken.createCtrlWord(RtfControlWord.create(name.ToString()));
					}
				}
				if (isDigit(c))
				{
					long param = 0;
					while (isDigit(c))
					{
						if (param < int.MaxValue)
						{
							param = param * 10 + (c - '0');
						}
						c = read();
					}
					if (param > int.MaxValue)
					{
						param = int.MaxValue;
					}
					if (c != ' ' && c != EOF)
					{
						unread(c);
					}
					int value = negative ? (int) -param : (int) param;
					if (name.ToString() == "bin" && value > 0)
					{
						return readBinary(value);
					}
					return RtfToken.createCtrlWordParam(RtfControlWordParam.create(name.ToString(), value));
				}
				if (c != ' ' && c != EOF)
				{
					unread(c);
				}
				return RtfToken.createCtrlWord(RtfControlWord.create(name.ToString()));
			}
			if (c == '\'')
			{
				int h1 = hexValue(read());
				int c2 = read();
				int h2 = hexValue(c2);
				if (h1 < 0)
				{
					return RtfToken.createText("");
				}
				if (h2 < 0)
				{
					if (c2 != EOF)
					{
						unread(c2);
					}
					return RtfToken.createCtrlWordParam(RtfControlWordParam.create("'", h1));
				}
				return RtfToken.createCtrlWordParam(RtfControlWordParam.create("'", h1 * 16 + h2));
			}
			if (c == '\\' || c == '{' || c == '}')
			{
				return RtfToken.createText(((char) c).ToString());
			}
			if (c == '\r' || c == '\n')
			{
				return RtfToken.createCtrlWord(RtfControlWord.create("par"));
			}
			return RtfToken.createCtrlWord(RtfControlWord.create(((char) c).ToString()));
		}

		private RtfToken readBinary(int count)
		{
			System.Text.StringBuilder data = new System.Text.StringBuilder(count);
			for (int i = 0; i < count; i++)
			{
				int c = read();
				if (c == EOF)
				{
					break;
				}
				data.Append((char) c);
			}
			return RtfToken.createText(data.ToString());
		}
	}
}
