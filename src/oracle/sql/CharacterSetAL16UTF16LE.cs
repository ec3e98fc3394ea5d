/*
 * Handles little-endian two-byte text: it converts such text to and from Java strings and steps
 * through it one 16-bit unit at a time. rep is set to 5, so convert(source, ...) passes bytes from
 * another rep-5 source through unchanged and routes other sources through their own toString
 * before re-encoding. String work is delegated to the little-endian CharacterSet helpers, with
 * REPLACEMENT or REPORT_ERROR behaviour. decode and encode differ from the big-endian variant only
 * in byte order, and each moves the walker or buffer by two bytes.
 */
namespace oracle.sql
{
   using System;

   [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetAL16UTF16LE : CharacterSet, CharacterRepConstants
   {
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetAL16UTF16LE(int charsetId) : base(charsetId)
      {
         // Tag 5 distinguishes this layout from the big-endian tag 4, so the two are never passed
         // through to each other unchanged.
         this.rep = 5;
      }
   
      public override bool isLossyFrom(CharacterSet other)
      {
         bool lossy;
         // Conversion is lossless only from charsets that report themselves as Unicode.
         if (other.isUnicode())
            lossy = false;
         else
            lossy = true;
         return lossy;
      }
   
      public override bool isConvertibleFrom(CharacterSet other)
      {
         int convertible;
         // CharacterSetUnknown uses representations of 1024 plus its id, and those are refused
         // here.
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
            // Two bytes make one char: the capacity is the smaller of half the bytes after offset
            // and half of count, rounded down.
            int charCount = java.lang.Math.min((int) ((uint) (bytes.Length - offset) >> 1), (int) ((uint) count >> 1));
            char[] chars = new char[charCount];
            int length = CharacterSet.AL16UTF16LEBytesToJavaChars(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPLACEMENT);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // The replacement path turns malformed input into an empty string instead of raising
            // an error.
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
            int charCount = java.lang.Math.min((int) ((uint) (bytes.Length - offset) >> 1), (int) ((uint) count >> 1));
            char[] chars = new char[charCount];
            int length = CharacterSet.AL16UTF16LEBytesToJavaChars(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // In strict mode, malformed input is reported as SQL error 17037.
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
            result = "";
         }
         return result;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(string text)
      {
         return CharacterSet.stringToAL16UTF16LEBytes(text);
      }
   
      public override sbyte[] convertWithReplacement(string text)
      {
         return CharacterSet.stringToAL16UTF16LEBytes(text);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count)
      {
         sbyte[] result;
         // A rep-5 source is already in this layout, so its bytes are reused or copied without
         // decoding.
         if (source.rep == 5)
            result = CharacterSet.useOrCopy(bytes, offset, count);
         else
         {
            // Any other source is decoded by its own strict toString and then re-encoded in
            // little-endian form.
            string text = source.toString(bytes, offset, count);
            result = CharacterSet.stringToAL16UTF16LEBytes(text);
         }
         return result;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal override int decode(CharacterWalker walker)
      {
         sbyte[] bytes = walker.bytes;
         int next = walker.next;
         int end = walker.end;
         // Needs at least two bytes remaining.
         if (next + 2 > end)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         // For the bytes 0xAC and then 0x20, the unit is 0x20AC, and the masks cancel the sign
         // extension that sbyte reads introduce.
         int low = bytes[next++];
         int high = bytes[next++];
         // The first byte read goes in the low half of the result, in little-endian order.
         int codePoint = ((high << 8) & 65280) | (low & 255);
         // The walker's position is stored back only after both bytes have been read.
         walker.next = next;
         return codePoint;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal override void encode(CharacterBuffer buffer, int codePoint)
      {
         if (codePoint > 65535)
         {
            // Values above 65535, such as a packed surrogate pair, have no two-byte form and are
            // rejected.
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         else
         {
            // Two bytes of room are reserved before either write. For 0x20AC, 0xAC is written
            // first and then 0x20.
            CharacterSet.need(buffer, 2);
            // Bytes are written low first, in little-endian order.
            buffer.bytes[buffer.next++] = (sbyte) (codePoint & 255);
            buffer.bytes[buffer.next++] = (sbyte) ((codePoint >> 8) & 255);
         }
      }
   }
}
