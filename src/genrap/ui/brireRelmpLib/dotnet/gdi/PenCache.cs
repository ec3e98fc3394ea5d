/*
 * Keeps one GDI geometric pen per line style, width and colour and selects it into a device
 * context when any of the three differs from the previous setPen. Styles map to the PS_ constants
 * of Win32Gdi. Pens are created through Win32Gdi.createPen, with the colour converted by
 * ColorCache.mkBGR. dispose selects the stock black pen, deletes every cached pen and leaves the
 * dictionary null, so no call may follow it.
 */
using System;
using System.Collections;
using genrap.renderschema;
using System.Collections.Specialized;
using ocean.common;
using static ocean.common.Err;

namespace genrap.ui.brireRelmpLib.dotnet.gdi { 
	public class PenCache { 
		
		private readonly Monitor cacheSync = new Monitor();
		private IDictionary cache;
		private LineStyle lastStyle;
		private int lastThick;
		private String lastColor;
		
		public PenCache() { 
			this.cache = new HybridDictionary();
		}
		
		/// <summary>
		/// A width of -1 and null style and colour make the next setPen select again.
		/// </summary>
		public void resetLast() { 
			this.lastStyle = null;
			this.lastThick = -1;
			this.lastColor = null;
		}
		
		public void setPen(IntPtr hdc, LineStyle style, int thick, String color) { 
			int psStyle;
			lock(cacheSync) { 
				if (style != lastStyle || 
						thick != lastThick || 
						color != lastColor) { 
					lastStyle = style;
					lastThick = thick;
					lastColor = color;
					psStyle = getStyle(style);
					Win32Gdi.SelectObject(hdc, cachePen(psStyle, thick, color));
				}
			}
		}
		
		private IntPtr cachePen(int psStyle, int thick, String color) { 
			String key = mkPenKey(psStyle, thick, color);
			Object o = cache[key];
			if (o != null) { 
				return (IntPtr)o;
			}
			
			int mycol = ColorCache.mkBGR(color);
			// A width of 0 or less is drawn as 1. The key keeps the requested width, so 0 and 1
			// get separate entries holding equal pens.
			thick = Math.Max(1, thick); 
			IntPtr pen = Win32Gdi.createPen(psStyle, thick, mycol);
			cache[key] = pen;
			return pen;
		}
		
		public void dispose(IntPtr hdc) { 
			lock(cacheSync) { 
				Win32Gdi.setDefaultPen(hdc);
				IDictionaryEnumerator enumerator = cache.GetEnumerator();
				while(enumerator.MoveNext()) { 
					IntPtr penHandle = (IntPtr)enumerator.Value;
					Win32Gdi.DeleteObject(penHandle);
				}
				cache.Clear();
				cache = null;
			}
		}
		
		/// <summary>
		/// A style that is not solid, dotted, dashed or dot-dash throws.
		/// </summary>
		private static int getStyle(LineStyle style) { 
			if(style.isSolid()) { 
				return Win32Gdi.PS_SOLID;
			} else if (style.isDotted()) { 
				return Win32Gdi.PS_DOT;
			} else if (style.isDashed()) {
				return Win32Gdi.PS_DASH;
			} else if (style.isDotdash()) {
				return Win32Gdi.PS_DASHDOT;
			} else { 
				throw err();
			}
		}	

		/// <summary>
		/// The key is the colour string followed by the style and the width, each as one char. For
		/// example, "#000000" with PS_DASH and width 2 gives the colour followed by the chars with
		/// codes 1 and 2.
		/// </summary>
		private static String mkPenKey(int psStyle, int thick, String color) { 
			return String.Concat(color, (char)psStyle, (char)thick);
		}
	}
}
