/*
 * Converts between big-endian two-byte text and Java strings, and steps through such text one
 * 16-bit unit at a time. The constructor sets rep to 4, and convert(source, ...) compares a
 * source's rep against it: equal bytes are passed through useOrCopy, while other sources are
 * decoded to a string by their own charset and then re-encoded. String conversion relies on
 * CharacterSet helpers in REPLACEMENT or REPORT_ERROR mode. decode and encode work directly on a
 * CharacterWalker or CharacterBuffer and move its next index by two bytes per unit.
 */
namespace oracle.sql
{
   using System;

   [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetAL16UTF16 : CharacterSet, CharacterRepConstants
   {
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetAL16UTF16(int charsetId) : base(charsetId)
      {
         // Representation tag 4 marks this byte layout, and convert uses it to recognise input
         // that needs no re-encoding.
         this.rep = 4;
      }
   
      public override bool isLossyFrom(CharacterSet other)
      {
         bool lossy;
         // Conversion from another charset counts as lossless only when that charset reports
         // itself as Unicode.
         if (other.isUnicode())
            lossy = false;
         else
            lossy = true;
         return lossy;
      }
   
      public override bool isConvertibleFrom(CharacterSet other)
      {
         int convertible;
         // Representations above 1024 come from CharacterSetUnknown, which sets 1024 plus its id,
         // so those sources are refused.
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
            // Each char takes two bytes, so the capacity is half of the bytes left after offset,
            // capped by half of count, and an odd trailing byte is dropped. For example, length
            // 10, offset 3 and count 6 give min(3, 3) = 3 chars.
            int charCount = java.lang.Math.min((int) ((uint) (bytes.Length - offset) >> 1), (int) ((uint) count >> 1));
            char[] chars = new char[charCount];
            int length = CharacterSet.AL16UTF16BytesToJavaChars(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPLACEMENT);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // With replacement, malformed input yields an empty string instead of an error.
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
            int length = CharacterSet.AL16UTF16BytesToJavaChars(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
            result = new string(chars, 0, length);
         }
         catch (java.io.UTFDataFormatException)
         {
            // Malformed input under REPORT_ERROR is reported as SQL error 17037.
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
            result = "";
         }
         return result;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(string text)
      {
         return CharacterSet.stringToAL16UTF16Bytes(text);
      }
   
      public override sbyte[] convertWithReplacement(string text)
      {
         return CharacterSet.stringToAL16UTF16Bytes(text);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count)
      {
         sbyte[] result;
         // A source with the same representation already holds these exact bytes, so no decoding
         // is done.
         if (source.rep == 4)
            result = CharacterSet.useOrCopy(bytes, offset, count);
         else
         {
            // Other sources go through their own strict toString, so their decoding errors surface
            // here before re-encoding.
            string text = source.toString(bytes, offset, count);
            result = CharacterSet.stringToAL16UTF16Bytes(text);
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
         // This fails unless at least two bytes remain. A last pair that ends exactly at end is
         // accepted.
         if (next + 2 > end)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         int high = bytes[next++];
         int low = bytes[next++];
         // Masking removes the sign extension of sbyte. Bytes 0xFF and 0xFE read as -1 and -2, and
         // give 0xFF00 | 0xFE = 65534.
         int codePoint = ((high << 8) & 65280) | (low & 255);
         // The walker is advanced only after both bytes of the unit have been consumed.
         walker.next = next;
         return codePoint;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal override void encode(CharacterBuffer buffer, int codePoint)
      {
         // Anything above 65535 cannot fit in one two-byte unit and is rejected, because a packed
         // surrogate pair is not split here.
         if (codePoint > 65535)
         {
            oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
         }
         else
         {
            // Room for two bytes is reserved before writing, high byte first, so 0x20AC is written
            // as 0x20 and then 0xAC.
            CharacterSet.need(buffer, 2);
            buffer.bytes[buffer.next++] = (sbyte) ((codePoint >> 8) & 255);
            buffer.bytes[buffer.next++] = (sbyte) (codePoint & 255);
         }
      }
   }
}
