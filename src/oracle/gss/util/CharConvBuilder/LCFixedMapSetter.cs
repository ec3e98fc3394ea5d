/*
 * Fills a CharacterConverterLCFixed with tables built by LCMapSetter, mirroring JAEUCMapSetter
 * field by field. Unlike that class, setLCTable accepts the leading-code table as it is, with no
 * check of codes or offsets. The constructor can preload pairs from another converter before
 * parsing adds more.
 */
#pragma warning disable 108
namespace oracle.gss.util.CharConvBuilder
{
	
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public class LCFixedMapSetter : oracle.gss.util.CharConvBuilder.LCMapSetter
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal oracle.sql.converter.CharacterConverterLCFixed m_charConv;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal LCFixedMapSetter(oracle.sql.converter.CharacterConverter charConv, oracle.sql.converter.CharacterConverterLCFixed charConv_2, int baseLevel, int l2Pad) : base(baseLevel, l2Pad)
		{
			this.m_charConv = charConv_2;
			if (charConv != null)
			{
				// Each element is an int[] pair passed to set; with a null converter nothing is
				// preloaded.
				java.util.Vector mappings = new java.util.Vector(65535, 28671);
				
				charConv.extractCodepoints(mappings);
				for (int i = 0; i < mappings.size(); i++)
				{
					int[] mapping = (int[]) mappings.elementAt(i);
					
					this.set(mapping[0], mapping[1]);
				}
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal override void setArray2(int[] arr)
		{
			// Copies element by element into a new array, so the converter does not share arr.
			this.m_charConv.m_ucsCharLevel2 = new int[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				this.m_charConv.m_ucsCharLevel2[i] = arr[i];
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal override void setLCTable()
		{
			// Assigns the table reference itself, not a copy, unlike the level arrays.
			this.m_charConv.m_ucsCharLeadingCode = this.m_lcTable;
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal override void setDuplicateMapping(java.util.Hashtable duplicateMappingTable)
		{
			this.m_charConv.extraUnicodeToOracleMapping = mergeDuplicates(this.m_charConv.extraUnicodeToOracleMapping, duplicateMappingTable);
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal override void setArray(char[] arr)
		{
			this.m_charConv.m_ucsCharLevel1 = new char[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				this.m_charConv.m_ucsCharLevel1[i] = arr[i];
			}
		}
	}
}
