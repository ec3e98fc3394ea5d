/*
 * Fills a CharacterConverterJAEUC with the tables built by LCMapSetter. The constructor can
 * preload mappings taken from an existing converter by calling set for each one. The overridden
 * hooks then copy the level-1 and level-2 arrays, the leading-code table and the merged duplicate
 * mappings into m_charConv.
 */
#pragma warning disable 108
namespace oracle.gss.util.CharConvBuilder
{
	
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public class JAEUCMapSetter : oracle.gss.util.CharConvBuilder.LCMapSetter
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal oracle.sql.converter.CharacterConverterJAEUC m_charConv;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal JAEUCMapSetter(oracle.sql.converter.CharacterConverter charConv, oracle.sql.converter.CharacterConverterJAEUC charConv_2, int baseLevel, int l2Pad) : base(baseLevel, l2Pad)
		{
			this.m_charConv = charConv_2;
			if (charConv != null)
			{
				// Initial capacity 65535, growing by 28671; each element is an int[] pair from
				// extractCodepoints and is fed to set, and a null converter leaves nothing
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
			// Copies into a fresh array, so later changes to arr are not seen by the converter.
			this.m_charConv.m_ucsCharLevel2 = new int[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				this.m_charConv.m_ucsCharLevel2[i] = arr[i];
			}
		}
		/// <summary>
		/// The JAEUC converter knows one leading code, 0x8F, at row offset 256 (its LEADINGCODE
		/// and level pad); any other leading code in the mapping is reported.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal override void setLCTable()
		{
			for (int k = 0; k < this.m_lcTable.Length; k++)
			{
				// Each row holds a leading code at [0] and its offset at [1]; a mismatch is only
				// reported, and the table is assigned regardless.
				if (this.m_lcTable[k][0] != oracle.sql.converter.CharacterConverterJAEUC.LEADINGCODE || this.m_lcTable[k][1] != 256)
				{
					this.printErrorMsg("***** Error: leading code " + intToHex(this.m_lcTable[k][0]) + " is not supported by the JAEUC converter");
				}
			}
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
