/*
 * Stores Unicode character properties as 16-bit values and looks them up. A BMP code point is
 * looked up through level1 straight into level4. A surrogate pair packed into one int (high char
 * shifted left 16, OR low char) walks all four levels. In each property, the low byte is a
 * general-category code matching the LU..SO constants, bits 8–14 hold the bidi category and bit 15
 * marks compatibility characters. setData keeps raw codes in a hashtable and, for sorted entries,
 * per-prefix bookkeeping in htable1–htable3.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;

namespace oracle.gss.util
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class UnicodeProperty : Serializable
	{
		/// <summary>
		/// Puts code into unicodeData as a one-element int array and replaces any earlier entry for
		/// that code point. When sorted is set, it also queues the code point in sortedVector and
		/// updates its range entries.
		/// </summary>
		public virtual void  setData(int codepoint, int code, bool sorted)
		{
			int[] istr = new int[1];
			Integer intg;
			
			intg = new Integer(codepoint);
			istr[0] = code;
			unicodeData.put(intg, istr);
			
			if (sorted)
			{
				sortedVector.addElement(intg);
				storeMappingRange(codepoint, htable1, htable2, htable3);
			}
		}
		
		/// <summary>
		/// Returns the code stored by setData, or 0 when none was stored, so a stored 0 and a
		/// missing entry look the same.
		/// </summary>
		public virtual int getData(int codepoint)
		{
			Integer key = new Integer(codepoint);
			int[] result = (int[])unicodeData.get(key);
			
			if (result != null)
				return result[0];
			else
				return 0;
		}
		
		/// <summary>
		/// Category 0 (CLASSIFICATION) keeps the low byte, 1 (BIDICATEGORY) keeps bits 8–14 shifted
		/// down, and any other value returns the whole property. For example, property 0x0A13 gives
		/// 0x13 for 0 and 0x0A for 1.
		/// </summary>
		public virtual short getProperties(int ch, short category)
		{
			int rawData = 0;
			rawData = getProperties(ch);
			switch (category)
			{
				case 0:  return (short) (rawData & 255);
				
				case 1:  return (short) (((rawData & 32512) >> 8) & 255);
				
				default:  return (short) rawData;
				
			}
		}
		
		public virtual short getProperties(int ch)
		{
			int offset;
			int row;
			int cell;
			int celloff;
			// A packed pair built from a high surrogate in 55296–56319 has its top six bits equal
			// to 54, which selects the four-level walk.
			if (((uint) ch >> 26) == 54)
			{
				// offset takes bits 20–31, row bits 12–19, cell bits 4–11 and celloff bits 0–3.
				// Each level's entry is a base index into the next array, and -1 at any level
				// means no data, which gives 0.
				offset = (ch >> 20) & 4095;
				row = (ch >> 12) & 255;
				cell = (ch >> 4) & 255;
				celloff = ch & 15;
				if (level1[offset] != -1 && level2[level1[offset] + row] != -1 && level3[level2[level1[offset] + row] + cell] != -1)
				{
					return (short) level4[level3[level2[level1[offset] + row] + cell] + celloff];
				}
			}
			else
			{
				// Lone surrogate code units give 0. Their level1 offsets, 3456–3583, are the ones
				// packed pairs use (a pair's ch >> 20 falls in 3456–3519), so skipping them keeps
				// the two kinds of key apart.
				if ((ch >= 55296 && ch <= 57343))
					return (short) 0;
				offset = (ch >> 4) & 4095;
				celloff = ch & 15;
				if (level1[offset] != -1)
				{
					return (short) level4[level1[offset] + celloff];
				}
			}
			return (short) 0;
		}
		
		/// <summary>
		/// Code points 63744–64045 count as compatibility characters whatever the tables hold; for
		/// any other code point, bit 15 of the property decides.
		/// </summary>
		public virtual bool isCompatibility(int ch)
		{
			if ((ch >= 63744 && ch <= 64045))
				return true;
			if (((getProperties(ch) >> 15) & 1) != 1)
				return false;
			return true;
		}
		
		/// <summary>
		/// Exchange sort, quadratic in size, that orders elements ascending by their first int;
		/// every element must be an int[] or the cast throws.
		/// </summary>
		private void  sort(java.util.Vector v)
		{
			for (int i = 0; i < v.size(); i++)
			{
				for (int j = i + 1; j < v.size(); j++)
				{
					if (((int[])v.elementAt(i))[0] > ((int[])v.elementAt(j))[0])
					{
						int[] temp = (int[])(v.elementAt(i));
						v.setElementAt(v.elementAt(j), i);
						v.setElementAt(temp, j);
					}
				}
			}
		}
		
		/// <summary>
		/// Keys two-slot entries by prefixes of the code point's bits. A packed pair updates range1
		/// (by plane), range2 (by the top 20 bits) and range3 (by the top 28 bits); a BMP value
		/// updates only range3, keyed by bits 4–15. A fresh char pair starts as {65535, 0}, which
		/// the next test treats as empty and fills with the current value in both slots.
		/// </summary>
		private void  storeMappingRange(int codepoint, Hashtable range1, Hashtable range2, Hashtable range3)
		{
			int plane;
			int row;
			int cell;
			int celloff;
			Integer row1, row2, row3;
			char[] row1_prop, row2_prop;
			sbyte[] row3_prop;
			
			// Calculate the index
			if (((uint) codepoint >> 26) == 54)
			{
				plane = (codepoint >> 20) & 4095;
				row = (codepoint >> 12) & 255;
				cell = (codepoint >> 4) & 255;
				celloff = codepoint & 15;
				row1 = new Integer(plane);
				row2 = new Integer((int) (((System.UInt32) codepoint >> 12) & 1048575));
				row3 = new Integer((int) (((System.UInt32) codepoint >> 4) & 268435455));
				// Calculate Range1
				row1_prop = (char[])range1.get(row1);
				if (row1_prop == null)
				{
					char[] t = new char[2];
					t[0] = (System.Char) (char) (65535);
					row1_prop = t;
				}
				if ((row1_prop[0] == 65535) && (row1_prop[1] == 0))
				{
					row1_prop[0] = (System.Char) (char) (row);
					row1_prop[1] = (System.Char) (char) (row);
				}
				else
				{
					if ((System.Char) (char) (row) < (row1_prop[0] & 65535))
						row1_prop[0] = (char) (row);
					if ((System.Char) (char) (row) > (row1_prop[0] & 65535))
						row1_prop[1] = (char) (row);
				}
				(range1).put(row1, row1_prop);
				// calculate Range2
				row2_prop = (char[])range2.get(row2);
				if (row2_prop == null)
				{
					char[] t = new char[2];
					t[0] = (System.Char) (char) (65535);
					row2_prop = t;
				}
				if ((row2_prop[0] == 65535) && (row2_prop[1] == 0))
				{
					row2_prop[0] = (System.Char) (char) (cell);
					row2_prop[1] = (System.Char) (char) (cell);
				}
				else
				{
					if ((System.Char) (char) (cell) < (row2_prop[0] & 65535))
						row2_prop[0] = (char) (cell);
					if ((System.Char) (char) (cell) > (row2_prop[0] & 65535))
						row2_prop[1] = (char) (cell);
				}
				(range2).put(row2, row2_prop);
				// Calculate Range3
				row3_prop = (sbyte[])range3.get(row3);
				if (row3_prop == null)
				{
					sbyte[] t = new sbyte[2];
					t[0] = (System.SByte) (sbyte) (-1);
					row3_prop = t;
				}
				if ((row3_prop[0] == 255) && (row3_prop[1] == 0))
				{
					row3_prop[0] = (System.SByte) (sbyte) (celloff);
					row3_prop[1] = (System.SByte) (sbyte) (celloff);
				}
				else
				{
					if ((System.SByte) (sbyte) (celloff) < (row3_prop[0] & 255))
						row3_prop[0] = (sbyte) (celloff);
					if ((System.SByte) (sbyte) (celloff) > (row3_prop[0] & 255))
						row3_prop[1] = (sbyte) (celloff);
				}
				(range3).put(row3, row3_prop);
			}
			else
			{
				row3 = new Integer((int) (((System.UInt32) codepoint >> 4) & 4095));
				celloff = codepoint & 15;
				// Calculate Range3
				row3_prop = (sbyte[])range3.get(row3);
				if (row3_prop == null)
				{
					sbyte[] t = new sbyte[2];
					t[0] = (System.SByte) (sbyte) (-1);
					row3_prop = t;
				}
				if ((row3_prop[0] == 255) && (row3_prop[1] == 0))
				{
					row3_prop[0] = (System.SByte) (sbyte) (celloff);
					row3_prop[1] = (System.SByte) (sbyte) (celloff);
				}
				else
				{
					if ((System.SByte) (sbyte) (celloff) < (row3_prop[0] & 255))
						row3_prop[0] = (sbyte) (celloff);
					if ((System.SByte) (sbyte) (celloff) > (row3_prop[0] & 255))
						row3_prop[1] = (sbyte) (celloff);
				}
				(range3).put(row3, row3_prop);
			}
		}
		
		/// <summary>
		/// Compares only the first arr_a.Length elements, so arr_b must be at least that long, and
		/// an empty arr_a gives true.
		/// </summary>
		private bool compareArray(int[] arr_a, int[] arr_b)
		{
			for (int i = 0; i < arr_a.Length; i++)
			{
				if (arr_a[i] != arr_b[i])
					return (false);
			}
			return (true);
		}
		
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public static System.String unicodeVersion;
		
		/* Category indexers for the Unicode general categories */
		public const short LU = 1;
		public const short LL = 2;
		public const short LT = 3;
		public const short MN = 4;
		public const short MC = 5;
		public const short ME = 6;
		public const short ND = 7;
		public const short NL = 8;
		public const short NO = 9;
		public const short ZS = 10;
		public const short ZL = 11;
		public const short ZP = 12;
		public const short CC = 13;
		public const short CF = 14;
		public const short CS = 15;
		public const short CO = 16;
		public const short CN = 17;
		public const short LM = 18;
		public const short LO = 19;
		public const short PC = 20;
		public const short PD = 21;
		public const short PS = 22;
		public const short PE = 23;
		public const short PI = 24;
		public const short PF = 25;
		public const short PO = 26;
		public const short SM = 27;
		public const short SC = 28;
		public const short SK = 29;
		public const short SO = 30;
		
		/// <summary>
		/// These are the values for the category argument of getProperties(int, short); the two
		/// masks match the literals used there.
		/// </summary>
		public const short CLASSIFICATION = 0;
		public const short BIDICATEGORY = 1;
		private const short CLASSCATEGORY_MASK = 255;
		private const short BIDICATEGORY_MASK = 32512;
		
		private Hashtable unicodeData;
		private Vector sortedVector;
		
		private Hashtable htable1;
		private Hashtable htable2;
		private Hashtable htable3;
		private int[] level2;
		private int[] level3;
		private int[] level4;
		private int[] level1;
		private int[][] level2Indexer;
		private int[][] level3Indexer;
		private int[][] level4Indexer;
		private int level2IndexerPt;
		private int level3IndexerPt;
		private int level4IndexerPt;
		
		/// <summary>
		/// Only level1 is allocated here, and it holds zeros, not -1. level2–level4 stay null, so
		/// getProperties needs an instance whose tables are already filled, such as the one
		/// XmlValidate reads.
		/// </summary>
		public UnicodeProperty()
		{
			htable1 = new Hashtable();
			htable2 = new Hashtable();
			htable3 = new Hashtable();
			level1 = new int[4096];
			unicodeData = new Hashtable();
			sortedVector = new Vector();
		}
	}
}
