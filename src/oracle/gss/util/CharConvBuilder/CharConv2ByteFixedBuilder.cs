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
	
	public class CharConv2ByteFixedBuilder:CharConv12ByteBuilder
	{
		public CharConv2ByteFixedBuilder()
		{
			// Replaces the CharacterConverter12Byte made by the base constructor, so buildGLB
			// archives a CharacterConverter2ByteFixed.
			charConv12ByteObj = new oracle.sql.converter.CharacterConverter2ByteFixed();
		}
		static CharConv2ByteFixedBuilder()
		{
			CHARCONVSUPERSUPERCLASS = "CharacterConverter";
			CHARCONVSUPERCLASS = "CharacterConverter2ByteFixed";
		}
		internal new const bool DEBUG = false;
		internal new static readonly System.String CHARCONVSUPERSUPERCLASS;
		internal new static readonly System.String CHARCONVSUPERCLASS;
	}
}
