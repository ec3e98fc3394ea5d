/*
 * Builds a JAEUC converter object from a character-data file and writes it either to a .glb
 * archive file or into a jar, where its character set is also registered. The header is parsed
 * first for the name, id and replacement values. The file is then reopened for the
 * "character_data" mappings, fed through JAEUCMapSetter with converter id 2, and optionally
 * reopened again for the "replacement_chars" section. The static constructor records the
 * converter's class names after forcing CharConvBuilder's static setup.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public class CharConvJAEUCBuilder : CharConvBuilder
	{
		[JavaFlags(24)]
		internal const bool DEBUG = false;

		/// <summary>
		/// Set once in the static constructor to the name of the converter's top base class.
		/// </summary>
		[JavaFlags(24)]
		internal static readonly string CHARCONVSUPERSUPERCLASS;

		/// <summary>
		/// Set once in the static constructor to the converter class name.
		/// </summary>
		[JavaFlags(24)]
		internal static readonly string CHARCONVSUPERCLASS;

		[JavaFlags(0)]
		internal CharacterConverterJAEUC charConvJAEUCObj;

		public CharConvJAEUCBuilder()
		{
			charConvJAEUCObj = new CharacterConverterJAEUC();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void buildGLB(CharacterConverter base_Converter, string glbFileName, string jarFileName, string fileName, bool defaultFlag)
		{
			FileInputStream input = new FileInputStream(fileName);
			CharDataParser dataParser = new CharDataParser(input);
			string charSetName = dataParser.getCharSetName();
			int charSetId = dataParser.getCharSetId();
			// A null name or id 0 means the header is incomplete; the build ends with no output.
			if (charSetName == null || charSetId == 0)
			{
				java.lang.System.err.println("Missing data in file " + fileName);
				java.lang.System.err.println("No output file created");
				return;
			}
			int ucsReplacement = (ushort)dataParser.getUcsReplacement();
			int oraCharReplacement = (ushort)dataParser.getOraCharReplacement();
			int oraChar2ByteReplacement = (ushort)dataParser.get2ByteOraCharReplacement();
			bool haveExtraMapping = dataParser.haveExtraUnicodeMapping();
			string className = CharConvBuilder.formatCharConvClassName(charSetId);
			charConvJAEUCObj.m_oracleId = charSetId;
			charConvJAEUCObj.m_ucsCharReplacement = ucsReplacement;
			charConvJAEUCObj.m_1ByteOraCharReplacement = (char)oraCharReplacement;
			charConvJAEUCObj.m_2ByteOraCharReplacement = (char)oraChar2ByteReplacement;
			// Replacements read as zero fall back to the base converter's values, but only when a
			// base converter exists.
			if (base_Converter != null)
			{
				if (ucsReplacement == 0)
				{
					charConvJAEUCObj.m_ucsCharReplacement = base_Converter.getUCS2CharRep();
				}
				if (oraCharReplacement == 0)
				{
					charConvJAEUCObj.m_1ByteOraCharReplacement = base_Converter.getOraChar1ByteRep();
				}
				if (oraChar2ByteReplacement == 0)
				{
					charConvJAEUCObj.m_2ByteOraCharReplacement = base_Converter.getOraChar2ByteRep();
				}
			}
			// The header parser has already read from this stream, so a new one is opened for the
			// tokenizer to start at the file's beginning.
			input.close();
			input = new FileInputStream(fileName);
			StreamTokenizer tokenizer = TokenParser.getTokenizer(input);
			JAEUCMapSetter setter = new JAEUCMapSetter(base_Converter, charConvJAEUCObj, 2, ucsReplacement);
			MappingParser parser = new MappingParser("character_data", tokenizer, setter);
			// A failed parse ends the build here; nothing is archived.
			if (!parser.parseMapping())
			{
				return;
			}
			// If the file declares extra Unicode mappings, they are parsed from its
			// "replacement_chars" section. Otherwise, when the base converter reports extras of
			// its own, an ExtraMapSetter is finished without parsing anything from the file.
			if (haveExtraMapping)
			{
				input.close();
				input = new FileInputStream(fileName);
				tokenizer = TokenParser.getTokenizer(input);
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvJAEUCObj, 2);
				MappingParser parser2 = new MappingParser("replacement_chars", tokenizer, setter2);
				if (!parser2.parseMapping())
				{
					return;
				}
			}
			else if (base_Converter != null && base_Converter.hasExtraMappings())
			{
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvJAEUCObj, 2);
				setter2.finish();
			}
			if (charConvJAEUCObj != null)
			{
				ConverterArchive archive = new ConverterArchive();
				try
				{
					// The default case writes a .glb entry and returns before the character set is
					// registered; only the jar case registers it.
					if (defaultFlag)
					{
						archive.insertObjtoFile(glbFileName, className + ".glb", charConvJAEUCObj);
						return;
					}
					archive.insertSingleObj(jarFileName, charConvJAEUCObj, CharConvBuilder.CONVERTERDIR + className + ".glb");
					BootBuilder.addCharIDtoCustomZip(charSetName, charSetId);
				}
				catch (IOException ioEx)
				{
					java.lang.System.err.println(ioEx.getMessage());
				}
			}
		}

		static CharConvJAEUCBuilder()
		{
			// Runs CharConvBuilder's static constructor first, so its statics are set before this
			// class's own.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CharConvBuilder).TypeHandle);
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverterJAEUC";
		}
	}
}
