/*
 * Embeds a TrueType font as a series of charsets, each holding at most 255 glyphs. tryCreate
 * refuses fonts whose embedding flag forbids it. tryAddChar gives out one FontItem per Unicode
 * code, filling the newest charset and opening a new one when that is full. write emits each
 * charset once, as a Type 42 font, a CMap and a composefont definition. Metrics come from the
 * shared TTFontCore, converted by scale.
 */
using System;
using genrap.pdfgenerator.fonts;
using genrap.pdfgenerator.utils;
using genrap.psgenerator.fonts.intf;
using genrap.psgenerator.fonts.ttf.ps;
using ocean.common;
using Font = genrap.psgenerator.fonts.intf.Font;
using FontItem = genrap.psgenerator.fonts.intf.FontItem;

namespace genrap.psgenerator.fonts
{
	public class TTFont : Font
	{
		
		private const int CHARSET_SIZE = 255;
		
		private readonly System.Collections.ArrayList charsets = new System.Collections.ArrayList();
		
		/// <summary>
		/// Maps each Unicode code to the FontItem already issued, so a character keeps its first
		/// charset slot.
		/// </summary>
		private readonly System.Collections.Hashtable charRefs = new System.Collections.Hashtable();
		
		private readonly TTFontCore core;
		
		private readonly RefNumberGenerator refNumGen;
		
		private int fontRefNumber;
		
		private readonly object oLock = new object();
		
		private readonly int DPI = 65536;

        private readonly bool useDeflate;
		
		public static TTFont tryCreate(System.String fontName, RefNumberGenerator refNumGen, TTFontCore core, bool useDeflate)
		{
			
			core.checkTablesRead();
			// Only an fsType equal to exactly 0x0002 is refused; the method logs and returns null,
			// so callers treat the font as unavailable.
			if (core.getOS_2().getFsType() == 0x0002)
			{
				ocean.common.Err.info("Font " + fontName + " cannot be embedded due to licence rights");
				return null;
			}
			
			return new TTFont(refNumGen, core, useDeflate);
		}
		
		private TTFont(RefNumberGenerator refNumGen, TTFontCore core, bool useDeflate)
		{
			
			this.refNumGen = refNumGen;
			this.fontRefNumber = refNumGen.getRefNumber();
			this.core = core;
            this.useDeflate = useDeflate;
		}
		
		public virtual TTFontReader.FontNames getFontNames()
		{
			
			return core.getFontNames();
		}
		
		public virtual bool isBold()
		{
			
			return core.isBold();
		}
		
		public virtual bool isItalic()
		{
			
			return core.isItalic();
		}
		
		public virtual int getKerning(char glIndFirst, char glIndSecond)
		{
			
			return core.getKerning(glIndFirst, glIndSecond);
		}

		public virtual int getAscent()
		{
			double ascent = core.getHhea().getAscent();

            //Add half of estimated space on each side to vertical spacing
			double lineGap = core.getHhea().getLineGap();
            double halfSpace = lineGap / 2;
			// Example: an ascent of 1854 and a line gap of 67 give 1887.5, which scale turns into
			// 60400 at 2048 units per em.
			ascent = ascent + halfSpace;
			
			return scale(ascent);
		}
		
		public virtual int getDescent()
		{
			
			// Negated so that a negative hhea descent such as -434 becomes 434 before the half
			// line gap is added.
			double descent = - core.getHhea().getDescent();

            //Add half of estimated space on each side to vertical spacing
			double lineGap = core.getHhea().getLineGap();
            double halfSpace = lineGap / 2;
			descent = descent + halfSpace;
			
			return scale(descent);
		}
		
		public virtual java.lang.Integer tryGetWidth(char ch)
		{
			
			return core.tryGetPtWidth(ch);
		}
		
		public virtual FontItem tryAddChar(int uCode)
		{
			
			lock (oLock)
			{
				var item = (FontItem)charRefs[uCode];

				if (item != null)
				{
					return item;
				}

			    // The charset constructor must run before Add, because it records its index from
			    // the list's current count.
			    if (charsets.Count == 0)
			    {
			        charsets.Add(new TTFontCharset(this));
			    }
			    var charSet = (TTFontCharset)charsets[charsets.Count - 1];

			    if (charSet == null)
			    {
			        return null;
			    }

			    // A charset counts as full at 255 items or once written, so characters asked for
			    // after a write go into a new charset that the next write emits.
			    if (charSet.isFull())
			    {
			        charsets.Add(new TTFontCharset(this));
			        charSet = (TTFontCharset)charsets[charsets.Count - 1];
			        if (charSet == null)
			        {
			            return null;
			        }
			    }

			    item = (FontItem)charSet.tryAddChar(uCode);
			    // Codes with no glyph return null and are not cached, so each later request looks
			    // them up again.
			    if (item != null)
			    {
			        charRefs[item.uCode] = item;
			    }

			    return item;
			}
		}

