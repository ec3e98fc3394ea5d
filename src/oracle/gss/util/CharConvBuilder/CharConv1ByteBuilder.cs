/*
 * Builds the .glb converter entry for a single-byte Oracle character set with the same passes over
 * the character_data file as the multibyte builder. It fills a CharacterConverter1Byte that holds
 * one 16-bit UCS replacement and one byte-sized Oracle replacement. Header values come from
 * CharDataParser and mappings from MappingParser with a SingleByteMapSetter at index 0. Zero
 * header values fall back to an existing Java converter when one is given. Output goes to
 * destination for custom sets; otherwise it goes into source, and the set's name and id are
 * registered through BootBuilder.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;

namespace oracle.gss.util.CharConvBuilder
{
	
	public class CharConv1ByteBuilder:CharConvBuilder
	{
		public CharConv1ByteBuilder()
		{
			charConv1ByteObj = new oracle.sql.converter.CharacterConverter1Byte();
		}
		
		/// <summary>
		/// Returns without output when the name or a nonzero id is missing or a mapping section
		/// fails to parse. Errors opening the data file propagate, while archive write errors are
		/// only printed.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  buildGLB(oracle.sql.converter.CharacterConverter charConvJavaObj, System.String source, System.String destination, System.String charData_file, bool isCustomCharacterSet)
		{
			java.io.FileInputStream charDataStream = new java.io.FileInputStream(charData_file);
			CharDataParser charDataParserObj = new CharDataParser(charDataStream);
			
			System.String m_charsetName_parseResult = charDataParserObj.getCharSetName();
			int m_charsetId_parseResult = charDataParserObj.getCharSetId();
			
			if (m_charsetName_parseResult == null || m_charsetId_parseResult == 0)
			{
				java.lang.System.err.println("Missing data in file " + charData_file);
				java.lang.System.err.println("No output file created");
				return ;
			}
			
			int UcsReplacement = charDataParserObj.getUcsReplacement();
			int OraCharReplacement = charDataParserObj.getOraCharReplacement();
			int HaveExtraUnicodeMapping = charDataParserObj.haveExtraUnicodeMapping()?1:0;
			
			System.String m_newClassName = CharConvBuilder.formatCharConvClassName(m_charsetId_parseResult);
			
			// default is 1-byte replacement char
			charConv1ByteObj.m_oracleId = m_charsetId_parseResult;
			charConv1ByteObj.m_ucsReplacement = (ushort) UcsReplacement;
			// The sbyte cast keeps only the low byte and wraps values above 127, e.g. 0xBF is
			// stored as -65 and 0x13F as 63.
			charConv1ByteObj.m_oraCharReplacement = (sbyte) OraCharReplacement;
                        if (charConvJavaObj != null)
			{
                                if (UcsReplacement == 0)
				{
			                charConv1ByteObj.m_ucsReplacement = charConvJavaObj.getUCS2CharRep();
				}
                                if (OraCharReplacement == 0)
				{
					// Masking with 0xFF keeps the low byte of the Java converter's replacement,
					// e.g. 0x1BF gives 0xBF, which is stored as -65.
					charConv1ByteObj.m_oraCharReplacement = (sbyte) (charConvJavaObj.getOraChar1ByteRep() & 0xFF);
				}
			}
			
			charDataStream.close();
			
			// Parse character_data
			charDataStream = new java.io.FileInputStream(charData_file);
			// The file is opened again because CharDataParser has already read from the first
			// stream.
			java.io.StreamTokenizer charDataStreamTokenizer = TokenParser.getTokenizer(charDataStream);
			
			MappingParser mappingParserObj;
			SingleByteMapSetter singleByteMapSetterObj = new SingleByteMapSetter(charConvJavaObj, charConv1ByteObj, 0);
			mappingParserObj = new MappingParser("character_data", charDataStreamTokenizer, singleByteMapSetterObj);
			if (!mappingParserObj.parseMapping())
			{
				return ;
			}
			
			if (HaveExtraUnicodeMapping != 0)
			{
				charDataStream.close();
				
				// Parse replacement_chars if necessary
				
				charDataStream = new java.io.FileInputStream(charData_file);
				charDataStreamTokenizer = TokenParser.getTokenizer(charDataStream);
				
				
				ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(charConvJavaObj, charConv1ByteObj, 0);
				mappingParserObj = new MappingParser("replacement_chars", charDataStreamTokenizer, extraMapSetterObj);
				if (!mappingParserObj.parseMapping())
				{
					return ;
				}
			}
			else if (charConvJavaObj != null && charConvJavaObj.hasExtraMappings())
			{
				// With no replacement_chars block in the file, the ExtraMapSetter constructor
				// collects the Java converter's extra mappings, and finish is called without
				// parsing.
				ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(charConvJavaObj, charConv1ByteObj, 0);
				extraMapSetterObj.finish();
			}
			
			if (charConv1ByteObj != null)
			{
				ConverterArchive arch = new ConverterArchive();
				try
				{
					if (isCustomCharacterSet)
						arch.insertObjtoFile(destination, System.Convert.ToString(m_newClassName) + ".glb", charConv1ByteObj);
					else
					{
						arch.insertSingleObj(source, charConv1ByteObj, CharConvBuilder.CONVERTERDIR + m_newClassName + ".glb");
						
						//add charID of characterset to customzipfile
						BootBuilder.addCharIDtoCustomZip(m_charsetName_parseResult, m_charsetId_parseResult);
					}
				}
				catch (java.io.IOException ioe)
				{
					java.lang.System.err.println(ioe.getMessage());
				}
			}
		}
		static CharConv1ByteBuilder()
		{
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverter1Byte";
		}
		internal const bool DEBUG = false;
		internal static readonly System.String CHARCONVSUPERSUPERCLASS;
		internal static readonly System.String CHARCONVSUPERCLASS;
		
		internal oracle.sql.converter.CharacterConverter1Byte charConv1ByteObj;
	}
}
