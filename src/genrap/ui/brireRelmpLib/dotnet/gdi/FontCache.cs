/*
 * Keeps one GDI font per name, height, bold and italic combination and selects it into a device
 * context. The selection is skipped when all four values match the previous setFont. Fonts are
 * created on first use through Win32Gdi.createFont, stored under a short string key, and all
 * deleted in dispose. dispose first selects the stock system font and leaves the dictionary null,
 * so it must come last.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Specialized;
using ocean.common;

namespace genrap.ui.brireRelmpLib.dotnet.gdi { 
	public class FontCache { 
		
		private readonly Monitor cacheSync = new Monitor();
		private IDictionary cache;
		private String lastName;
		private int lastHeight;
		private bool lastBold;
		private bool lastItalic;
		
		public FontCache() { 
			this.cache = new HybridDictionary();
		}
		
		/// <summary>
		/// A height of -1 and a null name make the next setFont for any real font select again.
		/// </summary>
		public void resetLast() { 
			this.lastName = null;
			this.lastHeight = -1;
			this.lastBold = false;
			this.lastItalic = false;
		}
		
		public void setFont(IntPtr hdc, String name, int height, bool bold, bool italic) { 
			lock(cacheSync) { 
				if (name != this.lastName || height != this.lastHeight || 
						bold != this.lastBold || italic != lastItalic) { 
					this.lastName = name;
					this.lastHeight = height;
					this.lastBold = bold;
					this.lastItalic = italic;
					Win32Gdi.SelectObject(hdc, cacheFont(name, height, bold, italic));
				}
			}
		}
		
		private IntPtr cacheFont(String name, int height, bool bold, bool italic) { 
			String key = mkFontKey(name, height, bold, italic);
			Object o = cache[key];
			if (o != null) { 
				return (IntPtr)o;
			}
			
			IntPtr font = Win32Gdi.createFont(name, height, bold, italic);
			cache[key] = font;
			return font;
		}
		
		 public void dispose(IntPtr hdc) { 
		 	lock(cacheSync) { 
				Win32Gdi.setDefaultFont(hdc);
				IDictionaryEnumerator enumerator = cache.GetEnumerator();
				while(enumerator.MoveNext()) { 
					IntPtr fontHandle = (IntPtr)enumerator.Value;
					Win32Gdi.DeleteObject(fontHandle);
				}
				cache.Clear();
				cache = null;
			}
		}
		
		/// <summary>
		/// The key is a style letter (a bold italic, b bold, c italic, d plain), then the height
		/// cast to one char, then the name. For example, bold, 12, "Arial" gives b, the char with
		/// code 12, then Arial. The cast keeps only the low 16 bits of the height.
		/// </summary>
		private static String mkFontKey(String font, int height, bool bold, bool italic) { 
			String b;
			if(bold) { 
				b = italic ? "a" : "b";
			} else { 
				b = italic ? "c" : "d";
			}
			
			return b + ((char)height) + font;
		}
	}
}
