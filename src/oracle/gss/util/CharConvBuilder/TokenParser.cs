using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Resources;
using java.io;

using com.ms.vjsharp.util;

namespace oracle.gss.util.CharConvBuilder
{
	public class TokenParser
	{
		internal static readonly String NAME = "name";
		internal static readonly String ID = "id";
		internal static readonly String FLAGS = "flags";
		internal static readonly String BASECHAR = "base_char_set";
		internal static readonly String REPLACEMENTCHAR = "default_replacement_char";
		internal static readonly String MBREPLACEMENTCHAR = "default_multibyte_replacement_char";
		internal static readonly String CHARACTERDATA = "character_data";
		internal static readonly String XTRAUNICODEMAPPING = "replacement_chars";
		internal static readonly String MULTIBYTEEQUIVALENT = "multi_byte_equivalent";
		/**
		 * Partial transition table for finite state machine.  Only has tokens in
		 * specification.
		 */
		internal const int ST_UNKNOWN        = -1;  // Token didn't pass muster.
		internal const int ST_BEGIN          = 0;
		internal const int ST_STRING         = 0 + 1;  // A TT_WORD
		internal const int ST_STRINGCONNECTION = 1 + 1;  // Should follow with EOL.
		internal const int ST_EQUALSIGN      = 2 + 1;
		internal const int ST_HEXZERO0 = 3 + 1; /* Part of the numeric token */
		internal const int ST_HEXNUMBER0 = 4 + 1; /* Part of the numeric token */

		// flags array parsing states
		internal const int ST_BEGINMAPPING   = ST_HEXNUMBER0 + 1;
		internal const int ST_OPENBRACE      = ST_BEGINMAPPING;
		internal const int ST_HEXZERO1 = ST_OPENBRACE + 1; /* Part of the numeric token */
		internal const int ST_HEXNUMBER1 = ST_HEXZERO1 + 1; /* Part of the numeric token */

		// character data array parsing states
		internal const int ST_MAPSEPARATOR   =  (ST_HEXNUMBER1 + 1);
		internal const int ST_HEXZERO2 = ST_MAPSEPARATOR + 1; /* Part of the numeric token */
		internal const int ST_HEXNUMBER2 = ST_HEXZERO2 + 1; /* Part of the numeric token */

		// replacement char array parsing states
		internal const int ST_PAIRSEPARATOR  = (ST_HEXNUMBER2 + 1);
		internal const int ST_ENDMAPPING     = (ST_PAIRSEPARATOR + 1);
		internal const int ST_ENDBRACE       = ST_ENDMAPPING;

		// multibyte equivalent

		internal const int ST_HAVESOURCECP   = (ST_ENDBRACE+1);
		internal const int ST_HAVETARGETCP   = (ST_HAVESOURCECP+1);

		// for delimiters
		internal const int DT_LINE = 1;
		internal const int DT_BRACE = 2;

		/// <summary>
		/// Reports the line, skips past the rest of the broken construct, and returns ST_BEGIN so
		/// the caller's state machine restarts.
		/// </summary>
		internal static int processSyntaxError(StreamTokenizer tokenizer, int delimiter) // throws IOException
		{
			System.Console.Error.WriteLine( "Syntax error at line " + tokenizer.lineno());
			if (delimiter == DT_BRACE)
			{
				TokenParser.skipToCloseBrace(tokenizer);
			}
			else
			{
				TokenParser.skipToEol(tokenizer);
			}
			return ST_BEGIN;
		}

		internal static String getString(StreamTokenizer tokenizer, int delimiter) // throws IOException
		{
			String val;
			int eol,nextToken;
		
			// An empty string is returned without consuming a token when the current token is
			// already the delimiter, end of file or end of line.
			if(tokenizer.ttype == delimiter || tokenizer.ttype == StreamTokenizer.TT_EOF || tokenizer.ttype == StreamTokenizer.TT_EOL)
			    return "";
		
		         val = tokenizer.sval;
		    nextToken = tokenizer.nextToken();
		    eol = nextToken;
		    // Concatenates every following token's sval until end of line, end of file or the
		    // delimiter; end of line only stops the loop if the caller made it significant.
		    while(nextToken != StreamTokenizer.TT_EOF && eol != StreamTokenizer.TT_EOL && eol != delimiter)
		    {
		      val += tokenizer.sval;
		      nextToken = tokenizer.nextToken();
		      eol = nextToken;
		    }
		    return val;
		}


		internal static int getInteger(StreamTokenizer tokenizer) // throws IOException just ignore number overflow
		{
			if (tokenizer.ttype != StreamTokenizer.TT_NUMBER)
				throw new java.lang.NumberFormatException();

			/* If we can use the numeric value without loss. return it */

         if(tokenizer.nval != 0)
              return Utilities.doubleToInt(tokenizer.nval);

         /* Getting here means that the nval isn't loaded. Check if we have a
          * chance to see a hex constant */

              int tknext = tokenizer.nextToken();

         // A hex constant such as 0x1F tokenizes as the number 0 followed by the word x1f, so a
         // zero nval leads to reading the next word as hex. A literal 0 not followed by a word is
         // rejected.
         if(tknext == StreamTokenizer.TT_WORD)
			return TokenParser.hexToInt(tokenizer.sval);

		  throw new java.lang.NumberFormatException();

		}

