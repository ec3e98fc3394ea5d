/*
 * Converts between a fixed-width two-byte Oracle character set and UTF-16 text, reading and
 * writing every Oracle character as two bytes with the first byte high-order. Decoding combines
 * byte pairs, passes them to the inherited toUnicode or toUnicodeWithReplacement, and unpacks
 * values above 65535 into surrogate pairs. Encoding calls the inherited toOracleCharacter or
 * toOracleCharacterWithReplacement once per character or surrogate pair.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql.converter
{
	
	public class CharacterConverter2ByteFixed : CharacterConverter12Byte
	{
		public CharacterConverter2ByteFixed()
		{
			m_groupId = 6;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override String toUnicodeString(sbyte[] bytes, int offset, int length)
		{
			int end = offset + length;
			// length units suffice because every two input bytes yield at most two UTF-16 units.
			char[] chars = new char[length];
			int count = 0;
			
			for (int i = offset; i < end; i = 1 + i)
			{
				int oraChar = bytes[i] & 255;
				// An odd trailing byte cannot form a character, so the strict decoder rejects the
				// whole input.
				if (i < end - 1)
				{
					// The first byte supplies the high-order bits and the second the low 8 bits,
					// and the pair is consumed together.
					oraChar = bytes[i] << 8 & HIBYTEMASK | bytes[i + 1] & 255;
					i = 1 + i;
				}
				else
				{
					java.sql.SQLException throwable;
					throwable = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
					throw throwable;
				}
				
				int ucsChar = this.toUnicode(oraChar);
				if ((uint) ucsChar > 65535)
				{
					chars[count++] = (char) ((uint) ucsChar >> 16);
					chars[count++] = (char) (ucsChar & 65535);
				}
				else
				{
					chars[count++] = (char) ucsChar;
				}
			}
			return com.ms.vjsharp.lang.StringImpl.createString(chars, 0, count);
		}
		
		public override String toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int length)
		{
			int end = offset + length;
			char[] chars = new char[length];
			int count = 0;
			int i = offset;

			int oraCharacter = 0;
			for (; i < end; i = 1 + i)
			{
				oraCharacter = bytes[i] & 255;
				// Unlike the strict version, an odd trailing byte is passed on alone as a value
				// 0..255.
				if (i < end - 1)
				{
					oraCharacter = bytes[i] << 8 & HIBYTEMASK | bytes[i + 1] & 255;
					i = 1 + i;
				}
				int ucsChar = toUnicodeWithReplacement(oraCharacter);
				if ((uint) ucsChar > 65535)
				{
					chars[count++] = (char) ((uint) ucsChar >> 16);
					chars[count++] = (char) (ucsChar & 65535);
				}
				else
				{
					chars[count++] = (char) ucsChar;
				}
			}
			return com.ms.vjsharp.lang.StringImpl.createString(chars, 0, count);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] toOracleString(System.String text)
		{
			int length = com.ms.vjsharp.lang.StringImpl.length((System.String) text);
			if (length == 0)
			{
				return new sbyte[0];
			}
			char[] chars = new char[length];
			com.ms.vjsharp.lang.StringImpl.getChars((System.String) text, 0, length, chars, 0);
			// Each character or pair writes exactly two bytes, so count stays within length * 2; a
			// pair writes two bytes for two input characters, which is why the result may be
			// trimmed.
			sbyte[] bytes = new sbyte[length * 2];
			int count = 0;
			
			for (int i = 0; i < length; i = 1 + i)
			{
				int oraChar;
				if (chars[i] >= 55296 && chars[i] < 56320)
				{
					if (i + 1 < length && chars[i + 1] >= 56320 && chars[i + 1] <= 57343)
					{
						// Surrogate pairs use the strict lookup as well, so an unmapped pair
						// raises an error like single chars and lone high surrogates.
						oraChar = toOracleCharacter(chars[i], chars[i + 1]);
						i = 1 + i;
					}
					else
					{
						java.sql.SQLException throwable;
						throwable = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
						throw throwable;
					}
				}
				else
				{
					oraChar = toOracleCharacter(chars[i], '\x0000');
				}
				// Big-endian order: the high byte first, then the low byte.
				bytes[count++] = (sbyte) (oraChar >> 8);
				bytes[count++] = (sbyte) oraChar;
			}
			
			if (count < bytes.Length)
			{
				sbyte[] result = new sbyte[count];
				java.lang.System.arraycopy((object) bytes, 0, (object) result, 0, count);
				return result;
			}
			return bytes;
		}
		
		public override sbyte[] toOracleStringWithReplacement(System.String text)
		{
			int length = com.ms.vjsharp.lang.StringImpl.length((System.String) text);
			if (length == 0)
			{
				return new sbyte[0];
			}
			char[] chars = new char[length];
			com.ms.vjsharp.lang.StringImpl.getChars((System.String) text, 0, length, chars, 0);
			sbyte[] bytes = new sbyte[length * 2];
			int oraChar = 65535;
			int count = 0;
			
			for (int i = 0; i < length; i = 1 + i)
			{
				if (chars[i] >= 55296 && chars[i] < 56320)
				{
					if (i + 1 < length && chars[i + 1] >= 56320 && chars[i + 1] <= 57343)
					{
						oraChar = toOracleCharacterWithReplacement(chars[i], chars[i + 1]);
						i = 1 + i;
					}
					else
					{
						// An unpaired high surrogate is written as m_2ByteOraCharReplacement, high
						// byte first, without consuming the next character.
						bytes[count++] = (sbyte) (this.m_2ByteOraCharReplacement >> 8);
						bytes[count++] = (sbyte) this.m_2ByteOraCharReplacement;
						continue;
					}
				}
				else
				{
					oraChar = toOracleCharacterWithReplacement(chars[i], '\x0000');
				}
				bytes[count++] = (sbyte) (oraChar >> 8);
				bytes[count++] = (sbyte) oraChar;
			}
			
			if (count < bytes.Length)
			{
				sbyte[] result = new sbyte[count];
				java.lang.System.arraycopy((object) bytes, 0, (object) result, 0, count);
				return result;
			}
			return bytes;
		}
	}
}
