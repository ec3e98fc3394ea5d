// Base of the Oracle character converters: the contract CharacterSetWithConverter and the converter builders use, and the by-id loader.
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql.converter
{
	/// <summary>
	/// Converts between one Oracle character set and Unicode. Unicode values are packed UTF-16:
	/// a BMP char as itself, a supplementary char as (high surrogate &lt;&lt; 16) | low surrogate.
	/// Converters are loaded by Oracle character set id from the serialized converter resources
	/// (/oracle/sql/converter_xcharset/CharacterConverterXXXX.glb, XXXX the id in hex) and kept
	/// once loaded.
	/// </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
	public abstract class CharacterConverter : java.io.Serializable
	{
		/// <summary>
		/// The lead byte of a two-byte code.
		/// </summary>
		internal const int HIBYTEMASK = 0xFF00;

		internal const string CONVERTERNAMEPREFIX = "/oracle/sql/converter_xcharset/CharacterConverter";

		private static readonly java.util.Hashtable m_converterStore = new java.util.Hashtable();

		/// <summary>
		/// Which converter layout this is (0 one-byte, 1 one-or-two-byte, 2 JAEUC, 3 LC fixed,
		/// 4 SJIS, 5 ZHTEUC, 6 two-byte fixed, 7 shift, 9 GB18030).
		/// </summary>
		public int m_groupId;

		public int m_oracleId;

		/// <summary>
		/// Extra {unicode, oracle} pairs that take precedence in the Unicode-to-Oracle direction.
		/// </summary>
		public int[][] extraUnicodeToOracleMapping;

		public CharacterConverter()
		{
		}

		/// <summary>
		/// The converter for an Oracle character set id, or null when no converter resource for
		/// it can be read.
		/// </summary>
		public static CharacterConverter getInstance(int oracleId)
		{
			java.lang.Integer key = new java.lang.Integer(oracleId);
			lock (m_converterStore)
			{
				CharacterConverter converter = (CharacterConverter)m_converterStore.get(key);
				if (converter != null)
				{
					return converter;
				}
				string hex = java.lang.Integer.toHexString(oracleId);
				string name = CONVERTERNAMEPREFIX + "0000".Substring(0, java.lang.Math.max(0, 4 - hex.Length)) + hex + ".glb";
				converter = (CharacterConverter)new oracle.sql.ConverterArchive().readObj(name);
				if (converter == null)
				{
					return null;
				}
				converter.buildUnicodeToOracleMapping();
				m_converterStore.put(key, converter);
				return converter;
			}
		}

		public virtual int getGroupId()
		{
			return m_groupId;
		}

		public virtual int getOracleId()
		{
			return m_oracleId;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract string toUnicodeString(sbyte[] bytes, int offset, int count);

		public abstract string toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int count);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract sbyte[] toOracleString(string str);

		public abstract sbyte[] toOracleStringWithReplacement(string str);

		/// <summary>
		/// Builds the Unicode-to-Oracle tables after loading; converters that keep them
		/// precomputed need nothing here.
		/// </summary>
		public virtual void buildUnicodeToOracleMapping()
		{
		}

		/// <summary>
		/// Adds an {oracle, unicode} pair for every mapped Oracle code.
		/// </summary>
		public virtual void extractCodepoints(java.util.Vector codepoints)
		{
		}

		/// <summary>
		/// Adds a copy of every extra {unicode, oracle} pair.
		/// </summary>
		public virtual void extractExtraMappings(java.util.Vector mappings)
		{
			if (extraUnicodeToOracleMapping == null)
			{
				return;
			}
			for (int i = 0; i < extraUnicodeToOracleMapping.Length; i++)
			{
				int[] pair = new int[2];
				pair[0] = extraUnicodeToOracleMapping[i][0];
				pair[1] = extraUnicodeToOracleMapping[i][1];
				mappings.addElement(pair);
			}
		}

		public virtual bool hasExtraMappings()
		{
			return extraUnicodeToOracleMapping != null;
		}

		public virtual char getOraChar1ByteRep()
		{
			return (char)0;
		}

		public virtual char getOraChar2ByteRep()
		{
			return (char)0;
		}

		public virtual int getUCS2CharRep()
		{
			return 0xFFFD;
		}

		/// <summary>
		/// Notes which 256-entry blocks the Unicode-to-Oracle tables need for one packed Unicode
		/// value: a surrogate pair (top byte 0xD8..0xDB) needs a block for its top byte and one for
		/// its top two bytes in the surrogate level (surrogateTable) and a leaf block for its top
		/// three bytes (level2Table); a BMP char needs the leaf block of its high byte.
		/// </summary>
		public virtual void storeMappingRange(int unicode, java.util.Hashtable surrogateTable, java.util.Hashtable level2Table)
		{
			int level1 = (unicode >> 24) & 0xFF;
			if (level1 >= 0xD8 && level1 < 0xDC)
			{
				java.lang.Integer top = new java.lang.Integer((unicode >> 24) & 0xFF);
				if (surrogateTable.get(top) == null)
				{
					surrogateTable.put(top, new char[1]);
				}
				java.lang.Integer topTwo = new java.lang.Integer((unicode >> 16) & 0xFFFF);
				if (surrogateTable.get(topTwo) == null)
				{
					surrogateTable.put(topTwo, new char[1]);
				}
				java.lang.Integer leaf = new java.lang.Integer((unicode >> 8) & 0xFFFFFF);
				if (level2Table.get(leaf) == null)
				{
					level2Table.put(leaf, new char[1]);
				}
			}
			else
			{
				java.lang.Integer leaf = new java.lang.Integer((unicode >> 8) & 0xFF);
				if (level2Table.get(leaf) == null)
				{
					level2Table.put(leaf, new char[1]);
				}
			}
		}
	}
}
