/*
 * Decodes one byte from an RTF extended charset into a char. Only charset index 1000 is handled,
 * through the windows-1256 code page, and any other index yields '?'.
 */
using System;
using System.Text;
using genrap.rtfimporter.intf;

namespace genrap.ui.host.dotnet.rtfcharsets {
    public class ExtendedCharDecoderImpl : ExtendedCharDecoder {
        private Encoding arabicEncoding = Encoding.GetEncoding("windows-1256");

        public override char decode(int input, int charsetIndex) {
            Encoding encoding;
            if (charsetIndex == 1000) {
                encoding = arabicEncoding;
            } else {
                return '?';
            }
            // The checked cast throws OverflowException for input outside 0 to 255, and nothing
            // here catches it.
            byte[] arr = new byte[] {checked((byte)input)};
            String str = encoding.GetString(arr);
            if (str.Length > 0) {
                return str[0];
            }
            return '?';
        }
    }
}
