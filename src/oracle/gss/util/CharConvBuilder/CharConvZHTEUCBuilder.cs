/*
 * Builds a ZHTEUC converter object from a character-data file and archives it, using the Big
 * parser variants and converter id 5. After the header pass, the file is reopened for the
 * "character_data" mappings and, when declared, for "replacement_chars". Unlike the other
 * builders, the replacement values are read without truncation, and the UCS value is only cut to
 * 16 bits when stored in the object. The static constructor records the converter's class names
 * after CharConvBuilder's static setup.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public class CharConvZHTEUCBuilder : CharConvBuilder
	{
		[JavaFlags(24)]
		internal const bool DEBUG = false;

		[JavaFlags(24)]
		internal static readonly string CHARCONVSUPERSUPERCLASS;

		[JavaFlags(24)]
		internal static readonly string CHARCONVSUPERCLASS;

		[JavaFlags(0)]
		internal CharacterConverterZHTEUC charConvZHTEUCObj;

		public CharConvZHTEUCBuilder()
		{
			charConvZHTEUCObj = new CharacterConverterZHTEUC();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void buildGLB(CharacterConverter base_Converter, string glbFileName, string jarFileName, string fileName, bool defaultFlag)
		{
			FileInputStream input = new FileInputStream(fileName);
			CharDataParser dataParser = new CharDataParser(input);
			string charSetName = dataParser.getCharSetName();
			int charSetId = dataParser.getCharSetId();
			// An incomplete header ends the build with a message and no output.
			if (charSetName == null || charSetId == 0)
			{
				java.lang.System.err.println("Missing data in file " + fileName);
				java.lang.System.err.println("No output file created");
				return;
			}
			// Because nothing is truncated here, the zero tests below see the full value. For
			// example, a UCS replacement of 0x10000 is nonzero, so it skips the base fallback, yet
			// is stored as 0 by the ushort cast.
			int ucsReplacement = dataParser.getUcsReplacement();
			int oraCharReplacement = dataParser.getOraCharReplacement();
			int oraChar2ByteReplacement = dataParser.get2ByteOraCharReplacement();
			bool haveExtraMapping = dataParser.haveExtraUnicodeMapping();
			string className = CharConvBuilder.formatCharConvClassName(charSetId);
			charConvZHTEUCObj.m_oracleId = charSetId;
			charConvZHTEUCObj.m_ucsCharReplacement = (ushort)ucsReplacement;
			charConvZHTEUCObj.m_1ByteOraCharReplacement = (char)oraCharReplacement;
			charConvZHTEUCObj.m_2ByteOraCharReplacement = (char)oraChar2ByteReplacement;
			// Fallbacks apply only when both a base converter exists and the file gave zero.
			if (base_Converter != null)
			{
				if (ucsReplacement == 0)
				{
					charConvZHTEUCObj.m_ucsCharReplacement = base_Converter.getUCS2CharRep();
				}
				if (oraCharReplacement == 0)
				{
					charConvZHTEUCObj.m_1ByteOraCharReplacement = base_Converter.getOraChar1ByteRep();
				}
				if (oraChar2ByteReplacement == 0)
				{
					charConvZHTEUCObj.m_2ByteOraCharReplacement = base_Converter.getOraChar2ByteRep();
				}
			}
			input.close();
			input = new FileInputStream(fileName);
			StreamTokenizer tokenizer = TokenParser.getTokenizer(input);
			// The setter gets the untruncated UCS replacement, which can differ from the value
			// stored in the object.
			ZHTEUCMapSetter setter = new ZHTEUCMapSetter(base_Converter, charConvZHTEUCObj, 5, ucsReplacement);
			BigMappingParser parser = new BigMappingParser("character_data", tokenizer, setter);
			if (!parser.parseMapping())
			{
				return;
			}
			// The extra-mapping pass reuses the reopen-then-tokenize pattern; with no declared
			// extras, a setter is only finished if the base converter has extras.
			if (haveExtraMapping)
			{
				input.close();
				input = new FileInputStream(fileName);
				tokenizer = TokenParser.getTokenizer(input);
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvZHTEUCObj, 5);
				BigMappingParser parser2 = new BigMappingParser("replacement_chars", tokenizer, setter2);
				if (!parser2.parseMapping())
				{
					return;
				}
			}
			else if (base_Converter != null && base_Converter.hasExtraMappings())
			{
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvZHTEUCObj, 5);
				setter2.finish();
			}
			if (charConvZHTEUCObj != null)
			{
				ConverterArchive archive = new ConverterArchive();
				try
				{
					// The default build writes a .glb file and returns; the jar build also
					// registers the character set name and id.
					if (defaultFlag)
					{
						archive.insertObjtoFile(glbFileName, className + ".glb", charConvZHTEUCObj);
						return;
					}
					archive.insertSingleObj(jarFileName, charConvZHTEUCObj, CharConvBuilder.CONVERTERDIR + className + ".glb");
					BootBuilder.addCharIDtoCustomZip(charSetName, charSetId);
				}
				catch (IOException ioEx)
				{
					java.lang.System.err.println(ioEx.getMessage());
				}
			}
		}

		static CharConvZHTEUCBuilder()
		{
			// CharConvBuilder's statics are initialized first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CharConvBuilder).TypeHandle);
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverterZHTEUC";
		}
	}
}
