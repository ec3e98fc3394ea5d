// Name-value parser: turns connect descriptor text into NVPair trees.
using com.ms.vjsharp.cor;
namespace oracle.net.nl
{
	/// <summary>
	/// Parses "(NAME=value)" and "(NAME=(A=x)(B=y))" text. Blanks around names, '=' and
	/// parentheses are skipped; a value may be quoted with ' or ". Text that does not follow this
	/// form raises NLException 101.
	/// </summary>
	public class NVFactory
	{
		/// <summary>
		/// The string being parsed, shared with pos across the private helpers. createNVPair resets
		/// both, so overlapping calls on one factory would disturb each other.
		/// </summary>
		private string text;
		private int pos;

		public NVFactory()
		{
		}

		[JavaThrownExceptions("1;oracle/net/nl/NLException;")]
		public virtual NVPair createNVPair(string nvString)
		{
			if (nvString == null)
			{
				throw new NLException((short)101, "null");
			}
			text = nvString;
			pos = 0;
			skipBlanks();
			NVPair pair;
			if (pos < text.Length && text[pos] == '(')
			{
				pair = parsePair();
			}
			else
			{
				// A bare "name=(...)" (e.g. alias=(DESCRIPTION=...)) is read as one pair.
				pair = parseBody();
			}
			skipBlanks();
			// Text left after the first pair is an error: "(A=1)(B=2)" stops with pos at 5 of 10,
			// so it throws 101.
			if (pos != text.Length)
			{
				throw new NLException((short)101, nvString);
			}
			return pair;
		}

		private NVPair parsePair()
		{
			expect('(');
			NVPair pair = parseBody();
			skipBlanks();
			expect(')');
			return pair;
		}

		private NVPair parseBody()
		{
			skipBlanks();
			int start = pos;
			// The name runs up to '=', '(' or ')' and is trimmed, so "(HOST = db1)" gives the name
			// HOST.
			while (pos < text.Length && text[pos] != '=' && text[pos] != '(' && text[pos] != ')')
			{
				pos++;
			}
			string name = text.Substring(start, pos - start).Trim();
			if (name.Length == 0)
			{
				throw new NLException((short)101, text);
			}
			NVPair pair = new NVPair(name);
			skipBlanks();
			// With no '=', the pair gets neither atom nor list, so "(X)" yields an empty pair
			// named X.
			if (pos < text.Length && text[pos] == '=')
			{
				pos++;
				skipBlanks();
				if (pos < text.Length && text[pos] == '(')
				{
					// Each sibling group becomes a child in order, so "(A=(B=1)(C=2))" gives A two
					// children.
					while (pos < text.Length && text[pos] == '(')
					{
						pair.addListElement(parsePair());
						skipBlanks();
					}
				}
				else
				{
					pair.setAtom(parseAtom());
				}
			}
			return pair;
		}

		private string parseAtom()
		{
			if (pos < text.Length && (text[pos] == '"' || text[pos] == '\''))
			{
				char quote = text[pos++];
				int qstart = pos;
				while (pos < text.Length && text[pos] != quote)
				{
					pos++;
				}
				// A quote with no closing match fails here instead of running to the end of the
				// text.
				if (pos >= text.Length)
				{
					throw new NLException((short)101, text);
				}
				string quoted = text.Substring(qstart, pos - qstart);
				// This steps past the closing quote. Any text between it and ')' then fails
				// expect, as in "(A='x'y)".
				pos++;
				return quoted;
			}
			int start = pos;
			while (pos < text.Length && text[pos] != ')' && text[pos] != '(')
			{
				pos++;
			}
			// An unquoted value stops at the next parenthesis and is trimmed. "(PORT= 1521 )"
			// gives "1521", and "(A=)" gives an empty atom.
			return text.Substring(start, pos - start).Trim();
		}

		private void expect(char c)
		{
			if (pos >= text.Length || text[pos] != c)
			{
				throw new NLException((short)101, text);
			}
			pos++;
		}

		private void skipBlanks()
		{
			while (pos < text.Length && char.IsWhiteSpace(text[pos]))
			{
				pos++;
			}
		}
	}
}
