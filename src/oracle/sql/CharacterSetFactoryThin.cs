namespace oracle.sql
{
   using java.io;
   using java.lang;
   using java.sql;

   using oracle.gss.util;

   [com.ms.vjsharp.cor.JavaFlags(0)]
   internal class CharacterSetFactoryThin : CharacterSetFactory
   {
      /// <summary>
      /// Maps a charset id to its converter. Each call builds a new instance.
      /// </summary>
      public override CharacterSet make(int charsetId)
      {
         // The default charset id -1 becomes 31.
         if (charsetId == -1)
            charsetId = 31;
         if (charsetId == 2000)
         {
            CharacterSetAL16UTF16 al16utf16 = new CharacterSetAL16UTF16(charsetId);
            return al16utf16;
         }
         // Ids 870 and 871 both map to the modified-UTF-8 converter.
         if (charsetId == 870 || charsetId == 871)
         {
            CharacterSetUTF utf = new CharacterSetUTF(charsetId);
            return utf;
         }
         if (charsetId == 873)
         {
            CharacterSetAL32UTF8 al32utf8 = new CharacterSetAL32UTF8(charsetId);
            return al32utf8;
         }
         if (charsetId == 872)
         {
            CharacterSetUTFE utfe = new CharacterSetUTFE(charsetId);
            return utfe;
         }
         if (charsetId == 2002)
         {
            CharacterSetAL16UTF16LE al16utf16le = new CharacterSetAL16UTF16LE(charsetId);
            return al16utf16le;
         }
         // Ids without a dedicated class are looked up in the table-driven converters.
         CharacterSet charset = CharacterSetWithConverter.getInstance(charsetId);
         if (charset != null)
            return charset;
         // Last resort: an unknown charset that passes bytes through only between charsets with
         // the same id.
         CharacterSetUnknown unknown = new CharacterSetUnknown(charsetId);
         return unknown;
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetFactoryThin()
      {
      }
   }
}
