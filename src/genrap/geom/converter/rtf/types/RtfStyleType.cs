/*
 * Enumeration-like type with one case, character. That case is held as variant 0, and
 * createCharacter hands out one shared instance of it. There is no mutable state and no hash
 * cache, and equality compares the variant only.
 */
using System;
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfStyleType : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 651692711;
		private static readonly RtfStyleType CONST_CHARACTER = new RtfStyleType(0);
		private readonly int variant;
		
		public static RtfStyleType createCharacter()
		{
			return CONST_CHARACTER;
		}
		
		private RtfStyleType(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Returns for the character case and throws the Err.errM error for any other variant.
		/// </summary>
		public virtual void  match()
		{
			if (isCharacter())
				return ;
			else
				throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isCharacter()
		{
			return variant == 0;
		}
		
		public override System.String ToString()
		{
			if (isCharacter())
				return "character";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// Compares variants, not references; a null argument gives false.
		/// </summary>
		public virtual bool eq(RtfStyleType obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfStyleType && eq((RtfStyleType) obj);
		}
		
		public override int GetHashCode()
		{
			// Operator precedence makes this (variant*(variant-79)+1601) ^ TYPE_HASH. For variant
			// 0 that is 1601 ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		static RtfStyleType()
		{
			CONST_CHARACTER = new RtfStyleType(0);
		}
	}
}
