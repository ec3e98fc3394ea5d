/*
 * Gives a Type 1 font, whose metrics come from an AFMMapper, and hands out one-byte codes for the
 * Unicode characters it is asked to show. Codes are given in charsets of 256 entries. Each charset
 * gets its own reference number and is written as a reencoding of the base font under the name
 * /F<number>. charRefs remembers the item given to each character, so a repeated character always
 * maps to the same charset and byte. One lock guards the charset list and the map.
 */
namespace genrap.psgenerator.fonts
{
	using FontItem = genrap.psgenerator.fonts.intf.FontItem;
	using System;
	using ByteBufferBuilder = genrap.pdfgenerator.utils.ByteBufferBuilder;
	using AFMMapper = genrap.pdfgenerator.utils.AFMMapper;
	using RefNumberGenerator = genrap.pdfgenerator.utils.RefNumberGenerator;
	using Font = genrap.psgenerator.fonts.intf.Font;
	using FontCharset = genrap.psgenerator.fonts.intf.FontCharset;
	using HashMap = java.util.HashMap;
	using Integer = java.lang.Integer;
	using LinkedList = java.util.LinkedList;
	using Utilities = com.ms.vjsharp.util.Utilities;
	using Monitor = ocean.common.Monitor;
	
	public class T1Font : Font
	{
		
		private const int UNITS_PER_EM = 1000;
		private const double DPI = 65536.0d;
		
		private const int CHARSET_SIZE = 256;
		
		private const string NOT_DEF = ".notdef";
		
		private readonly LinkedList charsets;
		private readonly HashMap charRefs;
		private readonly AFMMapper afmMapper;
		
		private static readonly HashMap alternativeNames;
		private readonly RefNumberGenerator refNumGen;
		
		private readonly Monitor lock_Renamed = new Monitor();
		
		public T1Font(RefNumberGenerator refNumGen, AFMMapper afmMapper)
		{
			charsets = new LinkedList();
			// Maps each Unicode code, boxed as an Integer, to the FontItem given the first time
			// that code was added.
			charRefs = new HashMap(CHARSET_SIZE);
			
			this.afmMapper = afmMapper;
			this.refNumGen = refNumGen;
		}

		public virtual int getKerning(char c1, char c2)
		{
		    lock (lock_Renamed)
		    {
		        return afmMapper.getKerning(c1, c2);
		    }
		}
		
		public virtual FontItem tryAddChar(int uCode)
		{
		    lock (lock_Renamed)
		    {
                // A known character returns its stored item and takes no new slot.
                FontItem ret = (FontItem)charRefs.get(new Integer(uCode));
                if (ret != null)
                {
                    return ret;
                }

                if (charsets.size() == 0)
                {
                    charsets.add(new T1FontCharset(this));
                }

                T1FontCharset fc = (T1FontCharset)charsets.getLast();
                if (fc == null)
                {
                    return null;
                }

                // When the last charset holds 256 codes, a new one is started with a new reference
                // number, so the 257th distinct character becomes byte 0 of a second /F font.
                if (fc.isFull())
                {
                    charsets.add(new T1FontCharset(this));
                    fc = (T1FontCharset)charsets.getLast();
                    if (fc == null)
                    {
                        return null;
                    }
                }

                ret = fc.tryAddChar(uCode);
                if (ret != null)
                    charRefs.put(new Integer(ret.uCode), ret);
                return ret;
            }
		}
		
		public virtual void write(ByteBufferBuilder sb)
		{
		    lock (lock_Renamed)
		    {
                for (int i = 0; i < charsets.size(); i++)
                {
                    T1FontCharset charset = (T1FontCharset)charsets.get(i);
                    if (charset != null)
                    {
                        charset.write(sb);
                    }
                }
            }
		}
		
		public virtual int getAscent()
		{
			return scale(afmMapper.getAscender());
		}
		
		public virtual int getDescent()
		{
			// The descender is negated before scaling, so the result is positive when the AFM
			// descender is negative.
			return scale(- (double) afmMapper.getDescender());
		}
		
		public virtual Integer tryGetWidth(char ch)
		{
			int w = afmMapper.getWidth(ch);
			
			// A width of 0 from the AFM data is reported as null, meaning the width is unknown.
			if (w == 0)
			{
				return null;
			}
			return new Integer(scale(w));
		}

		
		private static int scale(double arg)
		{
			// Converts AFM units, 1000 per em, into units of DPI per em: an AFM width of 500 gives
			// 500*65536/1000 = 32768.
			int ret = Utilities.doubleToInt(arg * DPI / UNITS_PER_EM);
			return ret;
		}
		
		private class T1FontCharset : FontCharset
		{
			// A charset contains a fixed number of 256 unicode characters.
			//
			// Once a character is added to a wriable charset, it's immediately
			// assigned a position within the charset and this position is not changed.
			public readonly int refNumber;

			private int size;

			private readonly int[] uCodes;

			private readonly T1Font enclosingInstance;
			
			public T1FontCharset(T1Font enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				refNumber = this.enclosingInstance.refNumGen.getRefNumber();
				
				size = 0;
				uCodes = new int[CHARSET_SIZE];
			}
			
			public virtual FontItem tryAddChar(int uCode)
			{
				if (isFull())
				{
					return null;
				}

				// The position in the charset becomes the byte code, so the first character added
				// is byte 0 and the last fits in 255.
				int charByteCode = size;
				uCodes[size++] = uCode;
				
				int w = this.enclosingInstance.afmMapper.getWidth(uCode);
				
				// Passes uCode, the position, the AFM width and this charset's refNumber.
				// PageContents later writes the refNumber as /F<n> to select this charset.
				return new FontItem(uCode, true, charByteCode, - 1, w, refNumber);
			}
			
			public virtual bool isFull()
			{
				return size == CHARSET_SIZE;
			}
			
			public virtual void  write(ByteBufferBuilder sb)
			{
                #region genrap font subset

                ByteBufferBuilder sbSen = new ByteBufferBuilder();
                // Writes "/F<ref> /<base font name> [ /glyph ... ] reencode_font". The glyph names
                // follow byte-code order, so array index i encodes the character added i-th.
                sbSen.append("/F" + refNumber + " /" + enclosingInstance.afmMapper.getFontName() + " [");
                for (int i = 0; i < size; i++)
                {
                    System.String glyphName = enclosingInstance.afmMapper.getUnicodeMapper().tryGetName(uCodes[i]);
                    if (glyphName == null)
                    {
                        // A code the Unicode mapper has no name for is written as .notdef, so it
                        // keeps its byte position but shows the font's missing glyph.
                        glyphName = NOT_DEF;
                    }
                    sbSen.append(" /" + glyphName);
                }
                sbSen.append("] reencode_font\r\n");

                sb.append(sbSen.dispose());
                #endregion
            }
		}
	}
}
