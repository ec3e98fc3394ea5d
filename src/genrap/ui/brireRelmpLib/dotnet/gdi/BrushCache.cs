/*
 * Keeps one GDI solid brush per colour, keyed by the BGR integer made from a "#rrggbb" string, and
 * selects it into a device context. A repeated setSolidColor with the same string skips the
 * selection. Every public call is serialized on one monitor. dispose selects a stock brush,
 * deletes every cached brush and leaves the dictionary null, so it must be the last call on the
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using ocean.common;
using static ocean.common.Err;

namespace genrap.ui.brireRelmpLib.dotnet.gdi  { 
	public class BrushCache { 
		private IDictionary cache;
		private string lastColor;
		private IntPtr lastBrush;
		private Monitor sync = new Monitor();

		public BrushCache() { 
			this.cache = new HybridDictionary();
		}

		/// <summary>
		/// Forgets the remembered colour so the next setSolidColor selects again, for use when the
		/// context's selected brush may have been changed elsewhere.
		/// </summary>
		public void resetLast() { 
			lock(sync) { 
				lastColor = null;
				lastBrush = IntPtr.Zero;
			}
		}

		public void setSolidColor(IntPtr hdc, String color) { 
			lock(sync) { 
				// Strings compare by value, so "#FF0000" after "#ff0000" selects again, though
				// both map to the same cached brush.
				if (color != lastColor) { 
					lastColor = color;
					lastBrush = cacheBrush(color);
					Win32Gdi.SelectObject(hdc, lastBrush);
				}
			}
		}
		
		/// <summary>
		/// This leaves the last colour alone, because the brush is not selected into any DC here.
		/// </summary>
		public IntPtr createBrush(String color) { 
			IntPtr ret;
			lock(sync) { 
				ret = cacheBrush(color);
			}
			return ret;
		}

		private IntPtr cacheBrush(String color) { 
			int mycol = ColorCache.mkBGR(color);
			Object o = cache[mycol];
			if (o != null) { 
				return (IntPtr)o;
			}
			IntPtr brush = Win32Gdi.CreateSolidBrush(mycol);
			cache[mycol] = brush;
			return brush;
		}

		public void dispose(IntPtr hdc) { 
			lock(sync) { 
				// The stock brush goes in first so that none of the brushes about to be deleted is
				// still selected in the context.
				Win32Gdi.setDefaultBrush(hdc);
				IDictionaryEnumerator enumerator = cache.GetEnumerator();
				while(enumerator.MoveNext()) { 
					IntPtr brushHandle = (IntPtr)enumerator.Value;
					Win32Gdi.DeleteObject(brushHandle);
				}
				cache.Clear();
				cache = null;
			}
		}
	}
}
