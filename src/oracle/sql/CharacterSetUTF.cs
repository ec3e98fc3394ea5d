/*
 * Converts Java strings to and from a UTF-8 form in which each 16-bit char is encoded on its own.
 * A character outside the 16-bit range is therefore written as two three-byte surrogate sequences,
 * six bytes in total. Lead bytes with high nibble 15 are rejected. A 16-entry table gives the
 * sequence length from a lead byte's high nibble, and decode widens a three-byte high surrogate to
 * six bytes when enough input remains. Surrogate pairs move between decode and encode packed into
 * one int, high surrogate on top. rep 2 lets convert pass same-representation bytes through
 * unchanged.
 */
using java.lang;
namespace oracle.sql
{
   using java.io;
   using java.sql;

   using oracle.gss.util;

   [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetUTF : CharacterSet, CharacterRepConstants
   {
      /// <summary>
      /// Maps a lead byte's high nibble to its sequence length. The value 0, which includes nibble
      /// 15, marks an invalid lead.
      /// </summary>
      private static int[] m_byteLen;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetUTF(int charsetId) : base(charsetId)
      {
         // Tag 2 is also recognised by CharacterSetByte, which decodes rep-2 input directly.
         this.rep = 2;
      }
   
      public override bool isLossyFrom(CharacterSet other)
      {
         bool lossy;
         // Lossless only from charsets that report themselves as Unicode.
         if (other.isUnicode())
            lossy = false;
         else
            lossy = true;
         return lossy;
      }
   
      public override bool isConvertibleFrom(CharacterSet other)
      {
         int convertible;
         // Sources with rep above 1024, as CharacterSetUnknown sets it, are not convertible.
         if (other.rep > 1024)
            convertible = 0;
         else
            convertible = 1;
         return convertible != 0;
      }
   
      public override bool isUnicode()
      {
         return true;
      }
   
      public override string toStringWithReplacement(sbyte[] bytes, int offset, int count)
      {
         string result;
         try
         {
            // Each input byte yields at most one char, so the full input length is enough for any
            // slice of it.
            char[] chars = new char[bytes.Length];
            int length = CharacterSet.UTFToJavaChar(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPLACEMENT);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // Malformed input gives an empty string on the replacement path.
            result = "";
         }
         return result;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override string toString(sbyte[] bytes, int offset, int count)
      {
         string result;
         try
         {
            char[] chars = new char[bytes.Length];
            int length = CharacterSet.UTFToJavaChar(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // Strict decoding reports malformed input as SQL error 17037.
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
            result = "";
         }
         return result;
      }
   
      public override sbyte[] convertWithReplacement(string text)
      {
         return CharacterSet.stringToUTF(text);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(string text)
      {
         return CharacterSet.stringToUTF(text);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count)
      {
         sbyte[] result;
         // Input already in rep 2 is reused or copied without decoding.
         if (source.rep == 2)
            result = CharacterSet.useOrCopy(bytes, offset, count);
         else
         {
            string text = source.toString(bytes, offset, count);
            result = CharacterSet.stringToUTF(text);
         }
         return result;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal override int decode(CharacterWalker walker)
      {
         sbyte[] bytes = walker.bytes;
         int next = walker.next;
         int end = walker.end;
         // At least one byte must remain before end.
         if (next >= end)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         int lead = bytes[next];
         // For lead 0xE2, read as -30, the nibble is 14 and the length is 3. A lead 0xF0 has
         // nibble 15, maps to 0, and is rejected below.
         int byteLength = CharacterSetUTF.m_byteLen[(lead >> 4) & 15];
         // Rejects a continuation byte used as a lead, and a sequence whose last byte would lie at
         // or past end.
         if (byteLength == 0 || next + (byteLength - 1) >= end)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         // Lead 0xED (-19) with a second byte of at least 0xA0 (-96) encodes a high surrogate.
         // With six bytes available, the low surrogate is taken as well. For example, ED A0 BD ED
         // B8 80 decodes as one pair for U+1F600. With fewer bytes left, only the three are read.
         if (byteLength == 3)
         {
            int second = bytes[next + 1];
            if (lead == -19 && second >= -96 && next + 5 < end)
               byteLength = 6;
         }
         try
         {
            char[] chars = new char[2];
            int charCount = CharacterSet.UTFToJavaChar(bytes, next, byteLength, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
            // The walker advances by three or six bytes only after conversion succeeds.
            walker.next += byteLength;
            if (charCount == 1)
            {
               return chars[0];
            }
            // A pair comes back as high surrogate << 16 | low surrogate, which is the form encode
            // expects.
            return (chars[0] << 16) | chars[1];
         }
         catch (java.io.UTFDataFormatException)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
            return 0;
         }
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal override void encode(CharacterBuffer buffer, int codePoint)
      {
         int written;
         // Set bits above the low 16 indicate a packed surrogate pair.
         if ((codePoint & -65536) != 0)
         {
            // Each surrogate takes three bytes in this form, so six are reserved.
            CharacterSet.need(buffer, 6);
            char[] chars = new char[2];
            chars[0] = (char) (codePoint >> 16);
            chars[1] = (char) codePoint;
            written = CharacterSet.javaCharsToUTF(chars, 0, 2, buffer.bytes, buffer.next);
         }
         else
         {
            CharacterSet.need(buffer, 3);
            char[] chars = new char[1];
            chars[0] = (char) codePoint;
            written = CharacterSet.javaCharsToUTF(chars, 0, 1, buffer.bytes, buffer.next);
         }
         // Advances by the byte count the helper reports.
         buffer.next += written;
      }
   
      private static int getUTFByteLength(sbyte lead)
      {
         return CharacterSetUTF.m_byteLen[(lead >> 4) & 15];
      }
   
      /// <summary>
      /// Applies the same test as decode: lead 0xED with second byte 0xA0 or above.
      /// </summary>
      private static bool isHiSurrogate(sbyte lead, sbyte second)
      {
         bool result;
         if (lead != -19 || second < -96)
            result = false;
         else
         {
            result = true;
         }
         return result;
      }

      [com.ms.vjsharp.cor.JavaFlags(8)]
      static CharacterSetUTF()
      {
         try
         {
            // Nibbles 0 to 7 mean one byte, 12 and 13 two, and 14 three. Nibbles 8 to 11 and 15
            // stay 0.
            int[] byteLen = new int[16];
            byteLen[0] = 1;
            byteLen[1] = 1;
            byteLen[2] = 1;
            byteLen[3] = 1;
            byteLen[4] = 1;
            byteLen[5] = 1;
            byteLen[6] = 1;
            byteLen[7] = 1;
            byteLen[12] = 2;
            byteLen[13] = 2;
            byteLen[14] = 3;
            CharacterSetUTF.m_byteLen = byteLen;
         }
         catch (System.Exception exception)
         {
            // A failure while building the table is rethrown as an initializer error.
            java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(exception));
         }
      }
   }
}
