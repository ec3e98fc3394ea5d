/*
 * Variant of MultiByte12MapSetter that writes its finished tables into an SJIS converter. The new
 * m_charConv field hides the base one, which stays null, so both setArray overrides target this
 * field instead.
 */
using com.ms.vjsharp.cor;
using oracle.sql.converter;
namespace oracle.gss.util.CharConvBuilder
{
	public class SJISMapSetter : MultiByte12MapSetter
	{
		[JavaFlags(0)]
		internal new CharacterConverterSJIS m_charConv;

		[JavaFlags(0)]
		internal SJISMapSetter(CharacterConverterSJIS charConvObj, int charConvId, int unused1, int unused2) : base(charConvId, unused1, unused2)
		{
			m_charConv = charConvObj;
		}

		[JavaFlags(0)]
		internal override void setArray2(int[] values)
		{
			int length = values.Length;
			m_charConv.m_ucsCharLevel2 = new int[length];
			for (int index = 0; index < length; index++)
			{
				m_charConv.m_ucsCharLevel2[index] = values[index];
			}
		}

		[JavaFlags(0)]
		internal override void setArray(char[] values)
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
