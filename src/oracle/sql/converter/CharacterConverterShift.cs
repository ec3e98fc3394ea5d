/*
 * Converts between strings and a stateful byte encoding. Byte 14 switches to two-byte codes and
 * byte 15 switches back to single-byte codes. Decoding starts in single-byte mode, consumes the
 * switch bytes without producing output, and maps each code through the inherited lookup. Encoding
 * writes a switch byte only when the next character's width differs from the current mode, and the
 * output ends in single-byte mode. Each direction has a strict variant that throws SQLException
 * and a replacement variant.
 */
namespace oracle.sql.converter
{
using System;
using com.ms.vjsharp.cor;

	public class CharacterConverterShift : CharacterConverter12Byte
	{
		/// <summary>
		/// The methods below compare against the literals 14 and 15 directly rather than using
		/// these fields.
		/// </summary>
		public readonly sbyte SHIFT_OUT;
		
		public readonly sbyte SHIFT_IN;
		
		public CharacterConverterShift()
		{
			SHIFT_OUT = 14;
			SHIFT_IN = 15;
			m_groupId = 7;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String toUnicodeString(sbyte[] bytes, int offset, int count)
		{
			int end = offset + count;
			
			// Two chars per byte covers the worst case, in which every code produces a surrogate
			// pair.
			char[] cs = new char[count * 2];
			
			int length = 0;
			
			int pos = offset;
			
			// Because decoding starts in single-byte mode, bytes that come before any switch byte
			// are read one byte per character.
			int mode = 15;
			
			while (pos < end)
			{
				// Switch bytes are checked before the mode in both modes, so a pair whose first
				// byte is 14 or 15 is read as a switch.
				if (bytes[pos] == 15)
				{
				// SHIFT_IN
					mode = 15;
					pos = 1 + pos;
				}
				else if (bytes[pos] == 14)
				{
				// SHIFT_OUT
					mode = 14;
					pos = 1 + pos;
				}
				else if (mode == 15)
				{
					int code = bytes[pos] & 255;
					int ucs = this.toUnicode(code);
					if (((ucs & 0xFFFFFFFFL) > 65535L))
					{
						cs[length++] = (char) (ucs >> 16);
						cs[length++] = (char) (ucs & 65535);
					}
					else
					{
						cs[length++] = (char) ucs;
					}
					
					pos = 1 + pos;
				}
				else if (pos < end - 1)
				{
				// fetch 2-byte shifted code
					int code = bytes[pos] << 8 & HIBYTEMASK | bytes[pos + 1] & 255;
					int ucs = this.toUnicode(code);
					if (((ucs & 0xFFFFFFFFL) > 65535L))
					{
						cs[length++] = (char) (ucs >> 16);
						cs[length++] = (char) (ucs & 65535);
					}
					else
					{
						cs[length++] = (char) ucs;
					}
					
					// A pair advances the position by two. A single byte left over in two-byte
					// mode reaches the throw below.
					pos = 2 + pos;
				}
				else
					throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
			}
			
			System.String resultAsString = new System.String(cs, 0, length);
			
			return resultAsString;
		}
		
		public override System.String toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
		{
			int end = offset + count;
			
			char[] cs = new char[count * 2];
			
			int length = 0;
			
			int pos = offset;
			
			int mode = 15;
			
			while (pos < end)
			{
				if (bytes[pos] == 15)
				{
				// SHIFT_IN
					mode = 15;
					pos = 1 + pos;
				}
				else if (bytes[pos] == 14)
				{
				// SHIFT_OUT
					mode = 14;
					pos = 1 + pos;
				}
				else if (mode == 15)
				{
					int code = bytes[pos] & 255;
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
					
					pos = 1 + pos;
				}
				else if (pos < end - 1)
				{
				// fetch 2-byte shifted code
					int code = bytes[pos] << 8 & HIBYTEMASK | bytes[pos + 1] & 255;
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
					
					// A single byte left over at the end in two-byte mode is dropped here rather
					// than reported.
					pos = 2 + pos;
				}
				else				
					// insufficient characters at the end, just skip it
					break;				
			}			
			
			System.String resultAsString = new System.String(cs, 0, length);
			
			return resultAsString;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] toOracleString(System.String str)
		{
			int length = str.Length;
			
			// Empty input gives an empty array with no switch bytes.
			if (length == 0)
			{
				return new sbyte[0];
			}
			
			char[] theChars = new char[length];
			str.CopyTo(0, theChars, 0, length);
			
			// Four bytes per char bounds the output. For example, a single two-byte character is
			// written as 14, high byte, low byte, 15, which is four bytes.
			sbyte[] theBytes1 = new sbyte[length * 4];
			
			int byteCount = 0;
			
			int mode = 15;
			
			for (int k = 0; k < length; k = 1 + k)
			{
				
				int oraChar;
				// A high surrogate (0xD800 to 0xDBFF) must be followed by a low surrogate (0xDC00
				// to 0xDFFF); the pair is converted together and the loop skips the second char.
				// An unpaired high surrogate throws, while a lone low surrogate goes to the
				// single-char lookup.
				if ((theChars[k] >= 55296) && (theChars[k] < 56320))
				{
					if ((k + 1 < length) && (theChars[k + 1] >= 56320) && (theChars[k + 1] <= 57343))
					{
						oraChar = this.toOracleCharacter(theChars[k], theChars[k + 1]);
						k = 1 + k;
					}
					else
						throw new java.sql.SQLException("Cannot map Unicode to Oracle character.");
				}
				else
					oraChar = this.toOracleCharacter(theChars[k], '\0');
				
				int hiByte = oraChar & HIBYTEMASK;
				// A non-zero high byte marks a two-byte code, which is written inside a two-byte
				// run. Otherwise only the low byte is written, inside a single-byte run.
				if (hiByte != 0)
				{// 2-byte code
					if (mode == 15)
					{
						mode = 14;
						theBytes1[byteCount++] = 14;
					}
					theBytes1[byteCount++] = (sbyte) (hiByte >> 8);
					
					theBytes1[byteCount++] = (sbyte) oraChar;
				}
				else
				{
					if (mode == 14)
					{
						mode = 15;
						theBytes1[byteCount++] = 15;
					}
					theBytes1[byteCount++] = (sbyte) oraChar;
				}
			}
			
			// Closes any open two-byte run so the output ends in single-byte mode.
			if (mode == 14)
			{
				mode = 15;
				theBytes1[byteCount++] = 15;
			}
			
			// Trims the buffer to the bytes actually written.
			if (byteCount < theBytes1.Length)
			{
			// copy the result;
				sbyte[] theResult = new sbyte[byteCount];
				Array.Copy(theBytes1, 0, theResult, 0, byteCount);
				return theResult;
			}
			
			return theBytes1;
		}
		
		public override sbyte[] toOracleStringWithReplacement(System.String str)
		{
			int length = str.Length;
			
			if (length == 0)
			{
				return new sbyte[0];
			}
			
			char[] theChars = new char[length];
			str.CopyTo(0, theChars, 0, length);
			
			sbyte[] theBytes1 = new sbyte[length * 4];
			
			
			int oraChar = 65535;
			
			int byteCount = 0;
			
			int mode = 15;
			
			for (int k = 0; k < length; k = 1 + k)
			{
			// Get the next unicode character
				if ((theChars[k] >= 55296) && (theChars[k] < 56320))
				{
					// Unlike toOracleString, an unpaired high surrogate becomes
					// m_2ByteOraCharReplacement. That value is written as a two-byte code when its
					// high byte is non-zero.
					if ((k + 1 < length) && (theChars[k + 1] >= 56320) && (theChars[k + 1] <= 57343))
					{
						oraChar = this.toOracleCharacterWithReplacement(theChars[k], theChars[k + 1]);
						k = 1 + k;
					}
					else
					{
					// replaced by the replacement character
						oraChar = m_2ByteOraCharReplacement;
					}
				}
				else
					oraChar = this.toOracleCharacterWithReplacement(theChars[k], '\0');
				
				int hiByte;
				if ((hiByte = oraChar & HIBYTEMASK) != 0)
				{// 2-byte code
					if (mode == 15)
					{
						mode = 14;
						theBytes1[byteCount++] = 14;
					}
					theBytes1[byteCount++] = (sbyte) (hiByte >> 8);
					
					theBytes1[byteCount++] = (sbyte) oraChar;
				}
				else
				{
					if (mode == 14)
					{
						mode = 15;
						theBytes1[byteCount++] = 15;
					}
					theBytes1[byteCount++] = (sbyte) oraChar;
				}
			}
			
			if (mode == 14)
			{
			// move back to normal
				mode = 15;
				theBytes1[byteCount++] = 15;
			}
			
			if (byteCount < theBytes1.Length)
			{
			// copy the result;
				sbyte[] theResult = new sbyte[byteCount];
				Array.Copy(theBytes1, 0, theResult, 0, byteCount);
				return theResult;
			}
			
			return theBytes1;
		}
	}
}
