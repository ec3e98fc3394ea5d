/*
 * Parses a brace-delimited list of source:target code point pairs and passes each pair to the
 * MappingSetter held by MappingParser. buildMappingTable moves through states 0, 14, 9 and 15 for
 * a number, ':', a number, and ',' or '}', and calls m_setter.set once for each completed pair. It
 * returns true at the closing brace or at end of input. It returns false at the first syntax error
 * or rejected pair, after printing the line number.
 */
#pragma warning disable 108
namespace oracle.gss.util.CharConvBuilder
{
	
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public class BigMappingParser : MappingParser
	{
		/// <summary>
		/// Set to -1L, with all bits on, in the static constructor, so the mask leaves the result
		/// of getLong unchanged and the sign test alone rejects negative values.
		/// </summary>
		private static long INTEGERMASK;
		private const bool DEBUG = false;
		[com.ms.vjsharp.cor.JavaFlags(8)]
		static BigMappingParser()
		{
			// Forces the static setup of ObjectImpl to run first; any failure is rethrown as
			// ExceptionInInitializerError.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
			try
			{
				oracle.gss.util.CharConvBuilder.BigMappingParser.INTEGERMASK = -1L;
			}
			catch (System.Exception __ee)
			{
				java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(__ee));
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal override bool buildMappingTable(java.io.StreamTokenizer stoker, int sequenceType)
		{
			int state = 0;
			long ucs = 0L;
			long oracleChar = 0L;
			int ttype;
			while ((ttype = stoker.nextToken()) != - 1)
			{
				switch (state)
				{
					
					case 0: 
					{
						
						switch (ttype)
						{
							
							// Only a number token starts a pair, and its value is read through
							// TokenParser.getLong rather than nval; other tokens in state 0 are
							// passed over.
							case - 2: 
							{
								
								if ((ucs = (TokenParser.getLong(stoker) & INTEGERMASK)) >= 0L)
								{
									state = 14;
									break;
								}
								else
								{
									java.lang.System.@err.println((new java.lang.StringBuffer("sourceCodePoint = ")).append(java.lang.Long.toHexString(ucs)).ToString());
									java.lang.System.@err.println((new java.lang.StringBuffer("Syntax error at line ")).append((int) stoker.lineno()).ToString());
									if (sequenceType == 2)
									{
										TokenParser.skipToCloseBrace(stoker);
									}
									else
									{
										TokenParser.skipToEol(stoker);
									}
									return false;
								}
							}
						
							case '}': 
							{
								
								return true;
							}
						}
						break;
					}
					
					case 14: 
					{
						if (ttype != ':')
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
							return false;
						}
						state = 9;
						break;
					}
					
					case 9: 
					{
						// The token just read is not checked in this state; getLong alone decides
						// the target value.
						if ((oracleChar = (TokenParser.getLong(stoker) & INTEGERMASK)) < 0L)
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
							return false;
						}
						state = 15;
						break;
					}
					
					case 15: 
					{
						
						switch (ttype)
						{
							
							case ',': 
							case '}': 
							{
								
								// Both values are truncated to int. For 0x41 : 0x41 followed by
								// ',', set(0x41, 0x41) runs and the state returns to 0; with '}'
								// instead, the method returns true.
								if (!this.m_setter.set((int) ucs, (int) oracleChar))
								{
									this.m_setter.printErrorMsg((new java.lang.StringBuffer("      Error at line ")).append((int) stoker.lineno()).ToString());
									return false;
								}
								if (ttype == ',')
								{
									state = 0;
								}
								else
								{
									return true;
								}
								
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
								return false;
							}
						}
						break;
					}
				}
			}
			// End of input without a closing '}' still counts as success.
			return true;
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal BigMappingParser(string iName, java.io.StreamTokenizer stoker, oracle.gss.util.CharConvBuilder.MappingSetter setter) : base(iName, stoker, setter)
		{
		}
	}
}
