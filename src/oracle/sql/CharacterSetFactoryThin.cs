/*
 * Maps a numeric charset id to a CharacterSet: the default id -1 becomes 31, then a fixed chain of
 * id checks selects one of the Unicode implementations. Any other id goes to
 * CharacterSetWithConverter, and when that returns null a CharacterSetUnknown is created, so make
 * never returns null.
 */
namespace oracle.sql
{
   using java.io;
   using java.lang;
   using java.sql;

   using oracle.gss.util;

   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetFactoryThin : CharacterSetFactory
   {
      public override CharacterSet make(int charsetId)
      {
         // The default id is resolved to 31, the ISO Latin-1 id, before any other test.
         if (charsetId == -1)
            charsetId = 31;
         if (charsetId == 2000)
         {
            return new CharacterSetAL16UTF16(charsetId);
         }
         // Both 870 and 871 share the CharacterSetUTF implementation.
         if (charsetId == 870 || charsetId == 871)
         {
            return new CharacterSetUTF(charsetId);
         }
         if (charsetId == 873)
         {
            return new CharacterSetAL32UTF8(charsetId);
         }
         if (charsetId == 872)
         {
            return new CharacterSetUTFE(charsetId);
         }
         if (charsetId == 2002)
         {
            return new CharacterSetAL16UTF16LE(charsetId);
         }
         // Ids not matched above are looked up through CharacterSetWithConverter. A null result
         // falls through to CharacterSetUnknown.
         CharacterSet charset = CharacterSetWithConverter.getInstance(charsetId);
         if (charset != null)
            return charset;
         return new CharacterSetUnknown(charsetId);
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetFactoryThin()
      {
      }
   }
}
