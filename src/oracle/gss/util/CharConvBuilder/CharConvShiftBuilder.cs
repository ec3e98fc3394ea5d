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
	
	public class CharConvShiftBuilder:CharConv12ByteBuilder
	{
		public CharConvShiftBuilder()
		{
			// Replaces the CharacterConverter12Byte made by the base constructor, so buildGLB
			// archives a CharacterConverterShift.
			charConv12ByteObj = new oracle.sql.converter.CharacterConverterShift();
		}
		static CharConvShiftBuilder()
		{
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverterShift";
		}
		internal new const bool DEBUG = false;
		internal new static readonly System.String CHARCONVSUPERSUPERCLASS;
		internal new static readonly System.String CHARCONVSUPERCLASS;
	}
}
