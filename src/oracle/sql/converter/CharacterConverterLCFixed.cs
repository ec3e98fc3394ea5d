// Fixed-width leading-code converter: every Oracle character is four bytes, a two-byte leading code and a two-byte code (CharacterSetLCFixed walks the bytes the same way).
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql.converter
{
	public class CharacterConverterLCFixed : CharacterConverterLC
	{
		public int m_4ByteOraCharReplacement;

		public CharacterConverterLCFixed() : base()
		{
			m_groupId = 3;
		}

		/// <summary>
		/// Every code here carries a leading code, so only the codes under each leading code are
		/// scanned.
		/// </summary>
		public override void extractCodepoints(java.util.Vector codepoints)
		{
			for (int k = 0; k < m_ucsCharLeadingCode.Length; k++)
			{
				int prefix = m_ucsCharLeadingCode[k][0] << 16;
				for (int scan = 0; scan <= 0xFFFF; scan++)
				{
					try
					{
						codepoints.addElement(new int[] { prefix | scan, toUnicode(prefix | scan) });
					}
					catch (java.sql.SQLException)
					{
					}
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override string toUnicodeString(sbyte[] bytes, int offset, int count)
		{
			return toUnicode(bytes, offset, count, false);
		}

		public override string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count)
		{
			try
			{
				return toUnicode(bytes, offset, count, true);
			}
			catch (java.sql.SQLException)
			{
				return "";
			}
		}

		/// <summary>
		/// Reads four bytes per character; a trailing partial character throws, or is dropped with
		/// replacement.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private string toUnicode(sbyte[] bytes, int offset, int count, bool replace)
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer(count / 2 + 1);
			int end = offset + count;
			while (offset < end)
			{
				if (end - offset < 4)
				{
					if (replace)
					{
						break;
					}
					throw new java.sql.SQLException("Cannot map Oracle character to Unicode.");
				}
				int code = ((bytes[offset] & 0xFF) << 24) | ((bytes[offset + 1] & 0xFF) << 16) | ((bytes[offset + 2] & 0xFF) << 8) | (bytes[offset + 3] & 0xFF);
				offset += 4;
				int ucs = replace ? toUnicodeWithReplacement(code) : toUnicode(code);
				if ((ucs & 0xFFFFFFFFL) > 0xFFFFL)
				{
					sb.append((char)(ucs >> 16));
					sb.append((char)(ucs & 0xFFFF));
				}
				else
				{
					sb.append((char)ucs);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Every code is written as four bytes; the replacement is the four-byte one.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] toOracleString(string str)
		{
			return toFixedOracle(str, false);
		}

		public override sbyte[] toOracleStringWithReplacement(string str)
		{
			try
			{
				return toFixedOracle(str, true);
			}
			catch (java.sql.SQLException)
			{
				return new sbyte[0];
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private sbyte[] toFixedOracle(string str, bool replace)
		{
			if (m_unicodeToOracle == null)
			{
				buildUnicodeToOracleMapping();
			}
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream(str.Length * 4);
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
					code = m_4ByteOraCharReplacement;
				}
				output.write((code >> 24) & 0xFF);
				output.write((code >> 16) & 0xFF);
				output.write((code >> 8) & 0xFF);
				output.write(code & 0xFF);
			}
			return output.toByteArray();
		}
	}
}
