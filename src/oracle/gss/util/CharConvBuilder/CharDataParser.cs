/*
 * Scans a character_data file for the set's name and id, the single- and multibyte replacement
 * characters, and whether a replacement_chars block exists. The constructor runs a state machine
 * over tokenizer tokens. It builds a key from parts joined by '_', waits for '=', and stores the
 * value if the key is known; other lines and blocks are skipped. Reading stops at end of input or
 * once checkAllData finds every value set.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
using java.lang;

namespace oracle.gss.util.CharConvBuilder
{
	
	
	/// Wraps the parsing of character_data file. Reads character data file and
	/// Wraps and sets the character set name, the oracle id, and the replacement
	/// char and wrapping into one object.
	public class CharDataParser:TokenParser
	{
		private const bool DEBUG = false;
		
		/// Oracle Default replacement char
		internal const int DEFAULT_UCS_REPLACEMENT = 65533;
		
		/// <summary>
		/// Leaves every value empty (null, 0 or false), and the stream constructor chains here, so
		/// keys missing from the file keep these values.
		/// </summary>
		[JavaFlags(0)]
		internal CharDataParser()
		{
			m_charSetName = null;
			m_charSetId = 0;
			m_oraCharReplacement = 0;
			m_defaultMultibyteReplacementChar = 0;
			m_haveExtraUnicodeMapping = false;
		}
		[JavaThrownExceptions("1;java/io/IOException;")]
		internal CharDataParser(java.io.FileInputStream charDataStream):this()
		{
			java.io.StreamTokenizer charDataStreamTokenizer = TokenParser.getTokenizer(charDataStream);
			bool doneWithKeyData = false;
			// States 0 and 2 expect a key part, 1 has just read one, and 3 has read '='. next_step
			// chooses whether an error skips to the end of the line (1) or past the next closing
			// brace (2).
			int state = 0;
			System.String current = "";
			
			//If the syntax are not perfectly correct, should we skip to
			//the next semi or close brace?
			int next_step = 1;
			int nextToken = 0;
			while ((nextToken = charDataStreamTokenizer.nextToken()) != - 1 && doneWithKeyData == false)
			{
				switch (state - 0)
				{
					case 0:  case 2:  
						if (nextToken != - 3 && nextToken != '\"')
						{
							java.lang.System.err.println("Syntax error at line " + charDataStreamTokenizer.lineno());
							if (next_step == 2)
								TokenParser.skipToCloseBrace(charDataStreamTokenizer);
							else
								TokenParser.skipToEol(charDataStreamTokenizer);
							state = 0;
							current = "";
						}
						else
						{
							// A quoted string also counts as a key part, since sval holds its
							// text.
							current = System.Convert.ToString(current) + charDataStreamTokenizer.sval;
							state = 1;
							next_step = 1;
						}
						break;
					
					
					case 1: 
						switch (nextToken)
						{
							
							default: 
								java.lang.System.err.println("Syntax error at line " + charDataStreamTokenizer.lineno());
								if (next_step == 2)
									TokenParser.skipToCloseBrace(charDataStreamTokenizer);
								else
									TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
							// Two words in a row without '=' mean the line is no assignment, and
							// it is dropped without a message.
							case - 3:  
								if (next_step == 2)
									TokenParser.skipToCloseBrace(charDataStreamTokenizer);
								else
									TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
							// An underscore token joins parts, e.g. default, '_', replacement,
							// '_', char builds the key default_replacement_char.
							case '_':  
								current = System.Convert.ToString(current) + (char) nextToken;
								state = 2;
								break;
							
							
							case '=':  
								state = 3;
								break;
						}
						break;
					
					
					
					case 3: 
						switch (nextToken)
						{
							
							default: 
								java.lang.System.err.println("Syntax error at line " + charDataStreamTokenizer.lineno());
								if (next_step == 2)
									TokenParser.skipToCloseBrace(charDataStreamTokenizer);
								else
									TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
							
							
							case - 3:  
								// Only the name key takes a word or quoted value; such values for
								// other keys are skipped.
								if (current.CompareTo("name") == 0)
								{
									m_charSetName = charDataStreamTokenizer.sval;
									if (checkAllData())
										doneWithKeyData = true;
								}
								TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
							case '\"':  
								if (current.CompareTo("name") == 0)
								{
									m_charSetName = charDataStreamTokenizer.sval;
									if (checkAllData())
										doneWithKeyData = true;
								}
								TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
							
							case - 2:  
								// StreamTokenizer gives numbers as doubles in nval. For the
								// replacement keys a value of 0 is not kept;
								// TokenParser.getInteger supplies the value instead.
								int tempInt = com.ms.vjsharp.util.Utilities.doubleToInt(charDataStreamTokenizer.nval);
								if (current.CompareTo("id") == 0)
								{
									m_charSetId = tempInt;
									if (checkAllData())
										doneWithKeyData = true;
								}
								else
									if (current.CompareTo("default_replacement_char") == 0)
									{
										m_oraCharReplacement = (tempInt != 0)?tempInt:TokenParser.getInteger(charDataStreamTokenizer);
										if (checkAllData())
											doneWithKeyData = true;
									}
									else
										if (current.CompareTo("default_multibyte_replacement_char") == 0)
										{
											m_defaultMultibyteReplacementChar = (tempInt != 0)?tempInt:TokenParser.getInteger(charDataStreamTokenizer);
											if (checkAllData())
												doneWithKeyData = true;
										}
								TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
							
							// The block's body is skipped and only its presence is noted, and only
							// for replacement_chars. next_step stays 2 until the next key word
							// resets it.
							case '{':  
								if (current.CompareTo("replacement_chars") == 0)
									m_haveExtraUnicodeMapping = true;
								next_step = 2;
								if (next_step == 2)
									TokenParser.skipToCloseBrace(charDataStreamTokenizer);
								else
									TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
						}
						break;
				}
			}
		}
		
		[JavaFlags(0)]
		internal virtual bool  checkAllData()
		{
			
			
			// True only when all five values are present, so a file without a replacement_chars
			// block or a multibyte replacement is read to its end.
			if (m_charSetName == null || m_charSetId == 0 || m_oraCharReplacement == 0 || m_defaultMultibyteReplacementChar == 0 || m_haveExtraUnicodeMapping != true)
				return false;
			
			return true;
		}
		
		/// The following are the GET functions for the parsed attributes
		[JavaFlags(0)]
		internal virtual System.String  getCharSetName()
		{
			return m_charSetName;
		}
		
		[JavaFlags(0)]
		internal virtual int  getCharSetId()
		{
			
			return m_charSetId;
		}
		
		[JavaFlags(0)]
		internal virtual System.String  getCharSetIdHex()
		{
			// Gives lower-case hex without a prefix, e.g. id 255 gives "ff".
			return System.Convert.ToString(java.lang.Integer.toHexString(m_charSetId));
		}
		
		[JavaFlags(0)]
		internal virtual int  getUcsReplacement()
		{
			// Always the 65533 constant (U+FFFD), whatever the file holds.
			return DEFAULT_UCS_REPLACEMENT;
		}
		
		[JavaFlags(0)]
		internal virtual int  getOraCharReplacement()
		{
			return m_oraCharReplacement;
		}
		
		[JavaFlags(0)]
		internal virtual int  get2ByteOraCharReplacement()
		{
			// Falls back to the single-byte replacement, e.g. 0 and 63 give 63, and gives 0 only
			// when both are missing.
			return (m_defaultMultibyteReplacementChar != 0)?m_defaultMultibyteReplacementChar:m_oraCharReplacement;
		}
		
		[JavaFlags(0)]
		internal virtual bool  haveExtraUnicodeMapping()
		{
			return m_haveExtraUnicodeMapping;
		}
		
		
		/// This is the name of the Oracle character set
		[JavaFlags(0)]
		internal System.String m_charSetName;
		
		/// This is the Id of the Oracle character set
		[JavaFlags(0)]
		internal int m_charSetId;
		
		/// Oracle ~ replacement char.
		[JavaFlags(0)]
		internal int m_oraCharReplacement;
		
		// Store Multibyte ~ replacement char separately
		[JavaFlags(0)]
		internal int m_defaultMultibyteReplacementChar;
		
		/// Flag indicating if the replacement_chars {...} portion of the
		/// character_data file exists
		[JavaFlags(0)]
		internal bool m_haveExtraUnicodeMapping;
	}
}
