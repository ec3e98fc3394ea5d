/*
 * Declares the base for objects that turn a numeric charset id into a CharacterSet, along with
 * named ids for the default, ASCII, ISO Latin-1 and two Unicode charsets. Subclasses implement
 * make. The Java-style ToString and clone members delegate to the runtime's object helpers.
 */
namespace oracle.sql
{
   [com.ms.vjsharp.cor.JavaFlags(1024)]
   internal abstract class CharacterSetFactory
   {
        /// <summary>
        /// The value -1 asks for the default; CharacterSetFactoryThin maps it to 31.
        /// </summary>
        public const short DEFAULT_CHARSET = -1;
        public const short ASCII_CHARSET = 1;
        public const short ISO_LATIN_1_CHARSET = 31;
        public const short UNICODE_1_CHARSET = 870;
        public const short UNICODE_2_CHARSET = 871;

        /// <summary>
        /// Returns the charset for the given id; the implementation decides how unknown ids are
        /// handled.
        /// </summary>
        public abstract CharacterSet make(int charsetId);

        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString()
      {
         return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
      }
   
      [com.ms.vjsharp.cor.JavaFlags(4227076)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
         // The runtime's Java clone check runs before the memberwise copy.
         com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
         return base.MemberwiseClone();
      }
   
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal CharacterSetFactory()
      {
      }
   }
}
