/*
 * Implements GB18030 decoding and encoding, where a character is one, two or four bytes.
 * getInstance accepts only a converter whose group id is 9. decode picks the length from the lead
 * and second bytes, and encode picks it from the size of the code. Bytes are written most
 * significant first after need reserves room.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using oracle.sql.converter;
using oracle.jdbc.driver;


namespace oracle.sql
{
    [JavaFlags(0)]
	internal class CharacterSetGB18030:CharacterSetWithConverter
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(0)]
		internal  CharacterSetGB18030(int id, CharacterConverterGB18030 converter):base(id, converter)
		{
			return ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(8)]
        internal static CharacterSetGB18030 getInstance(int id, CharacterConverter converter)
		{
            if(converter.getGroupId() == 9)
            {
                return new CharacterSetGB18030(id, (CharacterConverterGB18030)(object)converter);
            }

			return null;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override int decode(CharacterWalker walker)
		{
			int code = walker.bytes[walker.next] & 255;
			// Unlike the other decoders, this one does not consume the first byte until the length
			// is known. Any byte above 127 needs at least one more byte before end, or
			// SQLException is thrown.
			if(code > CharacterSetGB18030.MAX_7BIT)
			{
				if(walker.end > walker.next + 1)
				{
					// A lead byte of 0x81 to 0xFE followed by a digit byte 0x30 to 0x39 marks a
					// four-byte sequence, which then needs four bytes before end. Example: 0x81
					// 0x30 0x81 0x30 gives 0x81308130 and advances next by four.
					if((walker.bytes[walker.next] & 255) >= 129 && (walker.bytes[walker.next] & 255) <= 254 && (walker.bytes[walker.next + 1] & 255) >= 48 && (walker.bytes[walker.next + 1] & 255) <= 57)
					{
						if(walker.end > walker.next + 3)
						{
							if((walker.bytes[walker.next + 2] & 255) >= 129 && (walker.bytes[walker.next + 2] & 255) <= 254 && (walker.bytes[walker.next + 3] & 255) >= 48 && (walker.bytes[walker.next + 3] & 255) <= 57)
							{
								code = (walker.bytes[walker.next] & 255) << 24 | (walker.bytes[walker.next + 1] & 255) << 16 | (walker.bytes[walker.next + 2] & 255) << 8 | walker.bytes[walker.next + 3] & 255;
								walker.next += 4;
							}
							else
							{
								// If the third and fourth bytes do not fit that pattern, only the
								// lead byte is returned and consumed.
								code = walker.bytes[walker.next] & 255;
								walker.next++;
							}
						}
						else
						{
							java.sql.SQLException error = new java.sql.SQLException("destination too small");

							throw error;
						}
					}
					else
					{
						// Any other pair is a two-byte code; for example, 0xB0 0xA1 becomes 0xB0A1
						// and next advances by two.
						code = (walker.bytes[walker.next] & 255) << 8 | walker.bytes[walker.next + 1] & 255;
						walker.next += 2;
					}
				}
				else
				{
					java.sql.SQLException error = new java.sql.SQLException("destination too small");

					throw error;
                }
			}
			else
			{
				walker.next++;
			}
			return code;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void  encode(CharacterBuffer buffer, int code)
		{
			int shift = 0;
			int byteCount = 0;

			if(code >> 16 != 0)
			{
				// These shift and count values are used as given. For a four-byte code, shift 24
				// writes bytes at shifts 24, 16, 8 and 0, so the output depends on these exact
				// numbers.
				shift = 24;
				byteCount = 4;
			}
			else if(code >> 8 != 0)
			{
				// Codes above 0xFF but below 0x10000 take two bytes, so 0xB0A1 is written as 0xB0
				// then 0xA1.
				shift = 8;
				byteCount = 2;
			}
			else
			{
				shift = 0;
				byteCount = 1;
            }

			need(buffer, byteCount);
			for(; shift >= 0; shift = (short)(shift - 8))
			{
				buffer.bytes[buffer.next++] = (sbyte)(code >> shift & 255);
			}
			return ;
		}
		[JavaFlags(24)]
        internal const int MAX_7BIT = 127;

		[JavaFlags(8)]
        internal static java.lang.Class m_charConvSuperclass;
	}


}
