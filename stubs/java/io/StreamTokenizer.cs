// J# runtime replacement (stand-in for vjslib): java.io.StreamTokenizer, a port of Java's tokenizer state machine.
using System;

namespace java.io
{
	public class StreamTokenizer
	{
		private Reader reader;
		private char[] buf = new char[20];

		private const int NEED_CHAR = int.MaxValue;
		private const int SKIP_LF = int.MaxValue - 1;

		private int peekc = NEED_CHAR;
		private bool pushedBack;
		private bool forceLower;
		private int LINENO = 1;
		private bool eolIsSignificantP;
		private bool slashSlashCommentsP;
		private bool slashStarCommentsP;

		private readonly byte[] ctype = new byte[256];
		private const byte CT_WHITESPACE = 1;
		private const byte CT_DIGIT = 2;
		private const byte CT_ALPHA = 4;
		private const byte CT_QUOTE = 8;
		private const byte CT_COMMENT = 16;

		public const int TT_EOF = -1;
		public const int TT_EOL = '\n';
		public const int TT_NUMBER = -2;
		public const int TT_WORD = -3;
		private const int TT_NOTHING = -4;

		public int ttype = TT_NOTHING;
		public string sval;
		public double nval;

		private StreamTokenizer()
		{
			wordChars('a', 'z');
			wordChars('A', 'Z');
			wordChars(128 + 32, 255);
			whitespaceChars(0, ' ');
			commentChar('/');
			quoteChar('"');
			quoteChar('\'');
			parseNumbers();
		}

		public StreamTokenizer(Reader r) : this()
		{
			if (r == null)
				throw new java.lang.NullPointerException();
			reader = r;
		}

		public virtual void resetSyntax()
		{
			for (int i = ctype.Length; --i >= 0;)
				ctype[i] = 0;
		}

		public virtual void wordChars(int low, int hi)
		{
			if (low < 0)
				low = 0;
			if (hi >= ctype.Length)
				hi = ctype.Length - 1;
			while (low <= hi)
				ctype[low++] |= CT_ALPHA;
		}

		public virtual void whitespaceChars(int low, int hi)
		{
			if (low < 0)
				low = 0;
			if (hi >= ctype.Length)
				hi = ctype.Length - 1;
			while (low <= hi)
				ctype[low++] = CT_WHITESPACE;
		}

		public virtual void ordinaryChars(int low, int hi)
		{
			if (low < 0)
				low = 0;
			if (hi >= ctype.Length)
				hi = ctype.Length - 1;
			while (low <= hi)
				ctype[low++] = 0;
		}

		public virtual void ordinaryChar(int ch)
		{
			if (ch >= 0 && ch < ctype.Length)
				ctype[ch] = 0;
		}

		public virtual void commentChar(int ch)
		{
			if (ch >= 0 && ch < ctype.Length)
				ctype[ch] = CT_COMMENT;
		}

		public virtual void quoteChar(int ch)
		{
			if (ch >= 0 && ch < ctype.Length)
				ctype[ch] = CT_QUOTE;
		}

		public virtual void parseNumbers()
		{
			for (int i = '0'; i <= '9'; i++)
				ctype[i] |= CT_DIGIT;
			ctype['.'] |= CT_DIGIT;
			ctype['-'] |= CT_DIGIT;
		}

		public virtual void eolIsSignificant(bool flag)
		{
			eolIsSignificantP = flag;
		}

		public virtual void slashStarComments(bool flag)
		{
			slashStarCommentsP = flag;
		}

		public virtual void slashSlashComments(bool flag)
		{
			slashSlashCommentsP = flag;
		}

		public virtual void lowerCaseMode(bool fl)
		{
			forceLower = fl;
		}

		private int read()
		{
			return reader.read();
		}

