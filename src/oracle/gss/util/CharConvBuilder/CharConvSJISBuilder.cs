/*
 * Builds converters through CharConv12ByteBuilder.buildGLB unchanged, differing only in the
 * converter object it fills.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using oracle.sql;
using oracle.sql.converter;

namespace oracle.gss.util.CharConvBuilder
{
	
	public class CharConvSJISBuilder:CharConv12ByteBuilder
	{
		public CharConvSJISBuilder()
		{
			// Replaces the CharacterConverter12Byte made by the base constructor, so buildGLB
			// archives a CharacterConverterSJIS.
			charConv12ByteObj = new oracle.sql.converter.CharacterConverterSJIS();
		}
		static CharConvSJISBuilder()
		{
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverterSJIS";
		}
		internal new const bool DEBUG = false;
		internal new static readonly System.String CHARCONVSUPERSUPERCLASS;
		internal new static readonly System.String CHARCONVSUPERCLASS;
	}
}
