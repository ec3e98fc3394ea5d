/*
 * Decodes a multi-byte encoding into a string using two-level lookup tables inherited from the
 * base class. Bytes up to 127 are single-byte codes, and a higher byte starts a two-byte code. A
 * two-byte code listed in m_ucsCharLeadingCode starts a four-byte code, whose table row is shifted
 * by that entry's offset. The strict variant throws SQLException on truncated or unmapped input.
 * The replacement variant uses m_ucsCharReplacement for unmapped codes and stops at truncated
 * input.
 */
namespace oracle.sql.converter
{
using System;
using com.ms.vjsharp.cor;

	public class CharacterConverterZHTEUC : CharacterConverterLC
	{
		public CharacterConverterZHTEUC()
		{
			m_groupId = 5;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String toUnicodeString(sbyte[] bytes, int offset, int count)
		{
			// Two chars per byte covers the case in which codes produce surrogate pairs.
			char[] cs = new char[count * 2];
			
			int length = 0;
			
			while (count > 0)
			{
				
				int code = bytes[offset] & 255;
				int bytesConsumed = 1;
				int diffVal = 0;
            
				if (code > 127)
				{
					if (count < 2)
						throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
					
					code = code << 8 | bytes[offset + 1] & 255;
					bytesConsumed = 2;
					// Searches the leading-code table in order; the first match extends the code
					// with the next two bytes.
					for (int k = 0; k < m_ucsCharLeadingCode.Length; k = 1 + k)
					{
						if (code == m_ucsCharLeadingCode[k][0])
						{
							if (count < 4)
								throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
							
							diffVal = m_ucsCharLeadingCode[k][1];
							// Example: for a listed pair followed by 0x12 0x34, the row index
							// becomes 0x12 plus the entry's offset and the column becomes 0x34.
							// The first two bytes only choose the offset.
							code = code << 16 | bytes[offset + 2] << 8 & 65280 | bytes[offset + 3] & 255;
							bytesConsumed = 4;
							break;
						}
					}
				}
            
				// A single-byte code uses row 0, with the byte itself as the column.
				int level1Index = (code >> 8 & 255) + diffVal;
				int level2Offset = code & 255;
				int ucs;
				// A level-1 entry of 65535 means there is no row, and a level-2 value of -1 means
				// there is no mapping. Either case throws.
				if (m_ucsCharLevel1[level1Index] != 65535 && m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Offset] != - 1)
					ucs = m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Offset];
				else
					throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
            
				if (((ucs & 0xFFFFFFFFL) > 65535L))
				{
					cs[length++] = (char) (ucs >> 16);
					cs[length++] = (char) (ucs & 65535);
				}
				else
				{
					cs[length++] = (char) ucs;
				}
            
				count -= bytesConsumed;
				offset += bytesConsumed;
			}
            
			System.String resultAsString = new System.String(cs, 0, length);
            
			return resultAsString;
		}
		
		public override System.String toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
		{
			char[] cs = new char[count * 2];
			
			int length = 0;
			
			while (count > 0)
			{
				
				int code = bytes[offset] & 255;
				int bytesConsumed = 1;
				int diffVal = 0;
            
				if (code > 127)
				{
					// A lone lead byte at the end stops decoding and keeps the chars already
					// produced.
					if (count < 2)
						break;
					
					code = code << 8 | bytes[offset + 1] & 255;
					bytesConsumed = 2;
					for (int k = 0; k < m_ucsCharLeadingCode.Length; k = 1 + k)
					{
						if (code == m_ucsCharLeadingCode[k][0])
						{
							diffVal = m_ucsCharLeadingCode[k][1];
							// A truncated four-byte code also stops decoding and returns what has
							// been produced so far.
							if (count < 4)
							{
							// insufficient input characters at the end, just skip it
								return new System.String(cs, 0, length);
							}
							
							code = code << 16 | bytes[offset + 2] << 8 & 65280 | bytes[offset + 3] & 255;
							bytesConsumed = 4;
							break;
						}
					}
				}
            
				int level1Index = (code >> 8 & 255) + diffVal;
				int level2Offset = code & 255;
            
				int ucs;
				// Unmapped codes become m_ucsCharReplacement instead of throwing.
				if ((m_ucsCharLevel1[level1Index] != 65535) && (m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Offset] != - 1))
					ucs = m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Offset];
				else
					ucs = m_ucsCharReplacement;
            
				if (((ucs & 0xFFFFFFFFL) > 65535L))
				{
					cs[length++] = (char) (ucs >> 16);
					cs[length++] = (char) (ucs & 65535);
				}
				else
				{
					cs[length++] = (char) ucs;
				}
            
				count -= bytesConsumed;
				offset += bytesConsumed;
			}
            
			System.String resultAsString = new System.String(cs, 0, length);
            
			return resultAsString;
		}
	}
}
