/*
 * Decodes a mixed one- and two-byte encoding into a string, with a strict variant that throws
 * SQLException and a variant that substitutes a replacement. Both read one byte at a time and join
 * it with the next byte when it is a lead byte. The resulting code is then mapped through the
 * inherited toUnicode or toUnicodeWithReplacement lookup.
 */
namespace oracle.sql.converter
{
using System;
using com.ms.vjsharp.cor;

	public class CharacterConverterSJIS : CharacterConverter12Byte
	{
		[JavaFlags(24)]
		internal const short MIN_8BIT_SB = (short) (161);
		
		[JavaFlags(24)]
		internal const short MAX_8BIT_SB = (short) (223);
		
		public CharacterConverterSJIS()
		{
			m_groupId = 4;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String toUnicodeString(sbyte[] bytes, int offset, int count)
		{
			int end = offset + count;
			
			// Two chars per input byte covers the worst case, in which every byte produces a
			// surrogate pair.
			char[] cs = new char[count * 2];
			
			int length = 0;
			
			for (int pos = offset; pos < end; pos = 1 + pos)
			{
				// Bytes 128 to 160 and 224 to 255 are lead bytes. Bytes 0 to 127 and 161 to 223
				// stand alone. A lead byte in the last position throws.
				int code = bytes[pos] & 255;
				
				// 2-byte code
				if ((code > 223) || ((code > 127) && (code < 161)))
				{
					if (pos < end - 1)
					{
					// shifted and get the second code
						code = bytes[pos] << 8 & HIBYTEMASK | bytes[pos + 1] & 255;
						pos = 1 + pos;
					}
					else
						throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
				}
				
				int ucs = this.toUnicode(code);
				// A result above 0xFFFF holds two UTF-16 units, high half first, and is written as
				// two chars.
				if (((ucs & 0xFFFFFFFFL) > 65535L))
				{
					cs[length++] = (char) (ucs >> 16);
					cs[length++] = (char) (ucs & 65535);
				}
				else
				{
					cs[length++] = (char) ucs;
				}
			}
			
			System.String resultAsString = new System.String(cs, 0, length);
			
			return resultAsString;
		}
		
		public override System.String toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
		{
			int end = offset + count;
			
			char[] cs = new char[count * 2];
			
			int length = 0;
			
			for (int pos = offset; pos < end; pos = 1 + pos)
			{
				int code = bytes[pos] & 255;
				
				// 2-byte code
				if ((code > 223) || ((code > 127) && (code < 161)))
				{
					// Unlike the strict variant, a lead byte in the last position does not throw;
					// it goes to the replacement lookup as a single-byte code.
					if (pos < end - 1)
					{
					// shifted and get the second code
						code = bytes[pos] << 8 & HIBYTEMASK | bytes[pos + 1] & 255;
						pos = 1 + pos;
					}
				}
				
				int ucs = this.toUnicodeWithReplacement(code);
				if (((ucs & 0xFFFFFFFFL) > 65535L))
				{
					cs[length++] = (char) (ucs >> 16);
					cs[length++] = (char) (ucs & 65535);
				}
				else
				{
					cs[length++] = (char) ucs;
				}
			}
			
			System.String resultAsString = new System.String(cs, 0, length);
			
			return resultAsString;
		}
	}
}
