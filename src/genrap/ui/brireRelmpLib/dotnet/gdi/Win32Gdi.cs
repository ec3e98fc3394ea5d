/*
 * Static wrapper over gdi32 and user32 for drawing on a device context. It holds the P/Invoke
 * declarations and the Win32 constants they need. Its helpers select stock objects, build
 * geometric pens and fonts, fill or invert rectangles and read a printer's physical page offsets.
 * The nested LOGBRUSH, POINT and RECT classes use sequential layout so they marshal as the
 * matching Win32 structures. Colour arguments are BGR integers of the kind ColorCache.mkBGR
 * produces.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using zalvoza.ocean.geom; 

namespace genrap.ui.brireRelmpLib.dotnet.gdi {
	/// <summary>
	/// Skips the runtime's code-access security check on each native call.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	public class Win32Gdi {
		private const uint FALSE = 0;
		private const uint TRUE = 1;
		private const int R2_XORPEN = 7;
		private const int WHITE_BRUSH = 0;
		
		private const int FW_BOLD = 700;
		private const int FW_NORMAL = 400;
		private const int DEFAULT_CHARSET = 1;
		private const int OUT_DEFAULT_PRECIS = 0;
		private const int CLIP_DEFAULT_PRECIS = 0;
		private const int DEFAULT_QUALITY = 0;
		private const int PROOF_QUALITY = 2;
		private const int FF_DONTCARE = 0;
		
		/// <summary>
		/// For SetBkMode, so text drawing leaves the background untouched. TA_BASELINE makes the
		/// text origin refer to the baseline.
		/// </summary>
		public const int TRANSPARENT = 1;
		public const int TA_BASELINE = 0x18;
		
		public const int PS_SOLID = 0;
		public const int PS_DASH = 1;
		public const int PS_DOT = 2;
		public const int PS_DASHDOT = 3;
		public const int PS_NULL = 5;
		/// <summary>
		/// createPen ORs these with the line style: a geometric pen whose ends extend as square
		/// caps and whose corners are bevelled.
		/// </summary>
		private const int PS_GEOMETRIC = 0x00010000;
		private const int PS_ENDCAP_SQUARE = 0x00000100;
		private const int PS_JOIN_BEVEL = 0x00001000;
		private const int BS_SOLID = 0;
		private const int GRAY_BRUSH = 2;
		private const int BLACK_PEN = 7;
		private const int SYSTEM_FONT = 13;
		/// <summary>
		/// GetDeviceCaps indices for the distance, in device units, from the physical page edge to
		/// the printable area.
		/// </summary>
		private const int PHYSICALOFFSETX = 112;
		private const int PHYSICALOFFSETY = 113;


		[DllImport("gdi32.dll", EntryPoint="SetROP2")]
		private static extern int SetROP2 (IntPtr hdc,         int fnDrawMode);
		
		[DllImport("gdi32.dll", EntryPoint="Rectangle")]
		public static extern bool Rectangle (IntPtr hdc, int ulCornerX, int ulCornerY, 
													int  lrCornerX, int  lrCornerY);
		
		[DllImport("gdi32.dll", EntryPoint="GetStockObject")]
		private static extern IntPtr GetStockObject(int  fnObject);

		/// <summary>
		/// crColor is a COLORREF, with red in the low byte.
		/// </summary>
		[DllImport("gdi32", EntryPoint="CreateSolidBrush")]
		public extern static IntPtr CreateSolidBrush(int  crColor);
		
		/// <summary>
		/// RECT is a class, so it is passed as the pointer the API expects, and [In] keeps it from
		/// being copied back.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="FillRect")]
		private static extern int FillRect(IntPtr hdc, [In()] RECT r, IntPtr hbrush);
			
		[DllImport("user32.dll", EntryPoint="InvertRect")]
		private static extern int InvertRect(IntPtr hdc, [In]RECT r);
		
		[DllImport("gdi32", EntryPoint="CreatePen")]
		public extern static IntPtr CreatePen (int nPenStyle, 
													int nWidth,  
													int crColor);
		
		[DllImport("gdi32", EntryPoint="ExtCreatePen")]
		private extern static IntPtr ExtCreatePen(int dwPenStyle,
												int dwWidth,
												LOGBRUSH lplb,
												int dwStyleCount,
												int[] lpStyle);
		
		[DllImport("gdi32", EntryPoint="MoveToEx")]
		public static extern int MoveToEx (IntPtr hdc,
													int x,
													int y,
													POINT  lastPoint);
		
		[DllImport("gdi32", EntryPoint="LineTo")]
		public extern static int LineTo (IntPtr hdc,  
													int x,
													int  y);
		
		[DllImport("gdi32.dll", EntryPoint="CreateFont")]
		private static extern IntPtr CreateFont(int nHeight,                // height of font 
												int nWidth,                 // average character width 
												int nEscapement,            // angle of escapement 
												int nOrientation,           // base-line orientation angle 
												int fnWeight,               // font weight 
												uint fdwItalic,             // italic attribute flag 
												uint fdwUnderline,          // underline attribute flag 
												uint fdwStrikeOut,          // strikeout attribute flag 
												uint fdwCharSet,            // character set identifier 
												uint fdwOutputPrecision,    // output precision 
												uint fdwClipPrecision,      // clipping precision 
												uint fdwQuality,            // output quality 
												uint fdwPitchAndFamily,     // pitch and family 
												String lpszFace );          // pointer to typeface name string 
		
		[DllImport("gdi32.dll", EntryPoint="AngleArc")]
		public extern static bool AngleArc(IntPtr hdc, int x, int y, int dwRadius, 
											float eStartAngle, float eSweepAngle);
		
		[DllImport("gdi32.dll", EntryPoint="StrokeAndFillPath")]
		public extern static bool StrokeAndFillPath(IntPtr hdc);
		
		[DllImport("gdi32.dll", EntryPoint="EndPath")]
		public extern static bool EndPath(IntPtr hdc);
		
		[DllImport("gdi32.dll", EntryPoint="BeginPath")]
		public extern static bool BeginPath(IntPtr hdc);

		[DllImport("gdi32.dll", EntryPoint="DeleteObject")]
		public extern static bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll", EntryPoint="SelectObject")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj );
		
		[DllImport("gdi32.dll", EntryPoint="GetDC")]
		private static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("gdi32.dll", EntryPoint="ReleaseDC")]
		private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
		
		/// <summary>
		/// With CharSet.Unicode the string is passed as UTF-16, and cbString is the number of
		/// characters.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="TextOut", CharSet=CharSet.Unicode)]
		public static extern bool TextOut (IntPtr hdc, int nXStart, int nYStart, String lpString, 
											int cbString);

		[DllImport("gdi32.dll", EntryPoint="SetBkMode")]
		public static extern bool SetBkMode(IntPtr hdc, int iMode);

		[DllImport("gdi32.dll", EntryPoint="SetTextAlign")]
		public static extern bool SetTextAlign(IntPtr hdc, uint fMode);

		[DllImport("gdi32.dll", EntryPoint="SetTextColor")]
		public static extern int SetTextColor(IntPtr hdc, int crColor);
		
		[DllImport("gdi32.dll", EntryPoint="GetDeviceCaps")]
		private static extern int GetDeviceCaps(IntPtr hdc, int capindex);
		
		/// <summary>
		/// Private constructor: only static members are used.
		/// </summary>
		private Win32Gdi() { }
		
		/// <summary>
		/// Selects the stock gray brush so that a brush about to be deleted is no longer held by
		/// the context.
		/// </summary>
		public static void setDefaultBrush(IntPtr hdc) { 
        	IntPtr hPen = GetStockObject(GRAY_BRUSH);
			SelectObject(hdc, hPen);		
		}
	
		/// <summary>
		/// Selects the stock black pen before cached pens are deleted.
		/// </summary>
		public static void setDefaultPen(IntPtr hdc) { 
        	IntPtr hPen = GetStockObject(BLACK_PEN);
			SelectObject(hdc, hPen);		
		}

		/// <summary>
		/// Selects the stock system font before cached fonts are deleted.
		/// </summary>
		public static void setDefaultFont(IntPtr hdc) { 
			IntPtr font = GetStockObject(SYSTEM_FONT);
			SelectObject(hdc, font);
		}
	
		/// <summary>
		/// Coordinates are truncated toward zero: (10.7, 5.2) to (20.9, 8.8) becomes 10,5 to 20,8.
		/// FillRect leaves the right and bottom edges unfilled.
		/// </summary>
		public static void fillRect(IntPtr hdc, RectangleF r, 
								IntPtr hbrush) { 
			FillRect(hdc, new RECT((int)r.X, (int)r.Y, 
					(int)r.Right, (int)r.Bottom), hbrush);
		}
		
		public static void invertRect(IntPtr hdc, RectangleF r) { 
		    InvertRect(hdc, new RECT((int)r.X, (int)r.Y, 
					(int)r.Right, (int)r.Bottom));
		}
		
		public static void invertOnGraphics(Graphics g, RectInt r) { 
			// Mono has no gdi32 to invert with: the area is darkened by half instead.
			if (Environment.OSVersion.Platform == PlatformID.Unix) {
				// Width and height come from the far corner: x 10 and getSecX 30 give 20 pixels.
				using (SolidBrush b = new SolidBrush(Color.FromArgb(128, 0, 0, 0))) g.FillRectangle(b, r.x, r.y, r.getSecX() - r.x, r.getSecY() - r.y);
				return;
			}
			// Between GetHdc and ReleaseHdc the Graphics must not be drawn on, so the native
			// inversion sits alone between the two calls.
			IntPtr hdc = default(IntPtr);
			hdc = g.GetHdc();
			InvertRect(hdc, new RECT(r.x, r.y, r.getSecX(), r.getSecY()));
			g.ReleaseHdc(hdc);
		}
				
		/// <summary>
		/// The pen's brush is solid in the given colour, and no custom dash array is passed (count
		/// 0, null array).
		/// </summary>
		public static IntPtr createPen(int psStyle, int nWidth, int crColor) { 
			return ExtCreatePen(PS_GEOMETRIC | PS_ENDCAP_SQUARE | PS_JOIN_BEVEL | psStyle, nWidth, new LOGBRUSH(crColor),
					0, null);
		}
		
		/// <summary>
		/// The height is negated, which CreateFont reads as a character height rather than a cell
		/// height: 12 becomes -12. The weight is 700 for bold and 400 otherwise.
		/// </summary>
		public static IntPtr createFont(String fontName, int fontHeight, bool bold, 
										bool italic) { 
			int weight = bold ? FW_BOLD : FW_NORMAL;
			uint ita = italic ? (uint) 1 : (uint) 0;
			return Win32Gdi.CreateFont(0 - fontHeight, 0, 0, 0, weight, ita, 0, 0, 
									DEFAULT_CHARSET, OUT_DEFAULT_PRECIS,
									CLIP_DEFAULT_PRECIS,
									PROOF_QUALITY,
									FF_DONTCARE, fontName);
		}
		
		/// <summary>
		/// Horizontal and vertical offsets of the printable area, in device units.
		/// </summary>
		public static int getHardMarginLeft(IntPtr hdc) { 
			return GetDeviceCaps(hdc, PHYSICALOFFSETX);
		}
		public static int getHardMarginTop(IntPtr hdc) { 
			return GetDeviceCaps(hdc, PHYSICALOFFSETY);
		}
		 
		/// <summary>
		/// Fields follow the Win32 order of style, colour and hatch. The one-argument form gives a
		/// solid brush, for which the hatch is ignored.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private class LOGBRUSH {
			private readonly uint lbStyle = BS_SOLID;
			private readonly int lbColor;
   			private readonly int lbHatch;
			
			public LOGBRUSH(int lbColor) { 
				this.lbColor = lbColor;
				this.lbHatch = 0;
			}

			public LOGBRUSH(uint lbStyle, int lbColor, int lbHatch) { 
				this.lbStyle = lbStyle;
				this.lbColor = lbColor;
				this.lbHatch = lbHatch;
			}
		}

		/// <summary>
		/// Two ints, x then y, laid out as the Win32 POINT.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class POINT {
			private readonly int x;
   			private readonly int y;

			public POINT(int x, int y) { 
				this.x = x;
				this.y = y;
			}
		}

		/// <summary>
		/// Left, top, right and bottom in the Win32 order, where right and bottom are exclusive.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private class RECT {
			public readonly int left;
			public readonly int top;
			public readonly int right;
			public readonly int bottom;

			public RECT(int left, int top, int right, int bottom) { 
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}
		}
	}	
}
