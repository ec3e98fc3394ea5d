/*
 * Implements a multibyte character set with one-, two- and three-byte codes. getInstance accepts
 * only a converter whose group id is 2. decode treats bytes up to 127 as single characters, byte
 * 143 as the lead of a three-byte code and other high bytes as two-byte leads. encode writes the
 * code's significant bytes after need reserves room.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using RefString = System.String;

using oracle.sql.converter;
using oracle.jdbc.driver;


namespace oracle.sql
{
    [JavaFlags(0)]
	internal class CharacterSetJAEUC:CharacterSetWithConverter
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		static CharacterSetJAEUC()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterJAEUC";
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(0)]
		internal  CharacterSetJAEUC(int id, CharacterConverterJAEUC converter):base(id, converter)
		{
			return ;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(8)]
        internal static CharacterSetJAEUC getInstance(int id, CharacterConverter converter)
		{
            if(converter.getGroupId() == 2)
            {
                return new CharacterSetJAEUC(id, (CharacterConverterJAEUC)(object)converter);
            }

			return null;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override int decode(CharacterWalker walker)
		{
			int code = walker.bytes[walker.next] & 255;
			walker.next++;
			if(code > 127)
			{
				// When fewer bytes remain than the code needs, decoding stops without error and
				// returns the bytes read so far; for example, 0xA4 as the last byte returns 0xA4.
				if(code != 143)
				{
					if(walker.end > walker.next)
					{
						code = code << 8 | walker.bytes[walker.next] & 255;
						walker.next++;
					}
				}
				else
				{
					// Lead 143 takes up to two following bytes, so 0x8F 0xA1 0xA1 gives 0x8FA1A1
					// and advances next by three.
					for(int i = 0; i < 2; i++)
					{
						if(walker.end > walker.next)
						{
							code = code << 8 | walker.bytes[walker.next] & 255;
							walker.next++;
						}
					}
				}
			}
			return code;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override void  encode(CharacterBuffer buffer, int code)
		{
			int shift = 0;
			int byteCount = 1;

			// This writes exactly the code's significant bytes, most significant first.
			while(code >> shift > 255)
			{
				shift = (short)(shift + 8);
				byteCount = (short)(byteCount + 1);
			}

			// For 0x8FA1A1 the loop stops at shift 16 with byteCount 3, so three bytes are
			// reserved and then written.
			need(buffer, byteCount);
			for(; shift >= 0; shift = (short)(shift - 8))
			{
				buffer.bytes[buffer.next++] = (sbyte)(code >> shift & 255);
			}
			return ;
		}
		[JavaFlags(24)]
        internal static readonly RefString CHAR_CONV_SUPERCLASS_NAME;
		[JavaFlags(152)]
        [NonSerialized]
		internal const short MAX_7BIT = 127;
		[JavaFlags(152)]
        [NonSerialized]
		internal const short LEADINGCODE = 143;

		[JavaFlags(8)]
        internal static java.lang.Class m_charConvSuperclass;
	}


}
