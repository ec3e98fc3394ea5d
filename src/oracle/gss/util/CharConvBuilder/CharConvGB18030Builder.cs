/*
 * Builds a GB18030 converter object from a character-data file and stores it in a converter
 * archive. The file's header is read first, then the file is reopened for the "character_data"
 * mapping pass and, if needed, again for the "replacement_chars" pass. Each pass gets a fresh
 * stream so its tokenizer starts at the beginning of the file. When a base converter is given, it
 * supplies any replacement value the file leaves at zero, and its code points are loaded into the
 * mapping setter before the file's own entries.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public class CharConvGB18030Builder : CharConvBuilder
	{
		[JavaFlags(24)]
		internal const bool DEBUG = false;

		[JavaFlags(0)]
		internal CharacterConverterGB18030 charConvGB18030Obj;

		public CharConvGB18030Builder()
		{
			// Each builder owns one converter instance; buildGLB fills its fields and then
			// archives it.
			charConvGB18030Obj = new CharacterConverterGB18030();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void buildGLB(CharacterConverter base_Converter, string glbFileName, string jarFileName, string fileName, bool defaultFlag)
		{
			FileInputStream input = new FileInputStream(fileName);
			CharDataParser dataParser = new CharDataParser(input);
			string charSetName = dataParser.getCharSetName();
			int charSetId = dataParser.getCharSetId();
			// A missing name or an id of 0 stops the build with a message, and no output is
			// written.
			if (charSetName == null || charSetId == 0)
			{
				java.lang.System.err.println("Missing data in file " + fileName);
				java.lang.System.err.println("No output file created");
				return;
			}
			// The ushort cast keeps only the low 16 bits, e.g. 0x1FFFD becomes 0xFFFD; a result of
			// 0 is treated below as missing.
			int ucsReplacement = (ushort)dataParser.getUcsReplacement();
			int oraCharReplacement = (ushort)dataParser.getOraCharReplacement();
			int oraChar2ByteReplacement = (ushort)dataParser.get2ByteOraCharReplacement();
			bool haveExtraMapping = dataParser.haveExtraUnicodeMapping();
			string className = CharConvBuilder.formatCharConvClassName(charSetId);
			charConvGB18030Obj.m_oracleId = charSetId;
			charConvGB18030Obj.m_ucsCharReplacement = ucsReplacement;
			charConvGB18030Obj.m_1ByteOraCharReplacement = (char)oraCharReplacement;
			charConvGB18030Obj.m_2ByteOraCharReplacement = (char)oraChar2ByteReplacement;
			// Without a base converter, a zero replacement stays zero in the object.
			if (base_Converter != null)
			{
				if (ucsReplacement == 0)
				{
					charConvGB18030Obj.m_ucsCharReplacement = base_Converter.getUCS2CharRep();
				}
				if (oraCharReplacement == 0)
				{
					charConvGB18030Obj.m_1ByteOraCharReplacement = base_Converter.getOraChar1ByteRep();
				}
				if (oraChar2ByteReplacement == 0)
				{
					charConvGB18030Obj.m_2ByteOraCharReplacement = base_Converter.getOraChar2ByteRep();
				}
			}
			input.close();
			input = new FileInputStream(fileName);
			StreamTokenizer tokenizer = TokenParser.getTokenizer(input);
			// The setter receives the file's UCS replacement even when it is 0, not the value
			// taken from the base converter.
			MultiByte12MapSetter setter = new MultiByte12MapSetter(base_Converter, (CharacterConverter12Byte)charConvGB18030Obj, 9, ucsReplacement);
			MappingParser parser = new MappingParser("character_data", tokenizer, setter);
			if (!parser.parseMapping())
			{
				return;
			}
			if (haveExtraMapping)
			{
				input.close();
				input = new FileInputStream(fileName);
				tokenizer = TokenParser.getTokenizer(input);
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvGB18030Obj, 9);
				MappingParser parser2 = new MappingParser("replacement_chars", tokenizer, setter2);
				if (!parser2.parseMapping())
				{
					return;
				}
			}
			else if (base_Converter != null && base_Converter.hasExtraMappings())
			{
				ExtraMapSetter setter2 = new ExtraMapSetter(base_Converter, charConvGB18030Obj, 9);
				setter2.finish();
			}
			if (charConvGB18030Obj != null)
			{
				ConverterArchive archive = new ConverterArchive();
				try
				{
					// With defaultFlag, the object becomes entry className.glb in glbFileName and
					// the method returns without registering the id. Otherwise it goes into the
					// jar under CONVERTERDIR, and the name and id are registered.
					if (defaultFlag)
					{
						archive.insertObjtoFile(glbFileName, className + ".glb", charConvGB18030Obj);
						return;
					}
					archive.insertSingleObj(jarFileName, charConvGB18030Obj, CharConvBuilder.CONVERTERDIR + className + ".glb");
					BootBuilder.addCharIDtoCustomZip(charSetName, charSetId);
				}
				catch (IOException ioEx)
				{
					java.lang.System.err.println(ioEx.getMessage());
				}
			}
		}
	}
}
