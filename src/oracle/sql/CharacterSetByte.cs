/*
 * Handles single-byte text: it decodes bytes through the platform's ASCII decoder and encodes each
 * char as one byte. Encoding is shared by every path through charsToBytes. There, a replacement
 * value of 0 means strict: a char above 255 raises error 17055. Any other value is written in
 * place of such a char. convert(source, ...) passes rep-1 input through unchanged, decodes rep-2
 * input straight to chars with UTFToJavaChar, and sends every other source through its own
 * toString. decode and encode move one byte per character.
 */
namespace oracle.sql
{
   [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetByte : CharacterSet, CharacterRepConstants
   {
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetByte(int charsetId) : base(charsetId)
      {
         // Tag 1 is checked by isLossyFrom and convert to recognise other byte charsets.
         this.rep = 1;
      }
   
      public override bool isLossyFrom(CharacterSet other)
      {
         // Only another rep-1 charset counts as lossless; Unicode sources can hold chars that do
         // not fit in one byte.
         if (other.rep == 1)
            return false;
         return true;
      }
   
      public override bool isConvertibleFrom(CharacterSet other)
      {
         // Sources with rep above 1024, as CharacterSetUnknown creates them, are refused.
         if (other.rep > 1024)
            return false;
         return true;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      private string toString(sbyte[] bytes, int offset, int count, char replacement)
      {
         string result;
         try
         {
            // Decodes the slice through the platform ASCII decoder. If that encoding is
            // unsupported, the failure is turned into a SQLException.
            result = com.ms.vjsharp.lang.StringImpl.createString(bytes, offset, count, "ASCII");
         }
         catch (java.io.UnsupportedEncodingException)
         {
            java.sql.SQLException error = new java.sql.SQLException("ascii not supported");
            throw error;
         }
         return result;
      }
   
      public override string toStringWithReplacement(sbyte[] bytes, int offset, int count)
      {
         CharacterSetByte charset = this;
         try
         {
            return charset.toString(bytes, offset, count, '?');
         }
         catch (java.sql.SQLException)
         {
            // The replacement variant declares no checked exception, so a SQLException from the
            // decoder becomes an Error.
            java.lang.Error error = new java.lang.Error("CharacterSetByte.toString");
            throw error;
         }
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override string toString(sbyte[] bytes, int offset, int count)
      {
         CharacterSetByte charset = this;
         return charset.toString(bytes, offset, count, '\0');
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(string text)
      {
         int length = com.ms.vjsharp.lang.StringImpl.length(text);
         char[] chars = new char[com.ms.vjsharp.lang.StringImpl.length(text)];
         com.ms.vjsharp.lang.StringImpl.getChars(text, 0, length, chars, 0);
         // Replacement 0 makes any char above 255 raise error 17055 instead of being substituted.
         return CharacterSetByte.charsToBytes(chars, 0);
      }
   
      public override sbyte[] convertWithReplacement(string text)
      {
         int length = com.ms.vjsharp.lang.StringImpl.length(text);
         char[] chars = new char[com.ms.vjsharp.lang.StringImpl.length(text)];
         com.ms.vjsharp.lang.StringImpl.getChars(text, 0, length, chars, 0);
         try
         {
            // 63 is the code of '?', which replaces each char above 255.
            return CharacterSetByte.charsToBytes(chars, 63);
         }
         catch (java.sql.SQLException)
         {
            // If the conversion still raises a SQLException, the result is an empty array.
            return new sbyte[0];
         }
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count)
      {
         sbyte[] result;
         if (source.rep == 1)
            result = CharacterSet.useOrCopy(bytes, offset, count);
         else if (source.rep == 2)
         {
            // Input in rep 2 is decoded directly to chars, without building an intermediate
            // string.
            char[] chars = CharacterSet.UTFToJavaChar(bytes, offset, count);
            result = CharacterSetByte.charsToBytes(chars, 0);
         }
         else
         {
            string text = source.toString(bytes, offset, count);
            char[] chars = com.ms.vjsharp.lang.StringImpl.toCharArray(text);
            result = CharacterSetByte.charsToBytes(chars, 0);
         }
         return result;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal override int decode(CharacterWalker walker)
      {
         // Masking gives 0 to 255, so byte 0xE9, read as -23, decodes to 233.
         int value = walker.bytes[walker.next] & 255;
         walker.next++;
         return value;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal override void encode(CharacterBuffer buffer, int codePoint)
      {
         // Space is reserved before the range check. A code point of 256 or more reserves a byte
         // but writes nothing and does not advance next.
         CharacterSet.need(buffer, 1);
         if (codePoint < 256)
         {
            buffer.bytes[buffer.next] = (sbyte) codePoint;
            buffer.next++;
         }
      }
   
      [com.ms.vjsharp.cor.JavaFlags(8)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal static sbyte[] charsToBytes(char[] chars, sbyte replacement)
      {
         // The output has exactly one byte per input char.
         sbyte[] bytes = new sbyte[chars.Length];
         for (int i = 0; i < chars.Length; i++)
         {
            if (chars[i] > 255)
            {
               bytes[i] = replacement;
               if (replacement == 0)
               {
                  // The error is reported with the charset made for id 31, the ISO Latin-1 id
                  // named in CharacterSetFactory.
                  CharacterSet charset = CharacterSet.factory.make(31);
                  oracle.gss.util.NLSError.throwSQLException(17055, charset);
               }
            }
            else
            {
               // Chars up to 255 are narrowed directly, so 233 is stored as -23.
               bytes[i] = (sbyte) chars[i];
            }
         }
         return bytes;
      }
   }
}