		internal static int hexToInt(String num) // throws NumberFormatException
		{
		num = num.ToLower();
		
		// Expects the leading 0 to have been consumed already, so the text must start with x and
		// have at least one digit after it.
		if(num.Length < 2 || num.IndexOf('x') != 0)
		    throw new java.lang.NumberFormatException();
		
		return java.lang.Integer.parseInt(num.Substring(1),16);
		}


		internal static long getLong(StreamTokenizer tokenizer) //throws IOException
		{
			if (tokenizer.ttype != StreamTokenizer.TT_NUMBER)
				throw new java.lang.NumberFormatException();

			/* If we can use the numeric value without loss. return it */

         if(tokenizer.nval != 0)
              return Utilities.doubleToLong(tokenizer.nval);

         /* Getting here means that the nval isn't loaded. Check if we have a
          * chance to see a hex constant */

              int tknext = tokenizer.nextToken();

         if(tknext == StreamTokenizer.TT_WORD)
			return TokenParser.hexToLong(tokenizer.sval);

		  throw new java.lang.NumberFormatException();
		}

		internal static long hexToLong(String num) //throws NumberFormatException
		{
		    num = num.ToLower();

		    if(num.Length < 2 || num.IndexOf('x') != 0)
		     throw new java.lang.NumberFormatException();

		    return java.lang.Long.parseLong(num.Substring(1),16);
		}


		internal static String intToHex(int idval)
		{
		    String hexStr = java.lang.Integer.toHexString(idval);
		      // Pads to six characters, so 0x plus four digits. Example: 0x2a becomes 0x002a.
		      // Values wider than four hex digits make the substring length negative and throw.
		      return "0x000".Substring(0,6-hexStr.Length) + hexStr;
		}

		internal static void skipToEndOfDelimiter(StreamTokenizer tokenizer, int delimiter) // throws IOException
		{
			if (delimiter == DT_BRACE)
			{
				skipToCloseBrace(tokenizer);
			}
			else
			{
				skipToEol(tokenizer);
			}
		}

		internal static void skipToEol(StreamTokenizer tokenizer) // throws IOException
		{
			// End of line is only reported while it is significant, so it is switched on for the
			// scan and off again afterwards. Callers that need it on must re-enable it.
			tokenizer.eolIsSignificant(true);

			int eol, nextToken;
			do 
			{
				nextToken = tokenizer.nextToken();
				eol = nextToken;
			} 
			while (nextToken != StreamTokenizer.TT_EOL && eol != StreamTokenizer.TT_EOF);         

			tokenizer.eolIsSignificant(false);
		}

		internal static void skipToCloseBrace(StreamTokenizer tokenizer) // throws IOException
		{
			// Starts at level one, so the caller must already be inside an open brace. Nested
			// braces are balanced before returning.
			int braceLevel = 1; // We are inside one brace level
			int nextToken;
			while ((nextToken = tokenizer.nextToken()) != StreamTokenizer.TT_EOF)
			{
				switch(nextToken)
				{
					case '{':
						++braceLevel;
						break;
					case '}':
						if (--braceLevel <= 0){
							return;
						}
						break;
					// by default, just ignore it because this should not appear
				}
			}
		}


		internal static StreamTokenizer getTokenizer(FileInputStream inputFile)
		{
			StreamTokenizer tokenizer;

			tokenizer = new StreamTokenizer(new BufferedReader(new InputStreamReader(inputFile)));
			
			// Text after # on a line is dropped as a comment. Words are lowercased and
			// double-quoted text becomes a single token.
			tokenizer.commentChar('#');
			tokenizer.lowerCaseMode(true);
			tokenizer.quoteChar('"');

			return tokenizer;
		}

		internal static void printToken(StreamTokenizer tokenizer, int type)
		{
			switch(type)
			{
				case StreamTokenizer.TT_WORD:
					System.Console.Error.WriteLine( tokenizer.sval);
					break;
				case StreamTokenizer.TT_NUMBER:
					System.Console.Error.WriteLine( "Number " + tokenizer.nval);
					break;
				case StreamTokenizer.TT_EOL:
					System.Console.Error.WriteLine( "End of line" );
					break;
				default:
					System.Console.Error.WriteLine( "Unknown token " + (char)type);
					break;
			}       
		}
		/// <summary>
		/// Only the first word of each line is compared; the rest of a non-matching line is
		/// skipped. Returns false at end of file with the stream consumed.
		/// </summary>
		internal static bool searchKeyword(String keyword, StreamTokenizer tokenizer) // throws IOException
		{
			String val = "";

			int token;
			while ( (token = tokenizer.nextToken()) != StreamTokenizer.TT_EOF)
			{
				if (token == StreamTokenizer.TT_WORD)
				{	
					val = "";
					val += tokenizer.sval;

					if (val.Equals(keyword)) return true;
				}

				skipToEol(tokenizer);
			}

			return false;

		}

	}


}
