/*
 * Builds the 65536-bit set of UTF-16 code units a font can display, for
 * FontMetricsRetriever.canDisplay. On Windows, one gdi32 GetGlyphIndices call returns a glyph
 * index for every code unit. Each index is marked displayable unless it is 0 or 0xFFFF.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using ocean.common;
    using java = java;
    public class GlyphIndeces {
        // * GDI32.DLL
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "SelectObject")]
        private static extern System.IntPtr SelectObject(System.IntPtr hdc, System.IntPtr hgdiobj);
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern System.IntPtr DeleteObject(System.IntPtr hgdiobj);
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "GetGlyphIndices", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int GetGlyphIndices(System.IntPtr hdc, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpstr, int c, short[] pgi, int fl);
        public static   CompressedBitArray canDisplayChar(System.Drawing.Graphics graphics, System.Drawing.Font font) {
            // Mono has no gdi32 glyph lookup; its text drawing falls back to another font per
            // glyph, so every character counts as displayable there.
            if(System.Environment.OSVersion.Platform == System.PlatformID.Unix) {
                short[] all = new short[65536];
                for(int i = 0; i < all.Length; i = checked(i + 1))
                    all[i] = 1;
                return convert(all);
            }
            // The HDC from GetHdc must go back through ReleaseHdc before the Graphics is used
            // again, and the HFONT from ToHfont is a GDI handle owned here, hence DeleteObject;
            // both happen only after the indices are read.
            System.IntPtr hDC = graphics.GetHdc();
            System.IntPtr hFont = font.ToHfont();
            SelectObject(hDC, hFont);
            // Holds every code unit from 0 to 65535 in order, so glyphGrids[i] is the index for
            // character i and convert can use i as the key.
            string chars = createAllChars();
            int charCount = chars.Length;
            short[] glyphGrids = new short[charCount];
            GetGlyphIndices(hDC, chars, charCount, glyphGrids, 65535);
            CompressedBitArray rtcode = convert(glyphGrids);
            DeleteObject(hFont);
            graphics.ReleaseHdc(hDC);
            return rtcode;
        }
        /// <summary>
        /// Both callers pass 65536 entries, a multiple of 32 as CompressedBitArray requires.
        /// </summary>
        private static   CompressedBitArray convert(short[] rtcode) {
            CompressedBitArray arr = new CompressedBitArray(rtcode.Length);
            for(int i = 0; i < rtcode.Length; i = checked(i + 1))
                arr.put(i, rtcode[i] != 0 && rtcode[i] != unchecked((short)0xFFFF));
            return arr;
        }
        private static   string createAllChars() {
            int maxChar = 65536;
            java.lang.StringBuffer buffer = new java.lang.StringBuffer(maxChar);
            for(int i = 0; i < maxChar; i = checked(i + 1))
                buffer.append(checked((char)i));
            return buffer.ToString();
        }
    }
}
