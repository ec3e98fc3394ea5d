/*
 * Reads a character-set description as key = value entries and stores the name, id and replacement
 * characters in fields inherited from CharDataParser. The constructor drives a StreamTokenizer
 * from TokenParser.getTokenizer through a small state machine. A key is built from words joined by
 * underscores, and after '=' the type of the value token decides which field is set. A malformed
 * entry prints its line number to standard error and is skipped, so one bad line does not end the
 * parse. Reading stops at end of file or once checkAllData reports all required values present.
 */
#pragma warning disable 108
namespace oracle.gss.util.CharConvBuilder
{
	
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public class BigCharDataParser : CharDataParser
	{
		private const bool DEBUG = false;
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal BigCharDataParser(java.io.FileInputStream fin)
		{
			java.io.StreamTokenizer stoker = TokenParser.getTokenizer(fin);
			// Becomes 1 when checkAllData succeeds; because nextToken runs first in the loop test,
			// one more token is consumed before the loop exits.
			int gotEverything = 0;
			// States 0 and 2 expect a key word, 1 follows a word, and 3 follows '='.
			int state = 0;
			string item = "";
			// Chooses error recovery: 1 skips to end of line, while 2, set after a '{' block,
			// skips to the next closing brace.
			int sequenceType = 1;
			int ttype;
			while (((ttype = stoker.nextToken()) != - 1) && (gotEverything == 0))
			{
				switch (state - 0)
				{
					
					case 0: 
					case 2: 
						// -3 is StreamTokenizer.TT_WORD, and a quoted token also carries its text
						// in sval; in state 2 the word is appended, so default, _, replacement, _,
						// char build the single key default_replacement_char.
						if ((ttype == - 3) || (ttype == '"'))
						{
							item = (new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) item))).append(stoker.sval).ToString();
							state = 1;
							sequenceType = 1;
						}
						else
						{
							java.lang.System.@err.println((new java.lang.StringBuffer("Syntax error at line ")).append((int) stoker.lineno()).ToString());
							if (sequenceType == 2)
							{
								TokenParser.skipToCloseBrace(stoker);
							}
							else
							{
								TokenParser.skipToEol(stoker);
							}
							state = 0;
							item = "";
						}
						break;
					
					case 1: 
						switch (ttype)
						{
							
							// Two words in a row without '=' do not form a key, so the rest of the
							// entry is dropped.
							case - 3: 
							{
								
								if (sequenceType == 2)
								{
									TokenParser.skipToCloseBrace(stoker);
								}
								else
								{
									TokenParser.skipToEol(stoker);
								}
								state = 0;
								item = "";
								break;
							}
							
							
							case '_': 
							{
								
								item = (new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) item))).append((char) ttype).ToString();
								state = 2;
								break;
							}
							
							
							case '=': 
							{
								
								state = 3;
								break;
							}
							
							
							default: 
							{
								
								java.lang.System.@err.println((new java.lang.StringBuffer("Syntax error at line ")).append((int) stoker.lineno()).ToString());
								if (sequenceType == 2)
								{
									TokenParser.skipToCloseBrace(stoker);
								}
								else
								{
									TokenParser.skipToEol(stoker);
								}
								state = 0;
								item = "";
								break;
							}
						}
						break;
					
					case 3: 
						switch (ttype)
						{
							
							case - 3: 
							case '"': 
							{
								
								// Keys other than name are ignored, and the rest of the line is
								// skipped either way.
								if (com.ms.vjsharp.lang.StringImpl.compareTo(item, "name") == 0)
								{
									m_charSetName = stoker.sval;
									gotEverything = checkAllData() ? 1 : 0;
								}
								TokenParser.skipToEol(stoker);
								state = 0;
								item = "";
								break;
							}
							
							// -2 is StreamTokenizer.TT_NUMBER; nval is a double and is converted
							// to int before it is stored.
							case - 2: 
							{
								
								int number = com.ms.vjsharp.util.Utilities.doubleToInt(stoker.nval);
								if (com.ms.vjsharp.lang.StringImpl.compareTo(item, "id") == 0)
								{
									m_charSetId = number;
									gotEverything = checkAllData() ? 1 : 0;
								}
								else if (com.ms.vjsharp.lang.StringImpl.compareTo(item, "default_replacement_char") == 0)
								{
									// A parsed 0 is not taken as the value; the value is read
									// again through TokenParser.getLong from the same tokenizer.
									m_oraCharReplacement = number != 0 ? number : (int) TokenParser.getLong(stoker);
									gotEverything = checkAllData() ? 1 : 0;
								}
								else if (com.ms.vjsharp.lang.StringImpl.compareTo(item, "default_multibyte_replacement_char") == 0)
								{
									m_defaultMultibyteReplacementChar = number != 0 ? number : (int) TokenParser.getLong(stoker);
									gotEverything = checkAllData() ? 1 : 0;
								}
								TokenParser.skipToEol(stoker);
								state = 0;
								item = "";
								break;
							}
							
							
							case '{': 
							{
								
								// Only replacement_chars sets the flag, and the block contents are
								// skipped here; sequenceType 2 then makes a following syntax error
								// skip to a closing brace rather than to a line end.
								if (com.ms.vjsharp.lang.StringImpl.compareTo(item, "replacement_chars") == 0)
								{
									m_haveExtraUnicodeMapping = true;
								}
								sequenceType = 2;
								TokenParser.skipToCloseBrace(stoker);
								state = 0;
								item = "";
								break;
							}
							
							
							default: 
							{
								
								java.lang.System.@err.println((new java.lang.StringBuffer("Syntax error at line ")).append((int) stoker.lineno()).ToString());
								if (sequenceType == 2)
								{
									TokenParser.skipToCloseBrace(stoker);
								}
								else
								{
									TokenParser.skipToEol(stoker);
								}
								state = 0;
								item = "";
								break;
							}
						}
						break;
					
					default: 
					{
						java.lang.System.@err.println((new java.lang.StringBuffer("Syntax error at line ")).append((int) stoker.lineno()).ToString());
						if (sequenceType == 2)
						{
							TokenParser.skipToCloseBrace(stoker);
						}
						else
						{
							TokenParser.skipToEol(stoker);
						}
						state = 0;
						item = "";
						break;
					}
				}
			}
		}
	}
}
