/*
 * Collects extra Unicode-to-Oracle mappings as {unicode, oracle} int pairs in one Vector. The
 * Vector is seeded from existing converters' extra mappings and grown by each set call.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
using oracle.sql;
using oracle.sql.converter;

namespace oracle.gss.util.CharConvBuilder
{
	
	
	/// <summary>
	/// *  This class is used to set the extra mapping information from Unicode
	/// *  to Oracle
	/// </summary>
	public class ExtraMapSetter:MappingSetter
	{
		
		[JavaFlags(0)]
		internal ExtraMapSetter(oracle.sql.converter.CharacterConverter charConvJavaObj, oracle.sql.converter.CharacterConverter charConv12ByteObj, int idx):base(idx)
		{
			this.m_charConv = charConv12ByteObj;
			m_mapStore = new java.util.Vector();
			
			// The Java converter's mappings go in first, then any already held by the target
			// converter.
			if (charConvJavaObj != null)
			{
				charConvJavaObj.extractExtraMappings(m_mapStore);
			}
			if (charConv12ByteObj.extraUnicodeToOracleMapping != null)
				charConv12ByteObj.extractExtraMappings(m_mapStore);
		}
		
		[JavaThrownExceptions("1;java/io/IOException;")]
		[JavaFlags(0)]
		internal override bool  set(int u, int o)
		{
			
			int[] um = new int[2];
			// The mask widens u to long without sign extension, e.g. -1 becomes 4294967295, before
			// it is converted to UTF-16.
			u = (int) CharacterSet.convertUTF32toUTF16(u & 0xFFFFFFFFL);
			um[0] = u;
			um[1] = o;
			m_mapStore.addElement(um);
			return true;
		}
		
		
		[JavaFlags(0)]
		internal java.util.Vector m_mapStore;
		[JavaFlags(0)]
		internal oracle.sql.converter.CharacterConverter m_charConv;
	}
}
