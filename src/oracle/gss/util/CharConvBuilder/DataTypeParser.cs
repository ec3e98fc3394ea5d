/*
 * Classifies a character set from its character_data file into a numeric typeID and records its
 * base_char_set id. The constructor scans key '=' value pairs like CharDataParser, but it hands
 * the character_data block to parseCharInfo and the flags block to parseFlagInfo. After the whole
 * file is read, the byte width and the flags left by that scan decide typeID, where -1 means
 * unsupported or Unicode.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
using java.lang;

namespace oracle.gss.util.CharConvBuilder
{
	
	public partial class DataTypeParser:CharDataParser
	{
		
		private const bool DEBUG = false;
		private long INTEGERMASK;
		private long HIGHBYTEMASK;
		
		/// Maximum number of leading codes
		private int MAXLEADCODE;
		private char[] LeadCode;
		
		/// The width of the character set (1....4)
		private int maxByte;
		
		/// Is this a fixed width character set
		private bool fixedWidth;
		private bool tooManyLeadCode;
		private bool isEBCDICBASED;
		private bool isASCIIBASED;
		private bool isFIXEDWIDTH;
		private bool isSHIFT;
		private bool isUNICODE;
		private bool isSPECIALRANGE;
		
		/// base character set
		public int baseCharID;
		
		/// type ID assigned to this character set
		public int typeID;
		
		[JavaThrownExceptions("1;java/io/IOException;")]
		public  DataTypeParser(java.io.FileInputStream charDataStream)
		{
			INTEGERMASK = - 1;
			HIGHBYTEMASK = - 65536;
			MAXLEADCODE = 4;
			// LeadCode holds up to MAXLEADCODE (4) entries, all cleared to 0 below.
			LeadCode = new char[MAXLEADCODE];
			
			java.io.StreamTokenizer charDataStreamTokenizer = TokenParser.getTokenizer(charDataStream);
			int state = 0;
			System.String current = "";
			
			//If the syntax are not perfectly correct, should we skip to
			//the next semi or close brace?
			int next_step = 1;
			maxByte = 0;
			fixedWidth = true;
			isEBCDICBASED = false;
			isASCIIBASED = false;
			isFIXEDWIDTH = false;
			isSHIFT = false;
			isUNICODE = false;
			isSPECIALRANGE = false;
			tooManyLeadCode = false;
			// Both stay -1 unless the file sets base_char_set or the width logic below assigns a
			// type.
			typeID = - 1;
			baseCharID = - 1;
			for (int i = 0; i < MAXLEADCODE; i++)
				LeadCode[i] = (char) (0);
			
			
			int nextToken = 0;
			while ((nextToken = charDataStreamTokenizer.nextToken()) != - 1)
			{
				switch (state - 0)
				{
					
					case 0:  case 2:  
						// Unlike CharDataParser, stray tokens outside a key are dropped here
						// without an error message.
						if (nextToken != - 3 && nextToken != '\"')
							current = "";
						else
						{
							
							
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
							
							case - 3:  
								if (next_step == 2)
									TokenParser.skipToCloseBrace(charDataStreamTokenizer);
								else
									TokenParser.skipToEol(charDataStreamTokenizer);
								state = 0;
								current = "";
								break;
							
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
							
							// The character_data and flags blocks are handed on with the tokenizer
							// just past '{'. Any other block is skipped past its closing brace.
							case '{':  
								if (current.CompareTo("character_data") == 0)
									parseCharInfo(charDataStreamTokenizer, next_step);
								else
									if (current.CompareTo("flags") == 0)
										parseFlagInfo(charDataStreamTokenizer, next_step);
									else
									{
										next_step = 2;
										if (next_step == 2)
											TokenParser.skipToCloseBrace(charDataStreamTokenizer);
										else
											TokenParser.skipToEol(charDataStreamTokenizer);
									}
								state = 0;
								current = "";
								break;
							
							
							
							default: 
								// base_char_set takes its value through TokenParser.getInteger.
								// Every other scalar key is ignored by skipping its line.
								if (current.CompareTo("base_char_set") == 0)
								{
									baseCharID = TokenParser.getInteger(charDataStreamTokenizer);
									state = 0;
									current = "";
								}
								else
								{
									if (next_step == 2)
										TokenParser.skipToCloseBrace(charDataStreamTokenizer);
									else
										TokenParser.skipToEol(charDataStreamTokenizer);
									state = 0;
									current = "";
								}
								break;
						}
						break;
					
					
					default: 
						java.io.PrintStream tempPrintStream;
						tempPrintStream = java.lang.System.err;
						tempPrintStream.println("Syntax error at line " + charDataStreamTokenizer.lineno());
						if (next_step == 2)
							TokenParser.skipToCloseBrace(charDataStreamTokenizer);
						else
							TokenParser.skipToEol(charDataStreamTokenizer);
						state = 0;
						current = "";
						break;
				}
			}
			// More than four lead codes makes the set unsupported, whatever its width.
			if (tooManyLeadCode)
			{
				java.lang.System.err.println("Ginstall can not support character sets with");
				java.lang.System.err.println("more than 4 lead codes");
				typeID = - 1;
			}
			else
			{
				// Unicode sets return with typeID still -1.
				if (isUNICODE == true)
					return ;
				// For width 2 the flags are checked in order: shift gives 7, fixed 6, special
				// range 4, and otherwise 1, so a set flagged both shift and fixed gets 7. Width 1
				// gives 0, width 3 gives 2 unless fixed, and width 4 gives 3 if fixed, else 5.
				switch (maxByte)
				{
					
					case 1: 
						typeID = 0;
						break;
					
					case 2: 
						if (isSHIFT == true)
							typeID = 7;
						else if (isFIXEDWIDTH == true)
							typeID = 6;
						else if (isSPECIALRANGE == true)
							typeID = 4;
						else
							typeID = 1;
						break;
					
					// A fixed 3-byte set matches no branch and keeps typeID -1 without a message.
					case 3: 
						if (isFIXEDWIDTH != true)
							typeID = 2;
						break;
					
					case 4: 
						if (isFIXEDWIDTH == true)
							typeID = 3;
						else
							typeID = 5;
						break;
					
					// Any other width, including 0 when nothing set maxByte, prints the four-byte
					// message and gives -1.
					default: 
						java.lang.System.err.println("Ginstall can not support character sets with");
						java.lang.System.err.println("characters longer than 4 bytes");
						typeID = - 1;
						break;
				}
			}
		}
		
		
		/// <summary>
		/// Skips tokens up to the first word, then takes the text TokenParser.getString collects up
		/// to '}'. A flag is set for each of ascii, fixed, ebcdic, shift and unicode that occurs
		/// anywhere in that text, so substrings count. Returns true after that or at a '}' seen
		/// first, and false if input ends.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		private bool  parseFlagInfo(java.io.StreamTokenizer stk, int error_nextstep)
		{
			int nextChar;
			while ((nextChar = stk.nextToken()) != - 1)
			{
				switch (nextChar)
				{
					
					default: 
						continue;
					
					
					
					case - 3: 
						System.String tempResult;
						tempResult = TokenParser.getString(stk, '}');
						
						if (StringImpl.indexOf(tempResult, "ascii") != - 1)
							isASCIIBASED = true;
						
						if (StringImpl.indexOf(tempResult, "fixed") != - 1)
							isFIXEDWIDTH = true;
						
						if (StringImpl.indexOf(tempResult, "ebcdic") != - 1)
							isEBCDICBASED = true;
						
						if (StringImpl.indexOf(tempResult, "shift") != - 1)
							isSHIFT = true;
						
						if (StringImpl.indexOf(tempResult, "unicode") != - 1)
							isUNICODE = true;
						
						
						return true;
					
					
					
					
					case '}': 
						return true;
					}
				
			}
			
			return false;
		}
	}
}
