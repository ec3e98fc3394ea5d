/*
 * Converts Java strings to and from UTF-8 bytes, including four-byte sequences, and steps through
 * UTF-8 one character at a time. A 16-entry table, filled once by the static constructor, gives
 * the sequence length from the high nibble of a lead byte. decode uses that table to bound-check
 * the sequence before handing it to AL32UTF8ToJavaChar. A character outside the 16-bit range
 * travels between decode and encode as a surrogate pair packed into one int, with the high
 * surrogate in the upper 16 bits. rep 6 lets convert pass same-representation bytes straight
 * through.
 */
namespace oracle.sql
{
   using System;

   [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetAL32UTF8 : CharacterSet, CharacterRepConstants
   {
      /// <summary>
      /// Indexed by the high nibble of a lead byte, each entry holds the full sequence length, and
      /// 0 marks nibbles that cannot start a sequence.
      /// </summary>
      private static int[] m_byteLen;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetAL32UTF8(int charsetId) : base(charsetId)
      {
         // Tag 6 is what convert checks to skip re-encoding for input already in this
         // representation.
         this.rep = 6;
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
         // Charsets with rep above 1024, as CharacterSetUnknown builds them, are not convertible
         // into this one.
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
            // No UTF-8 sequence yields more chars than it has bytes, since four bytes give at most
            // two chars. An array as long as the whole input therefore holds the result for any
            // slice of it.
            char[] chars = new char[bytes.Length];
            int length = CharacterSet.AL32UTF8ToJavaChar(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPLACEMENT);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // Malformed input becomes an empty string on the replacement path.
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
            int length = CharacterSet.AL32UTF8ToJavaChar(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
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
         return CharacterSet.stringToAL32UTF8(text);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(string text)
      {
         return CharacterSet.stringToAL32UTF8(text);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count)
      {
         sbyte[] result;
         // Input already in representation 6 is reused or copied as is.
         if (source.rep == 6)
            result = CharacterSet.useOrCopy(bytes, offset, count);
         else
         {
            string text = source.toString(bytes, offset, count);
            result = CharacterSet.stringToAL32UTF8(text);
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
         // Reading a character needs at least one byte before end.
         if (next >= end)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         int lead = bytes[next];
         // The shift keeps the sign, and & 15 restores the nibble. For lead 0xE2, read as -30, -30
         // >> 4 gives -2, and & 15 gives 14, so the sequence is 3 bytes.
         int byteLength = CharacterSetAL32UTF8.m_byteLen[(lead >> 4) & 15];
         // A zero length means a continuation byte where a lead byte was expected. Otherwise the
         // last byte, at next + length - 1, must lie before end. For next 5 and length 3, byte 7
         // must be before end.
         if (byteLength == 0 || next + (byteLength - 1) >= end)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         try
         {
            // Two slots hold either one char or a surrogate pair from a four-byte sequence.
            char[] chars = new char[2];
            int charCount = CharacterSet.AL32UTF8ToJavaChar(bytes, next, byteLength, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
            // The position moves only after a successful conversion, so a failure leaves the
            // walker where it was.
            walker.next += byteLength;
            if (charCount == 1)
            {
               return chars[0];
            }
            // A pair is packed with the high surrogate on top. U+1F600 gives 0xD83D and 0xDE00,
            // packed as 0xD83DDE00, which is the same form encode unpacks.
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
         // Any bit set above the low 16, as the mask 0xFFFF0000 tests, signals a packed surrogate
         // pair rather than a single char.
         if ((codePoint & -65536) != 0)
         {
            // A surrogate pair becomes one four-byte sequence, so four bytes are reserved.
            CharacterSet.need(buffer, 4);
            char[] chars = new char[2];
            chars[0] = (char) (codePoint >> 16);
            chars[1] = (char) codePoint;
            written = CharacterSet.javaCharsToAL32UTF8(chars, 0, 2, buffer.bytes, buffer.next);
         }
         else
         {
            // A single 16-bit char needs at most three UTF-8 bytes.
            CharacterSet.need(buffer, 3);
            char[] chars = new char[1];
            chars[0] = (char) codePoint;
            written = CharacterSet.javaCharsToAL32UTF8(chars, 0, 1, buffer.bytes, buffer.next);
         }
         // The buffer moves by the count the helper reports, which can be smaller than the space
         // reserved.
         buffer.next += written;
      }
   
      /// <summary>
      /// Performs the same nibble lookup as decode, for a single lead byte.
      /// </summary>
      private static int getUTFByteLength(sbyte lead)
      {
         return CharacterSetAL32UTF8.m_byteLen[(lead >> 4) & 15];
      }

      [com.ms.vjsharp.cor.JavaFlags(8)]
      static CharacterSetAL32UTF8()
      {
         try
         {
            // Nibbles 0 to 7 are one-byte characters, 12 and 13 start two-byte sequences, 14
            // three-byte and 15 four-byte. Nibbles 8 to 11 are continuation bytes and stay 0.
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
            byteLen[15] = 4;
            CharacterSetAL32UTF8.m_byteLen = byteLen;
         }
         catch (System.Exception exception)
         {
            // A failure during table setup is rethrown as an initializer error.
            java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(exception));
         }
      }
   }
}
