/*
 * Collects (Oracle code, Unicode code) pairs for a converter whose codes fit in one or two bytes.
 * Each pair is stored as a two-element array in mapStore, in arrival order, with duplicates kept.
 * The first constructor loads every code point of an optional base converter before the parser
 * adds the file's pairs. finish hands the collected pairs to buildMapping, and setArray/setArray2
 * copy finished tables into the converter.
 */
using com.ms.vjsharp.cor;
using java.util;
using oracle.sql;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public partial class MultiByte12MapSetter : MappingSetter
	{
		[JavaFlags(24)]
		internal const int ENTRYWIDTH = 18;

		[JavaFlags(24)]
		internal const int MAXCHARVALUE = 65535;

		[JavaFlags(0)]
		internal int m_ucsReplacement;

		[JavaFlags(0)]
		internal Vector mapStore;

		[JavaFlags(0)]
		internal CharacterConverter12Byte m_charConv;

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/io/IOException;")]
		internal MultiByte12MapSetter(CharacterConverter base_Converter, CharacterConverter12Byte charConvObj, int charConvId, int ucsReplacement) : base(charConvId)
		{
			m_ucsReplacement = ucsReplacement;
			mapStore = new Vector();
			m_charConv = charConvObj;
			if (base_Converter != null)
			{
				// Initial capacity 65535, growing by 28671 as needed.
				Vector codepoints = new Vector(MAXCHARVALUE, 28671);
				base_Converter.extractCodepoints(codepoints);
				for (int index = 0; index < codepoints.size(); index++)
				{
					int[] pair = (int[])codepoints.elementAt(index);
					@set(pair[0], pair[1]);
				}
			}
		}

		[JavaFlags(0)]
		internal MultiByte12MapSetter(int charConvId, int unused1, int unused2) : base(charConvId)
		{
			mapStore = new Vector();
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		[JavaFlags(0)]
		internal override bool @set(int oraChar, int ucsChar)
		{
			// Codes above 0xFFFF are rejected with a message, and false is returned.
			if (oraChar > MAXCHARVALUE)
			{
				printErrorMsg("***** Error: source code point " + intToHex8(oraChar) + " is too big for 1-2 byte converter");
				return false;
			}
			// Masking with 4294967295L reads the value as unsigned, so -1 is passed as 4294967295.
			ucsChar = (int)CharacterSet.convertUTF32toUTF16(ucsChar & 4294967295L);
			int[] entry = new int[2];
			entry[0] = oraChar;
			entry[1] = ucsChar;
			mapStore.addElement(entry);
			return true;
		}

		[JavaFlags(0)]
		internal override void finish()
		{
			buildMapping();
		}

		[JavaFlags(0)]
		internal virtual void setArray2(int[] values)
		{
			// Copies element by element into a new array, so later changes to values do not reach
			// the converter.
			int length = values.Length;
			m_charConv.m_ucsCharLevel2 = new int[length];
			for (int index = 0; index < length; index++)
			{
				m_charConv.m_ucsCharLevel2[index] = values[index];
			}
		}

		[JavaFlags(0)]
		internal virtual void setArray(char[] values)
		{
			int length = values.Length;
			m_charConv.m_ucsCharLevel1 = new char[length];
			for (int index = 0; index < length; index++)
			{
				m_charConv.m_ucsCharLevel1[index] = values[index];
			}
		}
	}
}
