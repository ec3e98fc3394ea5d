/*
 * Implements a character set in which each character is one or two bytes: a byte of 127 or less
 * stands alone, and a higher byte starts a two-byte code. getInstance accepts only a converter
 * whose group id is 1. decode reads codes from a CharacterWalker, and encode writes them into a
 * CharacterBuffer after need reserves room.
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
	internal class CharacterSet12Byte:CharacterSetWithConverter
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		static CharacterSet12Byte()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverter12Byte";
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(0)]
		internal  CharacterSet12Byte(int id, CharacterConverter12Byte converter):base(id, converter)
		{
			return ;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(8)]
        internal static CharacterSet12Byte getInstance(int id, CharacterConverter converter)
		{
            // Any other group id yields null instead of an exception.
            if(converter.getGroupId() == 1)
            {
                return new CharacterSet12Byte(id, (CharacterConverter12Byte)(object)converter);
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
			// Example: bytes 0xB0 0xA1 give code 0xB0A1 and advance next by two, while 0x41 alone
			// gives 0x41. A high byte with no byte after it before end throws SQLException.
			if(code > CharacterSet12Byte.MAX_7BIT)
			{
				if(walker.end > walker.next)
				{
					code = code << 8 | walker.bytes[walker.next] & 255;
					walker.next++;
				}

				else
				{
					java.sql.SQLException error = new java.sql.SQLException("destination too small");

					throw error;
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

			// The loop counts how far to shift to reach the code's top byte. For 0xB0A1 it stops at
			// shift 8, and the loop below writes bytes at shifts 8 and 0. No leading 0x00 is
			// emitted.
			while((code >> (shift + 8)) != 0)
			{
				shift = (short)(shift + 8);
				byteCount = (short)(byteCount + 1);
			}

			// need is called before any write so that buffer.bytes has room for byteCount more
			// bytes at buffer.next.
			need(buffer, byteCount);
			for(; shift >= 0; shift = (short)(shift - 8))
			{
				buffer.bytes[buffer.next++] = (sbyte)(code >> shift & 255);
			}
			return ;
		}
		[JavaFlags(24)]
        internal static readonly RefString CHAR_CONV_SUPERCLASS_NAME;
		[JavaFlags(24)]
        internal const int MAX_7BIT = 127;

		[JavaFlags(8)]
        internal static java.lang.Class m_charConvSuperclass;
	}


}
