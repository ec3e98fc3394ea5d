/*
 * Turns "#rrggbb" colour strings into the BGR integers GDI takes and sets a context's text colour,
 * skipping the call when the string matches the last one set.
 */
using System;
using System.Globalization;
using ocean.common;
using static ocean.common.Err;

namespace genrap.ui.brireRelmpLib.dotnet.gdi { 
	public class ColorCache { 
		private string lastColor;
		private Monitor sync = new Monitor();
		
		public ColorCache() { 
		}
		
		public void resetLast() { 
			lock(sync) { 
				lastColor = null;
			}
		}
		
		public void setTextColor(IntPtr hdc, String color) { 
			lock(sync) { 
				if (color != lastColor) { 
					lastColor = color;
					Win32Gdi.SetTextColor(hdc, mkBGR(color));
				}
			}
		}
		
		public static int mkBGR(String color) { 
			int r, g, b;
			// Any other form, such as "#fff" or a name, throws. Non-hex digits in the
			// seven-character form are caught and rethrown with the same message.
			if (color[0] == '#' && color.Length == 7) { 
				try { 
					r = int.Parse(color.Substring(1, 2), NumberStyles.HexNumber);
					g = int.Parse(color.Substring(3, 2), NumberStyles.HexNumber);
					b = int.Parse(color.Substring(5, 2), NumberStyles.HexNumber);
					// Red goes in the low byte: "#102030" gives 0x302010.
					return b << 16 | g << 8 | r;
				} catch { 
					throw err("Invalid color format = " + color);
				}
			} else { 
				throw err("Invalid color format = " + color);
			}
		}
	}
}
