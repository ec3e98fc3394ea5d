/*
 * Represents a four-value text alignment as shared instances that differ only by a private int
 * variant: 0 left, 1 center, 2 right, 3 justify. The create methods return the same static
 * instance on every call. The is methods test the variant, and ToString maps it to a lowercase
 * name. eq and GetHashCode use only the variant, so a cloned instance equals the shared one.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	using ocean.common;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTextAlign:schema.runtime.datatypes.ImmObject
	{
		private static readonly RSTextAlign CONST_LEFT = new RSTextAlign(0);
		private static readonly RSTextAlign CONST_CENTER = new RSTextAlign(1);
		private static readonly RSTextAlign CONST_RIGHT = new RSTextAlign(2);
		private static readonly RSTextAlign CONST_JUSTIFY = new RSTextAlign(3);
		public static RSTextAlign createLeft()
		{
			return CONST_LEFT;
		}
		
		public static RSTextAlign createCenter()
		{
			return CONST_CENTER;
		}
		
		public static RSTextAlign createRight()
		{
			return CONST_RIGHT;
		}
		
		public static RSTextAlign createJustify()
		{
			return CONST_JUSTIFY;
		}
		
		/// <summary>
		/// Returns normally for the four known variants and throws ocean.common.Err.errM(this) for
		/// any other value.
		/// </summary>
		public virtual void  match()
		{
			if (isLeft())
			{
			}
			else if (isCenter())
			{
			}
			else if (isRight())
			{
			}
			else if (isJustify())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}
				
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private const int TYPE_HASH = 486581399;
		/// <summary>
		/// Only 0–3 are assigned, through the four static fields, since the constructor is private.
		/// </summary>
		private readonly int variant;
		private RSTextAlign(int variant)
		{
			this.variant = variant;
		}
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		public virtual bool isLeft()
		{
			return variant == 0;
		}
		
		public virtual bool isCenter()
		{
			return variant == 1;
		}
		
		public virtual bool isRight()
		{
			return variant == 2;
		}
		
		public virtual bool isJustify()
		{
			return variant == 3;
		}
		
		public  override System.String ToString()
		{
			// Any variant outside 0–3 raises SchemaException.err() instead of returning a name.
			if (isLeft())
				return "left";
			else if (isCenter())
				return "center";
			else if (isRight())
				return "right";
			else if (isJustify())
				return "justify";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// There is no reference shortcut; equality rests solely on the variant number.
		/// </summary>
		public virtual bool eq(RSTextAlign obj)
		{
			
			if (obj == null)
			return false;
			
			
			return (variant == obj.variant);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTextAlign) && eq((RSTextAlign) obj);
		}
		
		public  override int GetHashCode()
		{
			// Evaluated as (variant*(variant-79)+1601) ^ TYPE_HASH, which gives 1601, 1523, 1447
			// and 1373 for variants 0–3 before the XOR, so the four hashes are distinct. It is
			// recomputed on each call rather than cached.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
