/*
 * Builds the .glb converter entry for a multibyte Oracle character set from a character_data text
 * file. buildGLB reads the file in up to three passes. CharDataParser supplies the header values,
 * MappingParser fills the character_data section, and a further pass handles replacement_chars
 * when the header reported one. Zero header values fall back to an existing Java converter's
 * replacements, and the filled charConv12ByteObj is then archived.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;

namespace oracle.gss.util.CharConvBuilder
{
	
	public class CharConv12ByteBuilder:CharConvBuilder
	{
		public CharConv12ByteBuilder()
		{
			charConv12ByteObj = new oracle.sql.converter.CharacterConverter12Byte();
		}
		
		/// <summary>
		/// Returns without writing anything when the header lacks a name or a nonzero id, or when a
		/// mapping section fails to parse. IOExceptions from opening or reading the data file reach
		/// the caller, while those from writing the archive are only printed.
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
			
			// The ushort casts keep only the low 16 bits, e.g. 0x1003F becomes 0x3F. A zero result
			// is treated below as a value the file did not give.
			int UcsReplacement = (ushort) charDataParserObj.getUcsReplacement();
			int OraCharReplacement = (ushort) charDataParserObj.getOraCharReplacement();
			int MultibyteOraCharReplacement = (ushort) charDataParserObj.get2ByteOraCharReplacement();
			int HaveExtraUnicodeMapping = charDataParserObj.haveExtraUnicodeMapping()?1:0;
			
			System.String m_newClassName = CharConvBuilder.formatCharConvClassName(m_charsetId_parseResult);
			
			charConv12ByteObj.m_oracleId = m_charsetId_parseResult;
			   charConv12ByteObj.m_ucsCharReplacement = UcsReplacement;
			 charConv12ByteObj.m_1ByteOraCharReplacement = (System.Char) OraCharReplacement;
			 charConv12ByteObj.m_2ByteOraCharReplacement = (System.Char) MultibyteOraCharReplacement;
			// Only zero values are replaced, so values read from the file win over the Java
			// converter's.
			if (charConvJavaObj != null)
			{
				if (UcsReplacement == 0)
				{
					charConv12ByteObj.m_ucsCharReplacement = charConvJavaObj.getUCS2CharRep();
				}
				if (OraCharReplacement == 0)
				{
					charConv12ByteObj.m_1ByteOraCharReplacement = charConvJavaObj.getOraChar1ByteRep();
				}
				if (MultibyteOraCharReplacement == 0)
				{
					charConv12ByteObj.m_2ByteOraCharReplacement = charConvJavaObj.getOraChar2ByteRep();
				}
			}
			charDataStream.close();
			
			// Parse character_data
			charDataStream = new java.io.FileInputStream(charData_file);
			// The file is opened again because CharDataParser has already read from the first
			// stream.
			java.io.StreamTokenizer charDataStreamTokenizer = TokenParser.getTokenizer(charDataStream);
			
			MappingParser mappingParserObj;
			MultiByte12MapSetter multiByte12MapSetterObj = new MultiByte12MapSetter(charConvJavaObj, charConv12ByteObj, 1, UcsReplacement);
			mappingParserObj = new MappingParser("character_data", charDataStreamTokenizer, multiByte12MapSetterObj);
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
				
				
				ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(charConvJavaObj, charConv12ByteObj, 1);
				mappingParserObj = new MappingParser("replacement_chars", charDataStreamTokenizer, extraMapSetterObj);
				if (!mappingParserObj.parseMapping())
				{
					return ;
				}
			}
			else if (charConvJavaObj != null && charConvJavaObj.hasExtraMappings())
			{
				// With no replacement_chars block in the file, the ExtraMapSetter constructor
				// still collects the Java converter's extra mappings, and finish is called without
				// parsing any section.
				ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(charConvJavaObj, charConv12ByteObj, 1);
				extraMapSetterObj.finish();
			}
			
			
			if (charConv12ByteObj != null)
			{
				ConverterArchive arch = new ConverterArchive();
				try
				{
					// A custom set is stored in destination as its own className.glb entry. A
					// built-in set goes into source under CONVERTERDIR, and its name and id are
					// also passed to BootBuilder.
					if (isCustomCharacterSet)
						arch.insertObjtoFile(destination, System.Convert.ToString(m_newClassName) + ".glb", charConv12ByteObj);
					else
					{
						arch.insertSingleObj(source, charConv12ByteObj, CharConvBuilder.CONVERTERDIR + m_newClassName + ".glb");
						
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
		static CharConv12ByteBuilder()
		{
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverter12Byte";
		}
		internal const bool DEBUG = false;
		internal static readonly System.String CHARCONVSUPERSUPERCLASS;
		internal static readonly System.String CHARCONVSUPERCLASS;
		/// <summary>
		/// The base constructor creates a CharacterConverter12Byte here. Subclass constructors then
		/// replace it with their own converter type before buildGLB can run.
		/// </summary>
		internal oracle.sql.converter.CharacterConverter12Byte charConv12ByteObj;
	}
}
