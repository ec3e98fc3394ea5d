/*
 * Implements a single-byte character set: every byte decodes to its unsigned value and every code
 * is written as one byte. getInstance builds it only for a converter whose group id is 0 and
 * returns null otherwise. decode advances the CharacterWalker by one byte, and encode reserves one
 * byte through need before writing.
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
	internal class CharacterSet1Byte:CharacterSetWithConverter
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		static CharacterSet1Byte()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverter1Byte";
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(0)]
		internal  CharacterSet1Byte(int id, CharacterConverter1Byte converter):base(id, converter)
		{
			return ;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(8)]
        internal static CharacterSet1Byte getInstance(int id, CharacterConverter converter)
		{
            if(converter.getGroupId() == 0)
            {
                CharacterSet1Byte instance =new CharacterSet1Byte(id, (CharacterConverter1Byte)(object)converter);
                return instance;
            }

			return null;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override int decode(CharacterWalker walker)
		{
			// Masking with 255 turns a signed byte such as -80 into 176, so codes run from 0 to
			// 255 and next always advances by exactly one.
			int code = walker.bytes[walker.next] & 255;
			walker.next++;
			return code;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override void encode(CharacterBuffer buffer, int code)
		{
			need(buffer, 1);
			// Only codes below 256 are stored, and next advances only when a byte is written.
			if(code < 256)
			{
				buffer.bytes[buffer.next] = (sbyte)code;
				buffer.next++;
			}
			return ;
		}
		[JavaFlags(24)]
        internal static readonly RefString CHAR_CONV_SUPERCLASS_NAME;

		[JavaFlags(8)]
        internal static java.lang.Class m_charConvSuperclass;
	}


}
