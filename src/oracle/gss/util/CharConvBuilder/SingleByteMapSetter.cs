/*
 * Fills a 256-slot table of a single-byte converter, indexed by byte code, first from an optional
 * base converter and then from the file's pairs. A later pair for the same byte overwrites the
 * earlier one. finish reports Unicode values reached from more than one byte to
 * setDuplicateMapping.
 */
using com.ms.vjsharp.cor;
using java.lang;
using java.util;
using oracle.sql;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public partial class SingleByteMapSetter : MappingSetter
	{
		[JavaFlags(0)]
		internal CharacterConverter1Byte m_charConv;

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/io/IOException;")]
		internal SingleByteMapSetter(CharacterConverter base_Converter, CharacterConverter1Byte charConvObj, int charConvId) : base(charConvId)
		{
			m_charConv = charConvObj;
			// Every slot starts as INVALID_ORA_CHAR, so finish can skip unmapped bytes.
			m_charConv.m_ucsChar = new int[ORACHARMASK + 1];
			for (int index = 0; index <= ORACHARMASK; index++)
			{
				m_charConv.m_ucsChar[index] = INVALID_ORA_CHAR;
			}
			if (base_Converter != null)
			{
				Vector codepoints = new Vector(65535, 28671);
				base_Converter.extractCodepoints(codepoints);
				for (int index = 0; index < codepoints.size(); index++)
				{
					int[] pair = (int[])codepoints.elementAt(index);
					@set(pair[0], pair[1]);
				}
			}
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		[JavaFlags(0)]
		internal override bool @set(int oraChar, int ucsChar)
		{
			// Only codes 0 through 255 fit the table; larger ones are rejected.
			if (oraChar >= ORACHARMASK + 1)
			{
				printErrorMsg("***** Error: source code point " + intToHex8(oraChar) + " is too big for 1 byte converter");
				return false;
			}
			// The mask reads ucsChar as unsigned before conversion.
			ucsChar = (int)CharacterSet.convertUTF32toUTF16(ucsChar & 4294967295L);
			m_charConv.m_ucsChar[oraChar] = ucsChar;
			return true;
		}

		[JavaFlags(0)]
		internal override void finish()
		{
			Hashtable firstMapping = new Hashtable();
			Hashtable duplicates = new Hashtable();
			for (int oraChar = 0; oraChar <= ORACHARMASK; oraChar++)
			{
				int ucsChar = m_charConv.m_ucsChar[oraChar];
				if (ucsChar != INVALID_ORA_CHAR)
				{
					// Bytes are scanned in ascending order, so duplicates maps each repeated
					// Unicode value to its lowest byte. If 0x41 and 0x61 both give 0x41, the entry
					// is 0x41 -> 0x41.
					if (firstMapping.get(new Integer(ucsChar)) == null)
					{
						firstMapping.put(new Integer(ucsChar), new Integer(oraChar));
					}
					else
					{
						duplicates.put(new Integer(ucsChar), firstMapping.get(new Integer(ucsChar)));
					}
				}
			}
			setDuplicateMapping(duplicates);
		}
	}
}
