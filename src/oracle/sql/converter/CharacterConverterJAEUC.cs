using System;
using com.ms.vjsharp.lang;

namespace oracle.sql.converter
{
	
	/// <summary> *****************************************************************
	/// Character converter class used by CHAR and CHARBYTE classes. This class converts Oracle characters
	/// in EUCJP encoding into Java Unicode.
	/// 
	/// *****************************************************************
	/// </summary>
	public class CharacterConverterJAEUC:CharacterConverterLC
	{
		/// <summary>
		/// Group id 2 is the value this class sets for the JA16EUC character set; the lookup tables
		/// m_ucsCharLevel1 and m_ucsCharLevel2 come from the base class.
		/// </summary>
		public CharacterConverterJAEUC():base()
		{
			this.m_groupId = 2; // for JA16EUC
		}
		
		// Override parent to convert character JA16EUC Oracle character to Unicode
		
		internal const int LEADINGCODE = 143; // Hex 8F
		
		/// <summary> **********************************************************
		/// toUnicode() -- a member of CharacterConverter interface.
		/// Converts Oracle CharacterSet character to corresponding Unicode 
		/// character. 
		/// 
		/// *************************************************************
		/// </summary>
		internal override int toUnicode(int oracleChar) /* throws java.sql.SQLException */
		{
			int levelPad = 0;
			int unicode;
			
			// The leading code sits in bits 16 and up of the packed value. When it matches, the
			// lookup row is moved past the 256 two-byte rows, so 0x8FA1A1 maps to row 0xA1 + 256 =
			// 417.
			if (((oracleChar >> 16) & 0xffff) == LEADINGCODE)
			// 3 Byte Japanese characters
				levelPad = 256;
			
			// Converted to Unsigned
			int oracleLevel = (((((oracleChar >> 8) & 0xff) + levelPad)));
			// The low byte is the column inside the row; level 1 gives the start offset of that
			// row in level 2.
			int oracleCharInLevel = (((oracleChar & 0xff)));
			
			// Maintain ROW FIRST Mapping Order (COLUMN is the next minor grouping)
			if (m_ucsCharLevel1[oracleLevel] != System.Char.MaxValue && m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel] != - 1)
				unicode = m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel];
			else
				throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
			
