/*
 * Encodes bytes as ASCII85 digit groups without delimiters, either directly or after deflating
 * them. Input that comes in a ByteArrayContainer is first copied into an array of exactly count
 * bytes. encode sends each full four-byte group through convertWord and handles a trailing partial
 * group inline. getDeflatedASCII85Stream compresses into a buffer twice the input size and encodes
 * only the deflated prefix.
 */
using com.ms.vjsharp.cor;
using genrap.pdfgenerator.utils;
using java.lang;

namespace genrap.psgenerator.utils
{
    public partial class ASCII85Encoder
    {
        private const char ASCII85_ZERO = 'z';

        private const char ASCII85_START = '!';

        private ASCII85Encoder()
        {
        }

        [JavaFlags(25)]
        public static ByteArrayContainer encode(ByteArrayContainer bContainer)
        {
            int len = bContainer.count;
            if (len < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] bytes = new sbyte[len];
            java.lang.System.arraycopy(bContainer.content, 0, bytes, 0, bContainer.count);
            return encode(bytes);
        }

        private static sbyte[] convertWord(long word)
        {
            word = word & -1L;
            if (word < 0L)
            {
                word = -word;
            }
            // An all-zero word becomes 'z' followed by four spaces. Every full group therefore
            // stays five bytes long, and the spaces are whitespace, which ASCII85 decoding skips.
            if (word == 0L)
            {
                int len = 5;
                if (len < 0)
                    throw new java.lang.NegativeArraySizeException();
                sbyte[] bytes = new sbyte[len];
                bytes[0] = (sbyte)ASCII85_ZERO;
                bytes[1] = (sbyte)0x20;
                bytes[2] = bytes[1];
                bytes[3] = bytes[1];
                bytes[4] = bytes[2];
                return bytes;
            }
            else
            {
                // Digits come out least significant first and are stored in reverse. Word 1 gives
                // b0 = 1 + 33 = '"' and '!' for the rest, so the output is !!!!". The largest
                // four-byte word, 4294967295, is below 85^5, so five digits always suffice.
                sbyte b0 = (sbyte)(word % 85L + 0x21L);
                word /= 85L;
                sbyte b1 = (sbyte)(word % 85L + 0x21L);
                word /= 85L;
                sbyte b2 = (sbyte)(word % 85L + 0x21L);
                word /= 85L;
                sbyte b3 = (sbyte)(word % 85L + 0x21L);
                word /= 85L;
                sbyte b4 = (sbyte)(word % 85L + 0x21L);
                int len = 5;
                if (len < 0)
                    throw new java.lang.NegativeArraySizeException();
                sbyte[] bytes = new sbyte[len];
                bytes[0] = b4;
                bytes[1] = b3;
                bytes[2] = b2;
                bytes[3] = b1;
                bytes[4] = b0;
                return bytes;
            }
        }

        /// <summary>
        /// The ASCII85 digits of the bytes, without the "<~" and "~>" delimiters: every four bytes
        /// become one group of five; a last group of n bytes is padded with zeros and gives n + 1
        /// digits (never the zero shorthand).
        /// </summary>
        public static ByteArrayContainer encode(sbyte[] bytes)
        {
            ByteBufferBuilder builder = new ByteBufferBuilder();
            // Rounds the length down to a multiple of four; for example, 10 bytes give full = 8
            // and rest = 2.
            int full = bytes.Length - bytes.Length % 4;
            for (int i = 0; i < full; i += 4)
            {
                builder.append(convertWord(toWord(bytes, i, 4)));
            }
            int rest = bytes.Length - full;
            if (rest > 0)
            {
                // The zero-padded word still yields all five digits, most significant in
                // digits[0]. With rest = 2, only the first three are kept.
                long word = toWord(bytes, full, rest);
                sbyte[] digits = new sbyte[5];
                for (int d = 4; d >= 0; d--)
                {
                    digits[d] = (sbyte)(word % 85L + 0x21L);
                    word /= 85L;
                }
                builder.append(digits, rest + 1);
            }
            return builder.dispose();
        }

        /// <summary>
        /// The big-endian value of count bytes from off, padded with zero bytes to four.
        /// </summary>
        private static long toWord(sbyte[] bytes, int off, int count)
        {
            // Masking with 0xFF turns a signed byte into 0..255 before shifting, so byte -1 adds
            // 255 and does not fill the higher bits with ones.
            long word = 0L;
            for (int k = 0; k < 4; k++)
            {
                word = (word << 8) | (k < count ? (long)(bytes[off + k] & 0xFF) : 0L);
            }
            return word;
        }

        public static ByteArrayContainer getDeflatedASCII85Stream(ByteArrayContainer @in)
        {
            int deflated = 0;
            // The output buffer is twice the input count. Only the number of bytes that deflate
            // reports is copied out and encoded.
            int len = 2 * @in.count;
            if (len < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] bytes = new sbyte[len];
            ZipDeflater deflater = new ZipDeflater();
            deflated = deflater.deflate(@in, bytes);
            deflater.end();
            len = deflated;
            if (len < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] deflStr = new sbyte[len];
            java.lang.System.arraycopy(bytes, 0, deflStr, 0, deflated);
            return encode(deflStr);
        }
    }
}
