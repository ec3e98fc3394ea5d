/*
 * Builds a fixed-width converter object from a character-data file using the Big variants of the
 * header and mapping parsers, with converter id 3, and archives it. Unlike the other builders, one
 * Oracle replacement value, read with the 2-byte getter, is stored in the 1-, 2- and 4-byte
 * replacement fields. The file is reopened before each mapping pass so every tokenizer starts at
 * the beginning. The static constructor records the converter class names after forcing
 * CharConvBuilder's static setup.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public class CharConvLCFixedBuilder : CharConvBuilder
	{
		[JavaFlags(24)]
		internal const bool DEBUG = false;

		[JavaFlags(24)]
		internal static readonly string CHARCONVSUPERSUPERCLASS;

		[JavaFlags(24)]
		internal static readonly string CHARCONVSUPERCLASS;

		[JavaFlags(0)]
		internal CharacterConverterLCFixed charConvLCFixedObj;

		public CharConvLCFixedBuilder()
		{
			charConvLCFixedObj = new CharacterConverterLCFixed();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void buildGLB(CharacterConverter base_Converter, string glbFileName, string jarFileName, string fileName, bool defaultFlag)
		{
			FileInputStream input = new FileInputStream(fileName);
			BigCharDataParser dataParser = new BigCharDataParser(input);
			string charSetName = dataParser.getCharSetName();
			int charSetId = dataParser.getCharSetId();
			// Missing name or zero id: report and stop, nothing written.
			if (charSetName == null || charSetId == 0)
			{
				java.lang.System.err.println("Missing data in file " + fileName);
				java.lang.System.err.println("No output file created");
				return;
			}
			// The UCS replacement is cut to 16 bits; the Oracle replacement on the next lines is
			// kept as a full int.
			int ucsReplacement = (ushort)dataParser.getUcsReplacement();
			// The result of this call is not kept; the replacement used below comes from the
			// 2-byte getter.
			dataParser.getOraCharReplacement();
			int oraCharReplacement = dataParser.get2ByteOraCharReplacement();
			bool haveExtraMapping = dataParser.haveExtraUnicodeMapping();
			string className = CharConvBuilder.formatCharConvClassName(charSetId);
			charConvLCFixedObj.m_oracleId = charSetId;
			charConvLCFixedObj.m_ucsCharReplacement = ucsReplacement;
			// The same value fills all three widths. The char casts keep its low 16 bits, so
			// 0x8FA2A1 becomes 0xA2A1 in the 1- and 2-byte fields, while the 4-byte field keeps
			// 0x8FA2A1.
			charConvLCFixedObj.m_1ByteOraCharReplacement = (char)oraCharReplacement;
			charConvLCFixedObj.m_2ByteOraCharReplacement = (char)oraCharReplacement;
			charConvLCFixedObj.m_4ByteOraCharReplacement = oraCharReplacement;
			if (base_Converter != null)
			{
				if (ucsReplacement == 0)
				{
					charConvLCFixedObj.m_ucsCharReplacement = base_Converter.getUCS2CharRep();
				}
				// With a base converter and no replacement in the file, all three widths take the
				// base converter's 2-byte replacement; the UCS replacement falls back separately
				// above.
				if (oraCharReplacement == 0)
				{
					charConvLCFixedObj.m_1ByteOraCharReplacement = base_Converter.getOraChar2ByteRep();
					charConvLCFixedObj.m_2ByteOraCharReplacement = base_Converter.getOraChar2ByteRep();
					charConvLCFixedObj.m_4ByteOraCharReplacement = base_Converter.getOraChar2ByteRep();
				}
			}
			input.close();
			input = new FileInputStream(fileName);
			StreamTokenizer tokenizer = TokenParser.getTokenizer(input);
			// The setter receives the UCS replacement as read from the file, not the base
			// converter's fallback.
			LCFixedMapSetter setter = new LCFixedMapSetter(base_Converter, charConvLCFixedObj, 3, ucsReplacement);
			BigMappingParser parser = new BigMappingParser("character_data", tokenizer, setter);
			if (!parser.parseMapping())
			{
				return;
			}
			// Extra mappings come from the file's "replacement_chars" section when it declares
			// them. Otherwise a setter is only finished when the base converter reports extras.
			if (haveExtraMapping)
			{
				input.close();
				input = new FileInputStream(fileName);
				tokenizer = TokenParser.getTokenizer(input);
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvLCFixedObj, 3);
				BigMappingParser parser2 = new BigMappingParser("replacement_chars", tokenizer, setter2);
				if (!parser2.parseMapping())
				{
					return;
				}
			}
			else if (base_Converter != null && base_Converter.hasExtraMappings())
			{
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvLCFixedObj, 3);
				setter2.finish();
			}
			if (charConvLCFixedObj != null)
			{
				ConverterArchive archive = new ConverterArchive();
				try
				{
					// defaultFlag selects a standalone .glb file and skips registration; otherwise
					// the object goes into the jar and the character set id is registered.
					if (defaultFlag)
					{
						archive.insertObjtoFile(glbFileName, className + ".glb", charConvLCFixedObj);
						return;
					}
					archive.insertSingleObj(jarFileName, charConvLCFixedObj, CharConvBuilder.CONVERTERDIR + className + ".glb");
					BootBuilder.addCharIDtoCustomZip(charSetName, charSetId);
				}
				catch (IOException ioEx)
				{
					java.lang.System.err.println(ioEx.getMessage());
				}
			}
		}

		static CharConvLCFixedBuilder()
		{
			// Forces CharConvBuilder's static initialization before these fields are set.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CharConvBuilder).TypeHandle);
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverterLCFixed";
		}
	}
}