			return unicode;
		}
		
		/// <summary> **********************************************************
		/// toUnicodeWithReplacement() -- a member of CharacterConverter interface.
		/// Converts Oracle CharacterSet character to corresponding Unicode 
		/// character, allowing substitution.
		/// 
		/// *************************************************************
		/// </summary>
		internal override int toUnicodeWithReplacement(int oracleChar)
		{
			int levelPad = 0;
			int unicodeChar;
			
			if (((oracleChar >> 16) & 0xffff) == LEADINGCODE)
			// 3 Byte Japanese characters
				levelPad = 256;
			
			// Converted to Unsigned
			int oracleLevel = (((((oracleChar >> 8) & 0xff) + levelPad)));
			int oracleCharInLevel = (((oracleChar & 0xff)));
			
			// Maintain ROW FIRST Mapping Order (COLUMN is the next minor grouping)
			if (m_ucsCharLevel1[oracleLevel] != System.Char.MaxValue && m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel] != - 1)
				unicodeChar = m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel];
			else
				unicodeChar = m_ucsCharReplacement;
			
			return unicodeChar;
		}
		
		/// <summary> **********************************************************
		/// toUnicodeString() -- a member of CharacterConverter interface.
		/// Converts Oracle CharacterSet string to corresponding Unicode string
		/// based on Raw bytes.
		/// 
		/// *************************************************************
		/// </summary>
		public override System.String toUnicodeString(sbyte[] oracleBytes, int start, int len) /* throws java.sql.SQLException */
		{
			// Each source byte gives at most two UTF-16 units, so len * 2 chars is always enough
			// for the output buffer.
			int strLen = len * 2;
			char[] unicode = new char[strLen];
			int count = 0;
			int characterLen, oracleChar, unicodeChar, levelPad, oracleLevel, oracleCharInLevel;
			
			while (len > 0)
			{
				// The sign bits are masked off so that a byte such as 0x8F compares as 143 and not
				// as -113.
				oracleChar = oracleBytes[start] & 0xff;		        // To Unsigned
				levelPad = 0;
				
				if (oracleChar == LEADINGCODE)
				{
					// A three-byte sequence that is cut off at the end of the range raises an
					// error rather than reading past len.
					if (len < 3)
						throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
					
					// 3 Byte Japanese characters
					oracleChar = ((oracleBytes[start + 1] << 8) & 0xff00) | (oracleBytes[start + 2] & 0xff);
					characterLen = 3;
					levelPad = 256;
				}
				else if (oracleChar > 127)
				{
					// A high-bit lead byte needs one more byte; a lone trailing lead byte raises
					// an error.
					if (len < 2)
						throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
					
					// 2 Byte UniChar
					oracleChar = ((oracleBytes[start] << 8) & 0xff00) | (oracleBytes[start + 1] & 0xff);
					characterLen = 2;
				}
				else
					// 1 Byte ASCII code
					characterLen = 1;
				
				oracleLevel = (((oracleChar >> 8) & 0xff)) + levelPad;
				oracleCharInLevel = (((oracleChar & 0xff)));
				
				// Maintain ROW FIRST Mapping Order
				// (COLUMN is the next minor grouping)
				if (m_ucsCharLevel1[oracleLevel] != System.Char.MaxValue && m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel] != - 1)
					unicodeChar = m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel];
				else
					throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
				
				// Mapped values above 0xFFFF hold two UTF-16 units packed high/low, and they are
				// written in that order.
				if ((unicodeChar & 0xffffffffL) > 65535)
				{
					unicode[count++] = (char) (unicodeChar >> 16);
					unicode[count++] = (char) (unicodeChar & 65535);
				}
				else
					unicode[count++] = (char) unicodeChar;
				
				// Advancing by characterLen keeps start and len in step; if len goes negative the
				// loop stops.
				len -= characterLen;
				start += characterLen;
			}
			
			// Only count chars are used, so the unused tail of the oversized buffer is dropped.
			System.String result = new String(unicode, 0, count);
			
			return result;
		}
		
		
		/// <summary> **********************************************************
		/// toUnicodeStringWithReplacement() -- a member of CharacterConverter
		/// interface.
		/// Converts Oracle CharacterSet string to corresponding Unicode string 
		/// based on Raw bytes. Substitute with Replacement string.
		/// 
		/// *************************************************************
		/// </summary>
		public override System.String toUnicodeStringWithReplacement(sbyte[] oracleBytes, int start, int len)
		{
			// Buffer sizing follows the same rule as toUnicodeString: two chars per input byte at
			// most.
			int strLen = len * 2;
			char[] unicode = new char[strLen];
			int count = 0;
			int characterLen, oracleChar, unicodeChar, levelPad, oracleLevel, oracleCharInLevel;
			
			while (len > 0)
			{
				oracleChar = oracleBytes[start] & 0xff;		        // To Unsigned
				levelPad = 0;
				
				if (oracleChar == LEADINGCODE)
				{
					// Here a truncated three-byte sequence at the end ends decoding quietly, and
					// the bytes before it are kept.
					if (len < 3)
						break;
					
					// 3 Byte Japanese characters
					oracleChar = ((oracleBytes[start + 1] << 8) & 0xff00) | (oracleBytes[start + 2] & 0xff);
					characterLen = 3;
					levelPad = 256;
				}
				else if (oracleChar > 127)
				{
					// A truncated two-byte sequence also ends decoding without an error.
					if (len < 2)
						break;
					
					// 2 Byte UniChar
					oracleChar = ((oracleBytes[start] << 8) & 0xff00) | (oracleBytes[start + 1] & 0xff);
					characterLen = 2;
				}
				else
					// 1 Byte ASCII code
					characterLen = 1;
				
				oracleLevel = (((oracleChar >> 8) & 0xff)) + levelPad;
				oracleCharInLevel = (((oracleChar & 0xff)));
				
				// Maintain ROW FIRST Mapping Order
				// (COLUMN is the next minor grouping)
				if (m_ucsCharLevel1[oracleLevel] != System.Char.MaxValue && m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel] != - 1)
					unicodeChar = m_ucsCharLevel2[m_ucsCharLevel1[oracleLevel] + oracleCharInLevel];
				else
					unicodeChar = m_ucsCharReplacement;
				
				if ((unicodeChar & 0xffffffffL) > 65535)
				{
					unicode[count++] = (char) (unicodeChar >> 16);
					unicode[count++] = (char) (unicodeChar & 65535);
				}
				else
					unicode[count++] = (char) unicodeChar;
				
				len -= characterLen;
				start += characterLen;
			}
			
			System.String result = new String(unicode, 0, count);
			
			return result;
		}
		
		/// <summary> **********************************************************
		/// extractCodepoints() -- a member of the CharacterConverter interface.
		/// Analyzes the Oracle character set mappings and collects the 
		/// total set of Unicode characters.
		/// 
		/// add integer vectors representing the valid code point and
		/// unicode values.
		/// 
		/// *************************************************************
		/// </summary>
		public override void  extractCodepoints(java.util.Vector codepoints)
		{
			// The scan covers every one-byte and two-byte key; toUnicode throws for each unmapped
			// one, and those are skipped.
			int scanStart = 0x00000;
			int scanEnd = 0x0ffff;
			int[] newEntry;
			
			// do 1 byte and 2 byte values
			for (int scan = 0x00000; scan <= scanEnd; scan++)
			{
				try
				{
					// A fresh array is needed each pass because the Vector keeps the reference.
					newEntry = new int[2];
					newEntry[0] = scan;
					newEntry[1] = toUnicode(scan);
					// new entry.  need to make a copy of the array or Java will
					// just keep the last one.
					codepoints.addElement(newEntry);
				}
				catch (java.sql.SQLException)
				{
					// OK, the value just doesn't map to unicode. Go around again.
					continue;
				}
			}
			
			// do 3 byte values.  only look at the leading codes of 0x8f with
			// the 3 byte value.
			scanStart = 0x8f0000;
			// This scans every three-byte key with the 0x8F lead, which is 65536 calls to
			// toUnicode.
			scanEnd = 0x8fffff;
			for (int scan = scanStart; scan <= scanEnd; scan++)
			{
				try
				{
					newEntry = new int[2];
					newEntry[0] = scan;
					newEntry[1] = toUnicode(scan);
					// new entry.  need to make a copy of the array or Java will
					// just keep the last one.
					codepoints.addElement(newEntry);
				}
				catch (java.sql.SQLException)
				{
					// OK, the value just doesn't map to unicode. Go around again.
					continue;
				}
			}
		}
	}
}
