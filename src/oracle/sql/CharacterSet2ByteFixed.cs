/*
 * Implements a character set in which every character is exactly two bytes, high byte first.
 * getInstance accepts only a converter whose group id is 6 and returns null otherwise. decode
 * always consumes two bytes from the CharacterWalker, and encode always writes two into the
 * CharacterBuffer after need reserves them, whatever the code's value.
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
	internal class CharacterSet2ByteFixed:CharacterSetWithConverter
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		static CharacterSet2ByteFixed()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverter2ByteFixed";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(0)]
		internal  CharacterSet2ByteFixed(int id, CharacterConverter2ByteFixed converter):base(id, converter)
		{
			return ;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(8)]
        internal static CharacterSet2ByteFixed getInstance(int id, CharacterConverter converter)
		{
            if(converter.getGroupId() == 6)
            {
                return new CharacterSet2ByteFixed(id, (CharacterConverter2ByteFixed)(object)converter);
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
			// The first byte is consumed before this check, so a lone trailing byte throws
			// SQLException with next already moved past it. Example: 0x00 0x41 gives code 0x0041.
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
			return code;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override void  encode(CharacterBuffer buffer, int code)
		{
			need(buffer, 2);
			// Bits above the low 16 are dropped. Code 0x0041 is written as 0x00 then 0x41, which
			// keeps the fixed width even for small codes.
			buffer.bytes[buffer.next++] = (sbyte)(code >> 8 & 255);
			buffer.bytes[buffer.next++] = (sbyte)(code & 255);
		}
		[JavaFlags(24)]
        internal static readonly RefString CHAR_CONV_SUPERCLASS_NAME;
		[JavaFlags(24)]
        internal const short MAX_7BIT = 127;
		[JavaFlags(24)]
        internal const short MIN_8BIT_SB = 161;
		[JavaFlags(24)]
        internal const short MAX_8BIT_SB = 223;
		[JavaFlags(24)]
        internal const short CHARLENGTH = 2;

		[JavaFlags(8)]
        internal static java.lang.Class m_charConvSuperclass;
	}


}
