/*
 * Reports, for a pair of integer character-set ids, a whole-number factor built from per-id width
 * bytes, and forwards XML/SQL name conversions to a shared XmlValidate instance. getRatio looks
 * both ids up in a sorted static table and combines their width fields. The name methods create
 * the shared validator on first use and reuse it afterwards. The static constructor fills the
 * table before any member can run, so getRatio always sees it populated.
 */
using System;
	namespace oracle.gss.util
	{
		public class NLSCharacter
		{
			/// <summary>
			/// Shift that moves past the width byte of a table entry; getRatio treats any bit left
			/// after shifting by 8 as a mark on the target entry, so 258 &gt;&gt; 8 is 1 while 2
			/// &gt;&gt; 8 is 0.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(24)]
			internal const short WIDTH_SIZE = 8;
			
			/// <summary>
			/// Selects the low byte of a table entry, the width itself: 258 &amp; 255 is 2, 260
			/// &amp; 255 is 4, 3 &amp; 255 is 3.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(24)]
			internal const short WIDTH_MASK = 255;
			
			[com.ms.vjsharp.cor.JavaFlags(24)]
			internal const short FLAG_FIXEDWIDTH = 256;
			
			public const int ST_BADCODESET = 0;
			
			/// <summary>
			/// Shared validator that the three name-conversion methods create when it is null;
			/// being public and static, any value assigned here is used by all later conversions.
			/// </summary>
			public static XmlValidate xmlValidate;
			
			/// <summary>
			/// Rows of {id, packed width}, filled once by the static constructor. getRatio
			/// binary-searches column 0, so rows must stay in strictly ascending id order; a row
			/// added out of order may not be found and gets ratio 0. Every low byte is at least 1,
			/// which keeps the division in getRatio from dividing by zero.
			/// </summary>
			private static readonly short[][] m_maxCharWidth;
			
			[com.ms.vjsharp.cor.JavaFlags(0)]
			internal NLSCharacter()
			{
			}
			
			/// <summary>
			/// Returns 1 for equal ids, 0 when either id is missing from the table, and otherwise a
			/// factor from the two width bytes as traced below. The two lookups are the same binary
			/// search, run once per id.
			/// </summary>
			public static int getRatio(int fromCharset, int toCharset)
			{
				if (toCharset == fromCharset)
				{
					return 1;
				}
				// -1 means not found; the loop halves [low, high] until the id matches a row or
				// the range empties.
				int fromIndex = - 1;
				int low = 0;
				int high = m_maxCharWidth.Length - 1;
				while (low <= high)
				{
					int mid = (low + high) / 2;
					if (fromCharset < m_maxCharWidth[mid][0])
					{
						high = mid - 1;
					}
					else if (fromCharset > m_maxCharWidth[mid][0])
					{
						low = mid + 1;
					}
					else
					{
						fromIndex = mid;
						break;
					}
				}
				// An unknown source id yields 0 without searching for the target.
				if (fromIndex < 0)
				{
					return 0;
				}
				int toIndex = - 1;
				low = 0;
				high = m_maxCharWidth.Length - 1;
				while (low <= high)
				{
					int mid = (low + high) / 2;
					if (toCharset < m_maxCharWidth[mid][0])
					{
						high = mid - 1;
					}
					else if (toCharset > m_maxCharWidth[mid][0])
					{
						low = mid + 1;
					}
					else
					{
						toIndex = mid;
						break;
					}
				}
				if (toIndex < 0)
				{
					return 0;
				}
				// Example: id 830 stores 3, so fromWidth is 3.
				int fromWidth = m_maxCharWidth[fromIndex][1] & WIDTH_MASK;
				// A width-1 source gives 1 whatever the target is, even when the target row has a
				// larger width.
				if (fromWidth == 1)
				{
					return 1;
				}
				// When the target entry has no bits above its low byte, the source width is
				// returned unchanged: 830 (3) to 840 (2) gives 3.
				if (m_maxCharWidth[toIndex][1] >> WIDTH_SIZE == 0)
				{
					return fromWidth;
				}
				int toWidth = m_maxCharWidth[toIndex][1] & WIDTH_MASK;
				// For a marked target the result is fromWidth divided by toWidth, rounded up: 854
				// (4) to 1001 (258, width 2) gives 4 / 2 = 2 with no remainder, while 830 (3) to
				// 1001 gives 3 / 2 = 1, and the remainder bumps it to 2.
				int ratio = fromWidth / toWidth;
				if (fromWidth % toWidth != 0)
				{
					ratio = 1 + ratio;
				}
				return ratio;
			}
			
			[System.Obsolete(null, false)]
			public static string XmlToSqlName(string name)
			{
				// The same null check appears in each conversion method, so any of them can be
				// called first and the validator is created only once.
				if (NLSCharacter.xmlValidate == null)
				{
					XmlValidate validate = new XmlValidate();
					NLSCharacter.xmlValidate = validate;
				}
				return NLSCharacter.xmlValidate.XmlToSqlName(name);
			}
			
			[System.Obsolete(null, false)]
			public static string SqlToXmlName(string name)
			{
				if (NLSCharacter.xmlValidate == null)
				{
					XmlValidate validate = new XmlValidate();
					NLSCharacter.xmlValidate = validate;
				}
				// This overload fixes the mode at 1 and passes it to the two-argument conversion
				// of XmlValidate.
				return NLSCharacter.xmlValidate.SqlToXmlName(name, (short) 1);
			}
			
			[System.Obsolete(null, false)]
			public static string SqlToXmlName(string name, short mode)
			{
				if (NLSCharacter.xmlValidate == null)
				{
					XmlValidate validate = new XmlValidate();
					NLSCharacter.xmlValidate = validate;
				}
				return NLSCharacter.xmlValidate.SqlToXmlName(name, mode);
			}
			[com.ms.vjsharp.cor.JavaFlags(8)]
			static NLSCharacter()
			{
				// Forces ObjectImpl's static constructor to run before this class's fields are
				// set.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
				try
				{
					NLSCharacter.xmlValidate = null;
					// Assigning the table here, inside the try, means a failure while building it
					// is reported through the wrapper below.
					NLSCharacter.m_maxCharWidth = new short[][]
					{
						new short[] { 1, 1 }, new short[] { 2, 1 }, new short[] { 3, 1 }, new short[] { 4, 1 }, new short[] { 5, 1 },
						new short[] { 6, 1 }, new short[] { 7, 1 }, new short[] { 8, 1 }, new short[] { 9, 1 }, new short[] { 10, 1 },
						new short[] { 11, 1 }, new short[] { 12, 1 }, new short[] { 13, 1 }, new short[] { 14, 1 }, new short[] { 15, 1 },
						new short[] { 16, 1 }, new short[] { 17, 1 }, new short[] { 18, 1 }, new short[] { 19, 1 }, new short[] { 20, 1 },
						new short[] { 21, 1 }, new short[] { 22, 1 }, new short[] { 23, 1 }, new short[] { 25, 1 }, new short[] { 27, 1 },
						new short[] { 28, 1 }, new short[] { 31, 1 }, new short[] { 32, 1 }, new short[] { 33, 1 }, new short[] { 34, 1 },
						new short[] { 35, 1 }, new short[] { 36, 1 }, new short[] { 37, 1 }, new short[] { 38, 1 }, new short[] { 39, 1 },
						new short[] { 40, 1 }, new short[] { 41, 1 }, new short[] { 42, 1 }, new short[] { 43, 1 }, new short[] { 44, 1 },
						new short[] { 45, 1 }, new short[] { 46, 1 }, new short[] { 47, 1 }, new short[] { 48, 1 }, new short[] { 49, 1 },
						new short[] { 50, 1 }, new short[] { 51, 1 }, new short[] { 61, 1 }, new short[] { 70, 1 }, new short[] { 72, 1 },
						new short[] { 81, 1 }, new short[] { 82, 1 }, new short[] { 90, 1 }, new short[] { 91, 1 }, new short[] { 92, 1 },
						new short[] { 93, 1 }, new short[] { 94, 1 }, new short[] { 95, 1 }, new short[] { 96, 1 }, new short[] { 97, 1 },
						new short[] { 98, 1 }, new short[] { 99, 1 }, new short[] { 100, 1 }, new short[] { 101, 1 }, new short[] { 110, 1 },
						new short[] { 113, 1 }, new short[] { 114, 1 }, new short[] { 140, 1 }, new short[] { 150, 1 }, new short[] { 152, 1 },
						new short[] { 153, 1 }, new short[] { 154, 1 }, new short[] { 155, 1 }, new short[] { 156, 1 }, new short[] { 158, 1 },
						new short[] { 159, 1 }, new short[] { 160, 1 }, new short[] { 161, 1 }, new short[] { 162, 1 }, new short[] { 163, 1 },
						new short[] { 164, 1 }, new short[] { 165, 1 }, new short[] { 166, 1 }, new short[] { 167, 1 }, new short[] { 170, 1 },
						new short[] { 171, 1 }, new short[] { 172, 1 }, new short[] { 173, 1 }, new short[] { 174, 1 }, new short[] { 175, 1 },
						new short[] { 176, 1 }, new short[] { 177, 1 }, new short[] { 178, 1 }, new short[] { 179, 1 }, new short[] { 180, 1 },
						new short[] { 181, 1 }, new short[] { 182, 1 }, new short[] { 183, 1 }, new short[] { 184, 1 }, new short[] { 185, 1 },
						new short[] { 186, 1 }, new short[] { 187, 1 }, new short[] { 188, 1 }, new short[] { 189, 1 }, new short[] { 190, 1 },
						new short[] { 191, 1 }, new short[] { 192, 1 }, new short[] { 193, 1 }, new short[] { 194, 1 }, new short[] { 195, 1 },
						new short[] { 196, 1 }, new short[] { 197, 1 }, new short[] { 198, 1 }, new short[] { 199, 1 }, new short[] { 200, 1 },
						new short[] { 201, 1 }, new short[] { 202, 1 }, new short[] { 203, 1 }, new short[] { 204, 1 }, new short[] { 205, 1 },
						new short[] { 206, 1 }, new short[] { 207, 1 }, new short[] { 208, 1 }, new short[] { 210, 1 }, new short[] { 211, 1 },
						new short[] { 221, 1 }, new short[] { 222, 1 }, new short[] { 223, 1 }, new short[] { 224, 1 }, new short[] { 225, 1 },
						new short[] { 226, 1 }, new short[] { 230, 1 }, new short[] { 231, 1 }, new short[] { 232, 1 }, new short[] { 233, 1 },
						new short[] { 235, 1 }, new short[] { 239, 1 }, new short[] { 241, 1 }, new short[] { 251, 1 }, new short[] { 261, 1 },
						new short[] { 262, 1 }, new short[] { 263, 1 }, new short[] { 264, 1 }, new short[] { 265, 1 }, new short[] { 266, 1 },
						new short[] { 267, 1 }, new short[] { 277, 1 }, new short[] { 278, 1 }, new short[] { 279, 1 }, new short[] { 301, 1 },
						new short[] { 311, 1 }, new short[] { 312, 1 }, new short[] { 314, 1 }, new short[] { 315, 1 }, new short[] { 316, 1 },
						new short[] { 317, 1 }, new short[] { 319, 1 }, new short[] { 320, 1 }, new short[] { 322, 1 }, new short[] { 323, 1 },
						new short[] { 324, 1 }, new short[] { 351, 1 }, new short[] { 352, 1 }, new short[] { 353, 1 }, new short[] { 354, 1 },
						new short[] { 368, 1 }, new short[] { 380, 1 }, new short[] { 381, 1 }, new short[] { 382, 1 }, new short[] { 383, 1 },
						new short[] { 384, 1 }, new short[] { 385, 1 }, new short[] { 386, 1 }, new short[] { 390, 1 }, new short[] { 401, 1 },
						new short[] { 500, 1 }, new short[] { 504, 1 }, new short[] { 505, 1 }, new short[] { 506, 1 }, new short[] { 507, 1 },
						new short[] { 508, 1 }, new short[] { 509, 1 }, new short[] { 511, 1 }, new short[] { 514, 1 }, new short[] { 554, 1 },
						new short[] { 555, 1 }, new short[] { 556, 1 }, new short[] { 557, 1 }, new short[] { 558, 1 }, new short[] { 559, 1 },
						new short[] { 560, 1 }, new short[] { 561, 1 }, new short[] { 563, 1 }, new short[] { 565, 1 }, new short[] { 566, 1 },
						new short[] { 567, 1 }, new short[] { 590, 1 }, new short[] { 798, 1 }, new short[] { 799, 258 }, new short[] { 829, 2 },
						new short[] { 830, 3 }, new short[] { 831, 3 }, new short[] { 832, 2 }, new short[] { 833, 3 }, new short[] { 834, 2 },
						new short[] { 835, 3 }, new short[] { 836, 2 }, new short[] { 837, 3 }, new short[] { 838, 2 }, new short[] { 840, 2 },
						new short[] { 842, 3 }, new short[] { 845, 2 }, new short[] { 846, 2 }, new short[] { 850, 2 }, new short[] { 851, 2 },
						new short[] { 852, 2 }, new short[] { 853, 3 }, new short[] { 854, 4 }, new short[] { 860, 4 }, new short[] { 861, 4 },
						new short[] { 862, 2 }, new short[] { 863, 4 }, new short[] { 864, 3 }, new short[] { 865, 2 }, new short[] { 866, 2 },
						new short[] { 867, 2 }, new short[] { 868, 2 }, new short[] { 870, 3 }, new short[] { 871, 3 }, new short[] { 872, 4 },
						new short[] { 873, 4 }, new short[] { 994, 2 }, new short[] { 995, 2 }, new short[] { 996, 3 }, new short[] { 997, 2 },
						new short[] { 998, 3 }, new short[] { 1001, 258 }, new short[] { 1830, 258 }, new short[] { 1832, 258 }, new short[] { 1833, 258 },
						new short[] { 1840, 258 }, new short[] { 1842, 258 }, new short[] { 1850, 258 }, new short[] { 1852, 258 }, new short[] { 1853, 258 },
						new short[] { 1860, 258 }, new short[] { 1863, 260 }, new short[] { 1864, 258 }, new short[] { 1865, 258 }, new short[] { 2000, 258 },
						new short[] { 2002, 258 }, new short[] { 9996, 3 }, new short[] { 9997, 3 }, new short[] { 9998, 3 }, new short[] { 9999, 3 }
					};
				}
				catch (System.Exception ex)
				{
					// Any exception thrown during initialization is wrapped and handed to
					// ExceptionInInitializerError.checkAndThrowException instead of escaping raw
					// from the type initializer.
					java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex));
				}
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227072)]
			public override string ToString()
			{
				// Text comes from ObjectImpl.jloToString rather than the default object override.
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			public virtual object MemberwiseClone()
			{
				// ObjectImpl.clone runs first; if it throws, base.MemberwiseClone is never reached
				// and no shallow copy is made.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
