/*
 * Stands in for any charset id the factory cannot map. It converts only between bytes of that same
 * id, passing them through unchanged. Strict operations report error 17056 naming this charset,
 * while the replacement methods return fixed values: "???" for text and an empty array for bytes.
 */
namespace oracle.sql
{
   [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetUnknown : CharacterSet, CharacterRepConstants
   {
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetUnknown(int charsetId) : base(charsetId)
      {
         // rep is 1024 plus the id, so every charset in this package that checks rep > 1024
         // refuses this one as a source.
         this.rep = 1024 + charsetId;
      }

      public override bool isLossyFrom(CharacterSet other)
      {
         // Only a charset with the same Oracle id counts as lossless or convertible.
         if (other.getOracleId() == getOracleId())
            return false;
         return true;
      }
   
      public override bool isConvertibleFrom(CharacterSet other)
      {
         if (other.getOracleId() != getOracleId())
            return false;
         return true;
      }
   
      public override string toStringWithReplacement(sbyte[] bytes, int offset, int count)
      {
         // Replacement decoding returns the same placeholder whatever the input.
         return "???";
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override string toString(sbyte[] bytes, int offset, int count)
      {
         CharacterSetUnknown charset = this;
         // Bytes in an unmapped charset cannot be decoded, so error 17056 is reported.
         oracle.gss.util.NLSError.throwSQLException(17056, charset);
         return null;
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(string text)
      {
         CharacterSetUnknown charset = this;
         oracle.gss.util.NLSError.throwSQLException(17056, charset);
         return null;
      }
   
      public override sbyte[] convertWithReplacement(string text)
      {
         // Replacement encoding produces no bytes.
         return new sbyte[0];
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count)
      {
         // Bytes from a charset with the same id are identical in form, so they are reused or
         // copied.
         if (source.getOracleId() == getOracleId())
         {
            return CharacterSet.useOrCopy(bytes, offset, count);
         }
         CharacterSetUnknown charset = this;
         oracle.gss.util.NLSError.throwSQLException(17056, charset);
         return null;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal override int decode(CharacterWalker walker)
      {
         CharacterSetUnknown charset = this;
         oracle.gss.util.NLSError.throwSQLException(17056, charset);
         return 0;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      internal override void encode(CharacterBuffer buffer, int codePoint)
      {
         CharacterSetUnknown charset = this;
         oracle.gss.util.NLSError.throwSQLException(17056, charset);
      }
   
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      [com.ms.vjsharp.cor.JavaFlags(8)]
      internal static void failCharsetUnknown(CharacterSet charset)
      {
         // Reports error 17056 for whichever charset is passed in.
         oracle.gss.util.NLSError.throwSQLException(17056, charset);
      }
   }
}