		public virtual void write(ByteBufferBuilder writer)
		{
			 
			lock (oLock)
			{
				System.Collections.IEnumerator it = charsets.GetEnumerator();
				Err.errN(it);

			    // Already written charsets return at once, so write can be called again and emits
			    // only charsets created since.
			    for (int i = 0; it.MoveNext(); i++) {
			        TTFontCharset set = (TTFontCharset)it.Current;
			        if(set == null )
			        {
						ocean.common.Err.info("Charsets entry was null");
						continue;
					}
			        set.write(writer);

			    }
			}
		}
		
		private int scale(double arg)
		{
			
			// Value times 65536 divided by the head table's units per em; 1024 units at 2048 per
			// em gives 32768.
			return (int) (DPI * arg / core.getHead().getUnitsPerEm());
		}
		
		// TTFontCharset class

		private class TTFontCharset : genrap.psgenerator.fonts.intf.FontCharset
		{
			public readonly int refNumber;
			private readonly System.Collections.ArrayList fontItemsList = new System.Collections.ArrayList();
			private int myPosInCharsets;
			private bool alreadyWritten = false;
			private readonly TTFont owner;
			
            public TTFontCharset(TTFont owner)
			{
				this.owner = owner;
				refNumber = owner.refNumGen.getRefNumber();
				// The count before this charset is added, which is the index it gets in
				// owner.charsets.
				myPosInCharsets = owner.charsets.Count;
			}
			
			public virtual FontItem tryAddChar(int uCode)
			{
				
				if (isFull())
				{
					return null;
				}
				
				int glyphIndex = owner.core.getGlyphIndex(uCode);
				
				if (glyphIndex == - 1)
				{
					return null;
				}
				
				java.lang.Integer width = owner.core.tryGetWidth(uCode);
				Err.errN(width);
                FontItem ret;
				// A missing width becomes 0, and refNumber is the owning font's number rather than
				// the charset's.
				fontItemsList.Add(ret = new FontItem(uCode, false, 0, glyphIndex, (width != null ? width.intValue() : 0), owner.fontRefNumber));

			    return ret;
			}
			
			public virtual bool isFull()
			{
				return fontItemsList.Count == CHARSET_SIZE || alreadyWritten;
			}
			
			private void  writeFont(ByteBufferBuilder writer)
			{
				
				ByteBufferBuilder cchars = new ByteBufferBuilder();
				
				// Defines /F plus the font number from this charset's CMap and descendant list;
				// each charset redefines that same name with one more descendant.
				cchars.append("/F" + owner.fontRefNumber);
				cchars.append(" /CMap" + refNumber);
				cchars.append(" [");
				
				// this font have to contain all previous descend entries, because
				// fonts are embedded - missing descendant fonts are ignored by reader
				for (int i = 0; i <= myPosInCharsets; i++)
				{
				    var charset = (TTFontCharset)owner.charsets[i];
				    if (charset == null)
				    {
				        Err.info("charsets entry was null");
				        continue;
				    }
				    // For the third charset (position 2), the array lists the /DESCF entries of
				    // charsets 0, 1 and 2, in that order.
				    cchars.append(" /DESCF" + charset.refNumber);
				}
				
				cchars.append(" ]");
				cchars.append(" composefont" + " pop\n\n");
				
				writer.append(cchars.dispose());
			}

			public virtual void  write(ByteBufferBuilder writer)
			{
                if (alreadyWritten)
                    return;

			    FontItem[] glyphs = (FontItem[]) fontItemsList.ToArray(typeof(FontItem));
				Err.errN(glyphs);
				
				// Sorted by ascending glyph index before the Type 42 font and the CMap are both
				// built from this array.
				Sorter.sort(glyphs, new MyComparator());
				T42Font t42Font = T42Font.create(refNumber, owner.core, glyphs);
				
				writer.append(t42Font.generate(owner.useDeflate));
				
				CMap cmap;
				
				// The first charset gets a standalone CMap; later ones also pass their one-based
				// position and the previous charset's reference number.
				if (myPosInCharsets == 0)
				{
					cmap = CMap.create(refNumber, glyphs);
				}
				else
				{
					TTFontCharset prevCharS = (TTFontCharset) owner.charsets[(myPosInCharsets - 1)];
					Err.errN(prevCharS);
					
					cmap = CMap.create(refNumber, glyphs, myPosInCharsets + 1, prevCharS.refNumber);
				}
				
				writer.append(cmap.generate(owner.useDeflate));
				
				writeFont(writer);
				
				alreadyWritten = true;
			}
		}
		
		private class MyComparator : FullComparator
		{
			public virtual int compare(System.Object o1, System.Object o2)
			{
				
				// Any pair that is not two FontItems compares as equal; otherwise the sign follows
				// the difference of the glyph indices.
				if (!(o1 is FontItem) || !(o2 is FontItem))
				{
					return 0;
				}
				
				int gi1 = ((FontItem) o1).glyphIndex;
				int gi2 = ((FontItem) o2).glyphIndex;
				
				return gi1 - gi2;
			}
		}
	}
}