		public virtual int nextToken()
		{
			if (pushedBack)
			{
				pushedBack = false;
				return ttype;
			}
			byte[] ct = ctype;
			sval = null;

			int c = peekc;
			if (c < 0)
				c = NEED_CHAR;
			if (c == SKIP_LF)
			{
				c = read();
				if (c < 0)
					return ttype = TT_EOF;
				if (c == '\n')
					c = NEED_CHAR;
			}
			if (c == NEED_CHAR)
			{
				c = read();
				if (c < 0)
					return ttype = TT_EOF;
			}
			ttype = c;
			peekc = NEED_CHAR;

			int ctp = c < 256 ? ct[c] : CT_ALPHA;
			while ((ctp & CT_WHITESPACE) != 0)
			{
				if (c == '\r')
				{
					LINENO++;
					if (eolIsSignificantP)
					{
						peekc = SKIP_LF;
						return ttype = TT_EOL;
					}
					c = read();
					if (c == '\n')
						c = read();
				}
				else
				{
					if (c == '\n')
					{
						LINENO++;
						if (eolIsSignificantP)
							return ttype = TT_EOL;
					}
					c = read();
				}
				if (c < 0)
					return ttype = TT_EOF;
				ctp = c < 256 ? ct[c] : CT_ALPHA;
			}

			if ((ctp & CT_DIGIT) != 0)
			{
				bool neg = false;
				if (c == '-')
				{
					c = read();
					if (c != '.' && (c < '0' || c > '9'))
					{
						peekc = c;
						return ttype = '-';
					}
					neg = true;
				}
				double v = 0;
				int decexp = 0;
				int seendot = 0;
				while (true)
				{
					if (c == '.' && seendot == 0)
						seendot = 1;
					else if ('0' <= c && c <= '9')
					{
						v = v * 10 + (c - '0');
						decexp += seendot;
					}
					else
						break;
					c = read();
				}
				peekc = c;
				if (decexp != 0)
				{
					double denom = 10;
					decexp--;
					while (decexp > 0)
					{
						denom *= 10;
						decexp--;
					}
					v = v / denom;
				}
				nval = neg ? -v : v;
				return ttype = TT_NUMBER;
			}

			if ((ctp & CT_ALPHA) != 0)
			{
				int i = 0;
				do
				{
					if (i >= buf.Length)
						Array.Resize(ref buf, buf.Length * 2);
					buf[i++] = (char)c;
					c = read();
					ctp = c < 0 ? CT_WHITESPACE : c < 256 ? ct[c] : CT_ALPHA;
				} while ((ctp & (CT_ALPHA | CT_DIGIT)) != 0);
				peekc = c;
				sval = new string(buf, 0, i);
				// Lowercasing here uses the invariant culture. Java's StreamTokenizer calls
				// String.toLowerCase() with the default locale, so the result can differ in a
				// locale such as Turkish.
				if (forceLower)
					sval = sval.ToLowerInvariant();
				return ttype = TT_WORD;
			}

			if ((ctp & CT_QUOTE) != 0)
			{
				ttype = c;
				int i = 0;
				int d = read();
				while (d >= 0 && d != ttype && d != '\n' && d != '\r')
				{
					if (d == '\\')
					{
						c = read();
						int first = c;
						if (c >= '0' && c <= '7')
						{
							c = c - '0';
							int c2 = read();
							if ('0' <= c2 && c2 <= '7')
							{
								c = (c << 3) + (c2 - '0');
								c2 = read();
								if ('0' <= c2 && c2 <= '7' && first <= '3')
								{
									c = (c << 3) + (c2 - '0');
									d = read();
								}
								else
									d = c2;
							}
							else
								d = c2;
						}
						else
						{
							switch (c)
							{
								case 'a': c = 0x7; break;
								case 'b': c = '\b'; break;
								case 'f': c = 0xC; break;
								case 'n': c = '\n'; break;
								case 'r': c = '\r'; break;
								case 't': c = '\t'; break;
								case 'v': c = 0xB; break;
							}
							d = read();
						}
					}
					else
					{
						c = d;
						d = read();
					}
					if (i >= buf.Length)
						Array.Resize(ref buf, buf.Length * 2);
					buf[i++] = (char)c;
				}
				peekc = (d == ttype) ? NEED_CHAR : d;
				sval = new string(buf, 0, i);
				return ttype;
			}

			if (c == '/' && (slashSlashCommentsP || slashStarCommentsP))
			{
				c = read();
				if (c == '*' && slashStarCommentsP)
				{
					int prevc = 0;
					while ((c = read()) != '/' || prevc != '*')
					{
						if (c == '\r')
						{
							LINENO++;
							c = read();
							if (c == '\n')
								c = read();
						}
						else
						{
							if (c == '\n')
							{
								LINENO++;
								c = read();
							}
						}
						if (c < 0)
							return ttype = TT_EOF;
						prevc = c;
					}
					return nextToken();
				}
				else if (c == '/' && slashSlashCommentsP)
				{
					while ((c = read()) != '\n' && c != '\r' && c >= 0)
					{
					}
					peekc = c;
					return nextToken();
				}
				else
				{
					if ((ct['/'] & CT_COMMENT) != 0)
					{
						while ((c = read()) != '\n' && c != '\r' && c >= 0)
						{
						}
						peekc = c;
						return nextToken();
					}
					else
					{
						peekc = c;
						return ttype = '/';
					}
				}
			}

			if ((ctp & CT_COMMENT) != 0)
			{
				while ((c = read()) != '\n' && c != '\r' && c >= 0)
				{
				}
				peekc = c;
				return nextToken();
			}

			return ttype = c;
		}

		public virtual void pushBack()
		{
			if (ttype != TT_NOTHING)
				pushedBack = true;
		}

		public virtual int lineno()
		{
			return LINENO;
		}

		public override string ToString()
		{
			string ret;
			switch (ttype)
			{
				case TT_EOF: ret = "EOF"; break;
				case TT_EOL: ret = "EOL"; break;
				case TT_WORD: ret = sval; break;
				case TT_NUMBER: ret = "n=" + java.lang.Double.toString(nval); break;
				case TT_NOTHING: ret = "NOTHING"; break;
				default:
					if (ttype < 256 && ((ctype[ttype] & CT_QUOTE) != 0))
					{
						ret = sval;
						break;
					}
					ret = "'" + (char)ttype + "'";
					break;
			}
			return "Token[" + ret + "], line " + LINENO;
		}
	}
}
