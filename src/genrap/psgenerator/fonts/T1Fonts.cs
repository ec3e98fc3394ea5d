/*
 * Maps font requests to Type 1 fonts built from AFM metrics and emits the ones used. tryGetFont
 * keeps one T1Font per FontEntry in the instance table, under the lock, and builds it from the
 * mapper that Mappers returns. trySubstituteFont first swaps a TrueType name for a Type 1 entry
 * through the shared static table. tryGetDefaultFont asks for Helvetica, and write emits every
 * cached font.
 */
using System;
using genrap.pdfgenerator;
using genrap.pdfgenerator.utils;
using genrap.psgenerator.fonts.intf;
using ocean.common;


namespace genrap.psgenerator.fonts
{
	public class T1Fonts
	{

        /// <summary>
        /// Shared by all instances; key and value keep the same bold and italic flags, so only the
        /// family name is swapped.
        /// </summary>
        private static readonly System.Collections.Hashtable substitutions = new System.Collections.Hashtable();
		
		
		private static void  addSubstitution(System.String ttName, System.String t1Name, bool isBold, bool isItalic)
		{
            FontEntry key = new FontEntry(ttName, isBold, isItalic);
            FontEntry val = new FontEntry(t1Name, isBold, isItalic);

			substitutions[key] = val;
		}
		
		public T1Fonts(RefNumberGenerator refNumGen)
		{
			
			this.refNumGen = refNumGen;
		}
		
		public virtual Font tryGetFont(FontEntry fe)
		{
			
			lock (oLock)
			{
				T1Font t = (T1Font) (fonts[fe]);
				
				if (t != null)
				{
					return t;
				}
				
				AFMMapper mapper = Mappers.tryGetAFMMapper(fe);
				
				if (mapper != null)
				{
					t = new T1Font(refNumGen, mapper);
					fonts[fe] = t;
					return t;
				}
				
				// Nothing is cached when no mapper exists, so a later call for the same entry
				// looks again.
				return null;
			}
		}
		
		public virtual Font trySubstituteFont(FontEntry fe)
		{
            FontEntry f = (FontEntry)substitutions[fe];
			return (f == null)?null:tryGetFont(f);
		}
		
		public virtual Font tryGetDefaultFont(bool isBold, bool isItalic)
		{
            FontEntry fe = new FontEntry("Helvetica", isBold, isItalic);

			
			return tryGetFont(fe);
		}

		public virtual void  write(ByteBufferBuilder sb)
		{
			
			lock (oLock)
			{
				System.Collections.ICollection t1Fonts = fonts.Values;
				Err.errN(t1Fonts);
				foreach (T1Font t1Font in t1Fonts)
				{
				    Err.errN(t1Font);
				    t1Font.write(sb);
				}
			}
		}

        #region Fields
        private readonly System.Collections.Hashtable fonts = new System.Collections.Hashtable();
        private readonly RefNumberGenerator refNumGen;
        private readonly object oLock = new object();
        #endregion Fields

	}
}
