/*
 * Converts between a single-byte Oracle character set and UTF-16 text. Decoding indexes m_ucsChar
 * by the unsigned byte value. Encoding walks the sparse tables m_oraCharLevel1,
 * m_oraCharSurrogateLevel and m_oraCharLevel2, which buildUnicodeToOracleMapping fills from
 * m_ucsChar plus any extra mappings, so it has to run before encoding. Each lookup has a strict
 * form that throws SQLException on an unmapped character and a WithReplacement form that
 * substitutes m_ucsReplacement or m_oraCharReplacement. Decoding checks whether the surrogate
 * table exists to decide whether packed surrogate pairs can appear.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql.converter
{
	
	public class CharacterConverter1Byte : CharacterConverter
	{
		/// <summary>
		/// Masks a sign-extended sbyte back to 0..255 so it can index a 256-entry table; e.g.
		/// (sbyte)-1 &amp; 255 gives 255.
		/// </summary>
		[JavaFlags(24)]
		internal const int ORACHARMASK = 255;
		[JavaFlags(24)]
		internal const int UCSCHARWIDTH = 16;
		
		public int m_ucsReplacement;
		
		/// <summary>
		/// Decoding table indexed by Oracle byte; -1 marks an unmapped byte, and a value above
		/// 65535 packs a high surrogate in the upper 16 bits and a low surrogate in the lower 16.
		/// </summary>
		public int[] m_ucsChar;
		
		/// <summary>
		/// 256 entries indexed by the high byte of a UTF-16 unit; each holds the start of a
		/// 256-slot block in m_oraCharLevel2, or in m_oraCharSurrogateLevel for high bytes
		/// 216..219, with 0xFFFF meaning no block.
		/// </summary>
		public char[] m_oraCharLevel1;
		
		/// <summary>
		/// Blocks of 256 used only for surrogate pairs: the first level is indexed by the high
		/// surrogate's low byte and points to a second level indexed by the low surrogate's high
		/// byte, which points into m_oraCharLevel2. It stays null when no surrogate range was
		/// registered.
		/// </summary>
		public char[] m_oraCharSurrogateLevel;
		
		/// <summary>
		/// Final blocks of 256 indexed by the last byte of the Unicode value; each slot holds the
		/// Oracle byte, or 0xFFFF when unmapped.
		/// </summary>
		public char[] m_oraCharLevel2;
		
		public sbyte m_oraCharReplacement;
		
		public CharacterConverter1Byte()
		{
			m_groupId = 0;
		}
		
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual int toUnicode(sbyte oraChar)
		{
			// The mask keeps negative sbytes in range; e.g. byte 0xC1 arrives as -63 and indexes
			// slot 193.
			int ucsChar = m_ucsChar[oraChar & ORACHARMASK];
			if (ucsChar == -1)
			{
				java.sql.SQLException exception = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
				throw exception;
			}
			
			return ucsChar;
		}
		
		[JavaFlags(0)]
		internal virtual int toUnicodeWithReplacement(sbyte oraChar)
		{
			// Same lookup as toUnicode, but an unmapped byte yields m_ucsReplacement instead of
			// throwing.
			int ucsChar = m_ucsChar[oraChar & ORACHARMASK];
			int result;
			if (ucsChar == -1)
			{
				result = m_ucsReplacement;
			}
			else
			{
				result = ucsChar;
			}
			
			return result;
		}
		
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual sbyte toOracleCharacter(char high, char low)
		{
			// 65535 is the shared no-mapping marker in every encoding table, so a failed
			// surrogate-pair lookup leaves it here and the check below throws.
			int oraChar = 65535;
			java.sql.SQLException exception;
			if (low != '\x0000')
			{
				// A surrogate pair is split into four bytes that walk four table levels; e.g.
				// 0xD800 0xDC00 gives 0xD8, 0x00, 0xDC, 0x00, following m_oraCharLevel1[0xD8],
				// then two surrogate blocks, then the slot in m_oraCharLevel2. Each level is
				// checked for 0xFFFF before its value is used as an offset.
				int highHi = high >> 8 & ORACHARMASK;
				int highLo = high & ORACHARMASK;
				int lowHi = low >> 8 & ORACHARMASK;
				int lowLo = low & ORACHARMASK;
				if (m_oraCharLevel1[highHi] != 65535 && m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] != 65535 && m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] + lowHi)] != 65535 && m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] + lowHi)] + lowLo)] != 65535)
				{
					oraChar = m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] + lowHi)] + lowLo)];
				}
			}
			else
			{
				// A lone UTF-16 unit takes two levels: for 'A' (0x0041), m_oraCharLevel1[0x00]
				// gives a block start, and m_oraCharLevel2[start + 0x41] holds the Oracle byte.
				int hiByte = high >> 8 & ORACHARMASK;
				int loByte = high & ORACHARMASK;
				if (m_oraCharLevel1[hiByte] != 65535 && m_oraCharLevel2[(m_oraCharLevel1[hiByte] + loByte)] != 65535)
				{
					oraChar = m_oraCharLevel2[(m_oraCharLevel1[hiByte] + loByte)];
				}
				else
				{
					exception = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
					throw exception;
				}
			}
			if (oraChar == 65535)
			{
				exception = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
				throw exception;
			}
			// The cast keeps the low 8 bits of the table value as the Oracle byte.
			return (sbyte) oraChar;
		}
		
		[JavaFlags(0)]
		internal virtual sbyte toOracleCharacterWithReplacement(char high, char low)
		{
			int oraChar;
			// Mirrors the table walk of toOracleCharacter, but a miss at any level leaves 65535,
			// which becomes m_oraCharReplacement instead of an exception.
			if (low != '\x0000')
			{
				int highHi = high >> 8 & ORACHARMASK;
				int highLo = high & ORACHARMASK;
				int lowHi = low >> 8 & ORACHARMASK;
				int lowLo = low & ORACHARMASK;
				if (m_oraCharLevel1[highHi] != 65535 && m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] != 65535 && m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] + lowHi)] != 65535 && m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] + lowHi)] + lowLo)] != 65535)
				{
					oraChar = m_oraCharLevel2[(m_oraCharSurrogateLevel[(m_oraCharSurrogateLevel[(m_oraCharLevel1[highHi] + highLo)] + lowHi)] + lowLo)];
				}
				else
				{
					oraChar = 65535;
				}
			}
			else
			{
				int hiByte = high >> 8 & ORACHARMASK;
				int loByte = high & ORACHARMASK;
				if (m_oraCharLevel1[hiByte] != 65535 && m_oraCharLevel2[(m_oraCharLevel1[hiByte] + loByte)] != 65535)
				{
					oraChar = m_oraCharLevel2[(m_oraCharLevel1[hiByte] + loByte)];
				}
				else
				{
					oraChar = 65535;
				}
			}
			
			if (oraChar == 65535)
			{
				return m_oraCharReplacement;
			}
			return (sbyte) oraChar;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override String toUnicodeString(sbyte[] bytes, int offset, int length)
		{
			int end = offset + length;
			// Twice the input length because each byte may decode to a surrogate pair of two
			// UTF-16 units; the string is built from only the first count units.
			char[] chars = new char[length * 2];
			int count = 0;
			
			// Without a surrogate table no entry is treated as packed, so each byte yields exactly
			// one unit.
			if (m_oraCharSurrogateLevel == null)
			{
				for (int i = offset; i < end; i = 1 + i)
				{
					int ucsChar = m_ucsChar[bytes[i] & ORACHARMASK];
					if (ucsChar == -1)
					{
						java.sql.SQLException throwable = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
						throw throwable;
					}
					chars[count++] = (char) ucsChar;
				}
			}
			else
			{
				for (int i = offset; i < end; i = 1 + i)
				{
					int ucsChar = m_ucsChar[bytes[i] & ORACHARMASK];
					if (ucsChar == -1)
					{
						java.sql.SQLException throwable = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
						throw throwable;
					}
					// The unsigned compare also counts packed values with the top bit set; e.g.
					// 0xD800DC00 is written as 0xD800 then 0xDC00.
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
			}
			return com.ms.vjsharp.lang.StringImpl.createString(chars, 0, count);
		}
		
		public override String toUnicodeStringWithReplacement(sbyte[] bytes, int offset, int length)
		{
			int end = offset + length;
			char[] chars = new char[length * 2];
			int count = 0;
			
			if (m_oraCharSurrogateLevel == null)
			{
				for (int i = offset; i < end; i = 1 + i)
				{
					int ucsChar = m_ucsChar[bytes[i] & ORACHARMASK];
					if (ucsChar == -1)
					{
						ucsChar = m_ucsReplacement;
					}
					chars[count++] = (char) ucsChar;
				}
			}
			else
			{
				for (int i = offset; i < end; i = 1 + i)
				{
					int ucsChar = m_ucsChar[bytes[i] & ORACHARMASK];
					if (ucsChar == -1)
					{
						// The replacement is substituted before the packed check, so it is split
						// into two units if it exceeds 65535.
						ucsChar = m_ucsReplacement;
					}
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
			}
			return com.ms.vjsharp.lang.StringImpl.createString(chars, 0, count);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] toOracleString(System.String text)
		{
			int length = com.ms.vjsharp.lang.StringImpl.length((System.String) text);
			if (length == 0)
			{
				// Empty input returns a new empty array without touching the tables.
				return new sbyte[0];
			}
			char[] chars = new char[length];
			com.ms.vjsharp.lang.StringImpl.getChars((System.String) text, 0, length, chars, 0);
			// Each character or surrogate pair yields exactly one byte, so count never exceeds
			// length and the oversized buffer is trimmed below.
			sbyte[] bytes = new sbyte[length * 4];
			int count = 0;
			java.sql.SQLException throwable;
			for (int i = 0; i < length; i = 1 + i)
			{
				int oraChar;
				// 55296..56319 is the high-surrogate range; it must be followed by a low surrogate
				// (56320..57343), and the two are consumed together through the extra increment. A
				// lone low surrogate takes the single-unit path.
				if (chars[i] >= 55296 && chars[i] < 56320)
				{
					if (i + 1 < length && chars[i + 1] >= 56320 && chars[i + 1] <= 57343)
					{
						oraChar = toOracleCharacter(chars[i], chars[i + 1]);
						i = 1 + i;
					}
					else
					{
						// A high surrogate at the end, or one not followed by a low surrogate,
						// cannot be encoded and fails the whole string.
						throwable = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
						throw throwable;
					}
				}
				else
				{
					oraChar = toOracleCharacter(chars[i], '\x0000');
				}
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
			sbyte[] bytes = new sbyte[length * 4];
			// This initial value is overwritten on every path that reaches the store at the end of
			// the loop.
			int oraChar = (int) this.m_oraCharReplacement;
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
						// An unpaired high surrogate becomes one replacement byte, and the loop
						// moves on without consuming the next character.
						bytes[count++] = this.m_oraCharReplacement;
						continue;
					}
				}
				else
				{
					oraChar = toOracleCharacterWithReplacement(chars[i], '\x0000');
				}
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
		
		/// <summary>
		/// Rebuilds the encoding tables in three passes: collect (Unicode, Oracle byte) pairs and
		/// register their ranges with storeMappingRange, size the surrogate and level-2 arrays at
		/// 256 slots per non-null hashtable entry, then fill them with 0xFFFF and hand out blocks
		/// on first use through surrogateNext and level2Next.
		/// </summary>
		public override void buildUnicodeToOracleMapping()
		{
			this.m_oraCharLevel1 = new char[256];
			this.m_oraCharSurrogateLevel = null;
			this.m_oraCharLevel2 = null;
			java.util.Vector mappings = new java.util.Vector(45055, 12287);
			java.util.Hashtable surrogateTable = new java.util.Hashtable();
			java.util.Hashtable level2Table = new java.util.Hashtable();
			
			int count = this.m_ucsChar.Length;
			
			int level2Next = 0;
			int surrogateNext = 0;
			int n;
			for (n = 0; n < 256; n = 1 + n)
			{
				this.m_oraCharLevel1[n] = '\uFFFF';
			}
			
			for (n = 0; n < count; n = 1 + n)
			{
				int ucsChar = this.m_ucsChar[n];
				// Unmapped bytes and bytes decoding to the replacement character are left out, so
				// the replacement character gets no encoding entry from this pass.
				if (ucsChar != -1 && ucsChar != this.m_ucsReplacement)
				{
					int[] pair = new int[2];
					pair[0] = ucsChar;
					// pair[1] is the Oracle byte, since n indexes m_ucsChar.
					pair[1] = n;
					mappings.addElement((System.Object) pair);
					storeMappingRange(ucsChar, surrogateTable, level2Table);
				}
			}
			
			if (this.extraUnicodeToOracleMapping != null)
			{
				count = this.extraUnicodeToOracleMapping.Length;
				for (n = 0; n < count; n = 1 + n)
				{
					int ucsChar = this.extraUnicodeToOracleMapping[n][0];
					// Extra mappings only reserve ranges here; their slots are written after the
					// main mappings.
					if (ucsChar != this.m_ucsReplacement)
					{
						storeMappingRange(ucsChar, surrogateTable, level2Table);
					}
				}
			}
			
			java.util.Enumeration keys = surrogateTable.keys();
			int surrogateSize = 0;
			int level2Size = 0;
			System.Object key;
			char[] range;
			while (keys.hasMoreElements())
			{
				key = keys.nextElement();
				range = (char[]) surrogateTable.get(key);
				// Each registered range costs one 256-slot block; the fill passes below rely on
				// storeMappingRange having registered every block they claim.
				if (range != null)
				{
					surrogateSize = 256 + surrogateSize;
				}
			}
			
			keys = level2Table.keys();
			while (keys.hasMoreElements())
			{
				key = keys.nextElement();
				range = (char[]) level2Table.get(key);
				if (range != null)
				{
					level2Size = 256 + level2Size;
				}
			}
			
			if (surrogateSize != 0)
			{
				this.m_oraCharSurrogateLevel = new char[surrogateSize];
			}
			
			if (level2Size != 0)
			{
				this.m_oraCharLevel2 = new char[level2Size];
			}
			
			// 0xFFFF marks every slot empty, which the claim-on-first-use tests and the lookups
			// check; with a size of 0 the array stays null and the loop is skipped.
			for (n = 0; n < surrogateSize; n = 1 + n)
			{
				this.m_oraCharSurrogateLevel[n] = '\uFFFF';
			}
			
			for (n = 0; n < level2Size; n = 1 + n)
			{
				this.m_oraCharLevel2[n] = '\uFFFF';
			}
			
			for (n = 0; n < mappings.size(); n = 1 + n)
			{
				int[] pair = (int[]) mappings.elementAt(n);
				if (pair[0] != this.m_ucsReplacement)
				{
					int byte1 = pair[0] >> 24 & ORACHARMASK;
					int byte2 = pair[0] >> 16 & ORACHARMASK;
					int byte3 = pair[0] >> 8 & ORACHARMASK;
					int byte4 = pair[0] & ORACHARMASK;

					// High bytes 216..219 (0xD8..0xDB) mark a packed high surrogate and take the
					// four-level path that the surrogate walk in toOracleCharacter follows, with
					// surrogateNext handing out surrogate blocks and level2Next the final blocks.
					if (byte1 >= 216 && byte1 < 220)
					{
						if (this.m_oraCharLevel1[byte1] == 65535)
						{
							this.m_oraCharLevel1[byte1] = (char) surrogateNext;
							surrogateNext += 256;
						}
						if (this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] == 65535)
						{
							this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] = (char) surrogateNext;
							surrogateNext += 256;
						}
						if (this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] == 65535)
						{
							this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] = (char) level2Next;
							level2Next += 256;
						}
						// Only an empty slot is written, so when two Oracle bytes decode to the
						// same Unicode value the lower byte keeps the encoding.
						if (this.m_oraCharLevel2[(this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)] == 65535)
						{
							this.m_oraCharLevel2[(this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)] = (char) (pair[1] & 65535);
						}
					}
					else
					{
						// Other values use only their low 16 bits: byte3 picks the level-1 entry
						// and byte4 the slot; e.g. U+0041 with empty tables claims block 0 and
						// sets m_oraCharLevel2[0x41].
						if (this.m_oraCharLevel1[byte3] == 65535)
						{
							this.m_oraCharLevel1[byte3] = (char) level2Next;
							level2Next += 256;
						}
						if (this.m_oraCharLevel2[(this.m_oraCharLevel1[byte3] + byte4)] == 65535)
						{
							this.m_oraCharLevel2[(this.m_oraCharLevel1[byte3] + byte4)] = (char) (pair[1] & 65535);
						}
					}
				}
			}
			
			if (this.extraUnicodeToOracleMapping != null)
			{
				count = this.extraUnicodeToOracleMapping.Length;
				for (n = 0; n < count; n = 1 + n)
				{
					int ucsChar = this.extraUnicodeToOracleMapping[n][0];
					if (ucsChar != this.m_ucsReplacement)
					{
						int byte1 = ucsChar >> 24 & ORACHARMASK;
						int byte2 = ucsChar >> 16 & ORACHARMASK;
						int byte3 = ucsChar >> 8 & ORACHARMASK;
						int byte4 = ucsChar & ORACHARMASK;
						if (byte1 >= 216 && byte1 < 220)
						{
							if (this.m_oraCharLevel1[byte1] == 65535)
							{
								this.m_oraCharLevel1[byte1] = (char) surrogateNext;
								surrogateNext += 256;
							}
							if (this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] == 65535)
							{
								this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] = (char) surrogateNext;
								surrogateNext += 256;
							}
							if (this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] == 65535)
							{
								this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] = (char) level2Next;
								level2Next += 256;
							}
							// Extra mappings are written unconditionally, so they override a slot
							// filled from m_ucsChar.
							this.m_oraCharLevel2[(this.m_oraCharSurrogateLevel[(this.m_oraCharSurrogateLevel[(this.m_oraCharLevel1[byte1] + byte2)] + byte3)] + byte4)] = (char) (this.extraUnicodeToOracleMapping[n][1] & 255);
						}
						else
						{
							if (this.m_oraCharLevel1[byte3] == 65535)
							{
								this.m_oraCharLevel1[byte3] = (char) level2Next;
								level2Next += 256;
							}
							this.m_oraCharLevel2[(this.m_oraCharLevel1[byte3] + byte4)] = (char) (this.extraUnicodeToOracleMapping[n][1] & 65535);
						}
					}
				}
			}
		}
		
		public override void extractCodepoints(java.util.Vector vector)
		{
			// Tries all 256 byte values through toUnicode, adding each mapped byte as {byte,
			// Unicode value}.
			for (int oraChar = 0; oraChar <= 255; oraChar = 1 + oraChar)
			{
				try
				{
					int[] pair = new int[2];
					pair[0] = oraChar;
					pair[1] = toUnicode((sbyte) oraChar);
					vector.addElement((System.Object) pair);
				}
				catch (java.sql.SQLException)
				{
					// characters without a Unicode mapping are skipped
				}
			}
		}
		
		public override void extractExtraMappings(java.util.Vector vector)
		{
			if (this.extraUnicodeToOracleMapping == null)
			{
				return;
			}
			
			for (int i = 0; i < this.extraUnicodeToOracleMapping.Length; i = 1 + i)
			{
				// Each pair is copied into a new array, so changes to the arrays in the vector
				// leave extraUnicodeToOracleMapping unchanged.
				int[] pair = new int[2];
				pair[0] = this.extraUnicodeToOracleMapping[i][0];
				pair[1] = this.extraUnicodeToOracleMapping[i][1];
				vector.addElement((System.Object) pair);
			}
		}
		
		public override bool hasExtraMappings()
		{
			if (this.extraUnicodeToOracleMapping == null)
			{
				return false;
			}
			return true;
		}
		
		public override char getOraChar1ByteRep()
		{
			return (char) this.m_oraCharReplacement;
		}
		
		public override char getOraChar2ByteRep()
		{
			// This converter has no two-byte replacement, so zero is reported.
			return '\x0000';
		}
		
		public override int getUCS2CharRep()
		{
			return this.m_ucsReplacement;
		}
	}
}
