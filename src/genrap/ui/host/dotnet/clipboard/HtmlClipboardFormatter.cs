/*
 * Wraps an HTML string in the clipboard's HTML Format header, whose StartFragment and EndFragment
 * fields give the fragment's byte offsets while StartHTML and EndHTML are -1. The fragment's UTF-8
 * bytes are turned back into a string with the default ANSI code page and placed between comment
 * markers.
 */
using System;
using System.Text;

namespace genrap.ui.host.dotnet.clipboard
{
    public class HtmlClipboardFormatter
    {
        const int numberSize = 10;
        static string fillWithZeros(long a)
        {
            string s = a.ToString();
            if (s.Length > numberSize)
                throw new Exception("HTML too large");
            while(s.Length<numberSize)
                s = "0" + s;
            return s;
        }
        static string byteArrayToStringUsingDefaultANSICodePage(byte[] b)
        {
            char[] c = Encoding.Default.GetChars(b);
            return new String(c);
        }
        public static string format(string html)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] fragment = utf8.GetBytes(html);
            long fragmentLength = fragment.Length;
            
            string s = byteArrayToStringUsingDefaultANSICodePage(fragment);
            
            string header = "Version:0.9\r\n" +
                              "StartHTML:-1\r\n" +
                              "EndHTML:-1\r\n" +
                              "StartFragment:";
            string fmid =     "\r\nEndFragment:";
            string fstart =             "\r\n<!--StartFragment-->\r\n";
            string fend = "<!--EndFragment-->";
            // The fixed header pieces are 53 + 14 + 24 characters, plus 20 for the two ten-digit
            // numbers, so the fragment starts at 111. An HTML of 9 UTF-8 bytes therefore ends at
            // 120. This fixed width is why fillWithZeros pads to exactly ten digits and throws
            // beyond that.
            long fragmentStart = header.Length + fmid.Length + fstart.Length + 20;
            long fragmentEnd =fragmentStart+ fragmentLength;
            return header + fillWithZeros(fragmentStart) + fmid + fillWithZeros(fragmentEnd)+ fstart + s  + fend;
        }
    }
}
