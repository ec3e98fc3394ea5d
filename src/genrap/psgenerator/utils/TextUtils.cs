/*
 * Extends the pdf generator's TextUtils with integer rounding to a decimal string and two layouts
 * for byte data. One layout breaks lines every width bytes. The other wraps ASCII85 blocks in <~
 * and ~>, one block per line. Integer digits are found by a binary search in a descending table of
 * powers of ten, followed by repeated division, with no number formatting call. The
 * ByteArrayContainer overloads copy count bytes into an exact array and delegate to the sbyte[]
 * forms.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.pdfgenerator.utils;
using System;

namespace genrap.psgenerator.utils
{
    public class TextUtils : genrap.pdfgenerator.utils.TextUtils
    {
        /// <summary>
        /// Indexed by digit value, so digits[3] is '3'.
        /// </summary>
        private static readonly char[] digits = new[]{'0','1','2','3','4','5','6','7','8','9'};
        private static readonly String[] pseudo = new[]{"000000000000000","00000000000000","0000000000000","000000000000","00000000000","0000000000","000000000","00000000","0000000","000000","00000","0000","000","00","0"};
        /// <summary>
        /// 10^18 down to 10^0, so index 18 holds 1 and the index of a number's leading power fixes
        /// its digit count.
        /// </summary>
        private static readonly long[] longPows = new[]{1000000000000000000L,100000000000000000L,10000000000000000L,1000000000000000L,100000000000000L,10000000000000L,1000000000000L,100000000000L,10000000000L,1000000000L,100000000L,10000000L,1000000L,100000L,10000L,1000L,100L,10L,1L};

        /// <summary>
        /// Does round the given double in a fastest and safest way.
        /// </summary>
        public static String intRoundNumber(double d)
        {
            java.lang.StringBuffer b = new java.lang.StringBuffer(20);
            // The sign comes from d before rounding, so -0.4 yields "-0".
            if (d < 0)
                b.append('-');
            long lo = java.lang.Math.abs(java.lang.Math.round(d));
            append(lo, b);
            return b.ToString();
        }

        /// <summary>
        /// Returns the index of the largest power of ten not above arg. Tracing 345: i settles on
        /// 15 (1000) and j on 16 (100); since 1000 &gt; 345, the result is 16. For 0, the result is
        /// 18, which gives the single digit "0".
        /// </summary>
        private static int getIndex(long arg)
        {
            int i = 0;
            int j = longPows.Length - 1;
            while (i + 1 < j)
            {
                int k = (i + j) / 2;
                if (arg - longPows[k] <= 0)
                    i = k;
                else
                    j = k;
            }
            return longPows[i] > arg ? j : i;
        }


        private static void append(long v, java.lang.StringBuffer b)
        {
            // Every lower position is visited, so inner zeros survive: 305 gives 3, then 0, then
            // 5.
            for (int i = getIndex(v); i < longPows.Length; i++)
            {
                long pow = longPows[i];
                long next = v / pow;
                b.append(digits[(int)next]);
                v -= next * pow;
            }
        }

        /// <summary>
        /// Adds line breaks.
        /// </summary>
        /// <param name="bContainer">Bytes container.</param>
        /// <param name="width">New line every width bytes.</param>
        public static ByteArrayContainer addLB(ByteArrayContainer bContainer, int width)
        {
            int len = bContainer.count;
            if (len < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] bytes = new sbyte[len];
            java.lang.System.arraycopy(bContainer.content, 0, bytes, 0, bContainer.count);
            return addLB(bytes, width);
        }

        /// <summary>
        /// Adds line breaks.
        /// </summary>
        /// <param name="bytes">Bytes array.</param>
        public static ByteArrayContainer addLB(sbyte[] bytes, int width)
        {
            ByteBufferBuilder builder = new ByteBufferBuilder();
            int i = 0;
            // The strict < leaves a final full chunk to the tail without a trailing newline. For
            // example, 8 bytes at width 4 give "abcd\nefgh", and empty input gives nothing.
            while (i + width < bytes.Length)
            {
                int len = width;
                if (len < 0)
                    throw new java.lang.NegativeArraySizeException();
                sbyte[] buffer = new sbyte[len];
                java.lang.System.arraycopy(bytes, i, buffer, 0, width);
                builder.append(buffer);
                builder.append('\n');
                i += width;
            }
            int lastLen = bytes.Length - i;
            if (lastLen < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] lastline = new sbyte[lastLen];
            java.lang.System.arraycopy(bytes, i, lastline, 0, lastLen);
            builder.append(lastline);
            return builder.dispose();
        }

        /// <summary>
        /// Splits ASCII85 encoded text to (maxWidth + 4) long blocks.
        /// </summary>
        /// <param name="bContainer">Bytes container.</param>
        public static ByteArrayContainer splitedASCII85String(ByteArrayContainer bContainer, int maxWidth)
        {
            int len = bContainer.count;
            if (len < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] bytes = new sbyte[len];
            java.lang.System.arraycopy(bContainer.content, 0, bytes, 0, bContainer.count);
            return splitedASCII85String(bytes, maxWidth);
        }

        /// <summary>
        /// Splits ASCII85 encoded text to (maxWidth + 4) long blocks.
        /// </summary>
        /// <param name="bytes">Bytes array.</param>
        public static ByteArrayContainer splitedASCII85String(sbyte[] bytes, int maxWidth)
        {
            // Rounds maxWidth down to whole five-digit groups, so block breaks fall between
            // groups. For example, maxWidth 72 gives w = 70, and each line is 74 characters with
            // its delimiters.
            int w = maxWidth / 5 * 5;
            int len = bytes.Length;
            ByteBufferBuilder builder = new ByteBufferBuilder();
            int i = 0;

            // With 140 bytes and w = 70, the loop writes one block and the tail writes the second.
            // Empty input still yields one "<~~>" line.
            while (i + w < len)
            {
                int arrLen = w;
                if (arrLen < 0)
                    throw new java.lang.NegativeArraySizeException();
                sbyte[] buffer = new sbyte[arrLen];
                java.lang.System.arraycopy(bytes, i, buffer, 0, w);
                builder.append("<~");
                builder.append(buffer);
                builder.append("~>\n");
                i += w;
            }

            int lastLen = len - i;
            if (lastLen < 0)
                throw new java.lang.NegativeArraySizeException();
            sbyte[] lastline = new sbyte[lastLen];
            java.lang.System.arraycopy(bytes, i, lastline, 0, lastLen);
            builder.append("<~");
            builder.append(lastline);
            builder.append("~>\n");

            return builder.dispose();
        }
    }
}
