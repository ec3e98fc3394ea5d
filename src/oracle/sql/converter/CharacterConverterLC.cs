// Base of the leading-code converters: the tables and the Unicode-to-Oracle direction shared by CharacterConverterJAEUC, ZHTEUC and LCFixed.
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql.converter
{
	/// <summary>
	/// Oracle codes of up to four bytes; the bytes above the low two are a leading code. Oracle to
	/// Unicode is a two-level lookup: row ((code &gt;&gt; 8) &amp; 0xFF) plus the row offset of
	/// the code's leading code (m_ucsCharLeadingCode entries {leading code, row offset}; codes
	/// without one use offset 0) indexes m_ucsCharLevel1, which gives the start of a 256-entry block
	/// in m_ucsCharLevel2 (0xFFFF: no block; -1 in the block: no mapping). Unicode to Oracle uses a
	/// table built from the same mappings, the lowest Oracle code winning, extra mappings last.
	/// </summary>
	public abstract class CharacterConverterLC : CharacterConverter
	{
		public char[] m_ucsCharLevel1;
		public int[] m_ucsCharLevel2;
		public int[][] m_ucsCharLeadingCode;
		public int m_ucsCharReplacement;
		public char m_1ByteOraCharReplacement;
		public char m_2ByteOraCharReplacement;

		[NonSerialized]
		internal System.Collections.Generic.Dictionary<int, int> m_unicodeToOracle;

		public CharacterConverterLC()
		{
			m_ucsCharLeadingCode = new int[0][];
		}

		/// <summary>
		/// The packed Unicode value of an Oracle code; codes above 0xFFFF must carry a leading
		/// code from m_ucsCharLeadingCode.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual int toUnicode(int oracleChar)
		{
			int leadingCode = (oracleChar >> 16) & 0xFFFF;
			int rowOffset = -1;
			if (leadingCode == 0)
			{
				rowOffset = 0;
			}
			else if (m_ucsCharLeadingCode != null)
			{
				for (int k = 0; k < m_ucsCharLeadingCode.Length; k++)
				{
					if (m_ucsCharLeadingCode[k][0] == leadingCode)
					{
						rowOffset = m_ucsCharLeadingCode[k][1];
						break;
					}
				}
			}
			if (rowOffset >= 0)
			{
				int level1Index = ((oracleChar >> 8) & 0xFF) + rowOffset;
				int level2Offset = oracleChar & 0xFF;
				if (level1Index < m_ucsCharLevel1.Length && m_ucsCharLevel1[level1Index] != 0xFFFF && m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Offset] != -1)
				{
					return m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Offset];
				}
			}
			throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
		}

		internal virtual int toUnicodeWithReplacement(int oracleChar)
		{
			try
			{
				return toUnicode(oracleChar);
			}
			catch (java.sql.SQLException)
			{
				return m_ucsCharReplacement;
			}
		}

		/// <summary>
		/// The leading codes this converter knows, in table order.
		/// </summary>
		public virtual char[] getLeadingCodes()
		{
			int count = (m_ucsCharLeadingCode == null) ? 0 : m_ucsCharLeadingCode.Length;
			char[] codes = new char[count];
			for (int i = 0; i < count; i++)
			{
				codes[i] = (char)m_ucsCharLeadingCode[i][0];
			}
			return codes;
		}

		/// <summary>
		/// Every one- and two-byte code, then every code under each leading code.
		/// </summary>
		public override void extractCodepoints(java.util.Vector codepoints)
		{
			addCodepoints(codepoints, 0);
			if (m_ucsCharLeadingCode != null)
			{
				for (int k = 0; k < m_ucsCharLeadingCode.Length; k++)
				{
					addCodepoints(codepoints, m_ucsCharLeadingCode[k][0] << 16);
				}
			}
		}

		private void addCodepoints(java.util.Vector codepoints, int prefix)
		{
			for (int scan = 0; scan <= 0xFFFF; scan++)
			{
				try
				{
					int unicode = toUnicode(prefix | scan);
					codepoints.addElement(new int[] { prefix | scan, unicode });
				}
				catch (java.sql.SQLException)
				{
				}
			}
		}

		public override void buildUnicodeToOracleMapping()
		{
			System.Collections.Generic.Dictionary<int, int> map = new System.Collections.Generic.Dictionary<int, int>();
			java.util.Vector codepoints = new java.util.Vector(65535, 28671);
			extractCodepoints(codepoints);
			for (int i = 0; i < codepoints.size(); i++)
			{
				int[] pair = (int[])codepoints.elementAt(i);
				if (!map.ContainsKey(pair[1]))
				{
					map[pair[1]] = pair[0];
				}
			}
			if (extraUnicodeToOracleMapping != null)
			{
				for (int i = 0; i < extraUnicodeToOracleMapping.Length; i++)
				{
					map[extraUnicodeToOracleMapping[i][0]] = extraUnicodeToOracleMapping[i][1];
				}
			}
			m_unicodeToOracle = map;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] toOracleString(string str)
		{
			return toOracle(str, false);
		}

		public override sbyte[] toOracleStringWithReplacement(string str)
		{
			try
			{
				return toOracle(str, true);
			}
			catch (java.sql.SQLException)
			{
				return new sbyte[0];
			}
		}

		/// <summary>
		/// Each char (a surrogate pair as one packed value) becomes its Oracle code, written
		/// big-endian in as many bytes as the code needs. An unmapped char throws, or with
		/// replacement gives the replacement code (the two-byte one when set).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private sbyte[] toOracle(string str, bool replace)
		{
			if (m_unicodeToOracle == null)
			{
				buildUnicodeToOracleMapping();
			}
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream(str.Length * 2);
			for (int i = 0; i < str.Length; i++)
			{
				int unicode = str[i];
				if (char.IsHighSurrogate(str[i]) && i + 1 < str.Length && char.IsLowSurrogate(str[i + 1]))
				{
					unicode = (str[i] << 16) | str[i + 1];
					i++;
				}
				int code;
				if (!m_unicodeToOracle.TryGetValue(unicode, out code))
				{
					if (!replace)
					{
						throw new java.sql.SQLException("Cannot map Unicode to Oracle character.");
					}
					code = (m_2ByteOraCharReplacement != 0) ? m_2ByteOraCharReplacement : m_1ByteOraCharReplacement;
				}
				writeCode(output, code);
			}
			return output.toByteArray();
		}

		internal static void writeCode(java.io.ByteArrayOutputStream output, int code)
		{
			if ((code & unchecked((int)0xFF000000)) != 0)
			{
				output.write((code >> 24) & 0xFF);
			}
			if ((code & unchecked((int)0xFFFF0000)) != 0)
			{
				output.write((code >> 16) & 0xFF);
			}
			if ((code & unchecked((int)0xFFFFFF00)) != 0)
			{
				output.write((code >> 8) & 0xFF);
			}
			output.write(code & 0xFF);
		}

		public override char getOraChar1ByteRep()
		{
			return m_1ByteOraCharReplacement;
		}

		public override char getOraChar2ByteRep()
		{
			return m_2ByteOraCharReplacement;
		}

		public override int getUCS2CharRep()
		{
			return m_ucsCharReplacement;
		}
	}
}
