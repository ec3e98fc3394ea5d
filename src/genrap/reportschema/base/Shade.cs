/*
 * Represents a two-valued tag, none or some, stored as variant 0 or 1. The private constructor is
 * called only for the two static instances, so createNone and createSome return the same objects
 * each time. Equality still compares variant numbers, which keeps a MemberwiseClone copy equal to
 * the instance it came from.
 */
namespace genrap.reportschema.@base
{
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Shade : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 79846925;
		
		private Shade(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		private static readonly Shade CONST_NONE = new Shade(0);
		
		public static Shade createNone()
		{
			return CONST_NONE;
		}
		
		private static readonly Shade CONST_SOME = new Shade(1);
		
		public static Shade createSome()
		{
			return CONST_SOME;
		}
		
		private readonly int variant;
		
		/// <summary>
		/// Returns normally for variants 0 and 1 and throws through Err.errM for any other variant
		/// value.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
				return ;
			if (isSome())
				return ;
			throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isSome()
		{
			return this.variant == 1;
		}
		
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isSome())
				return "some";
			// Any variant other than 0 or 1 makes ToString throw instead of returning text.
			throw SchemaException.err();
		}
		
		public virtual bool eq(Shade obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is Shade && eq((Shade) obj);
		}
		
		public  override int GetHashCode()
		{
			// ^ binds more loosely than +, so this is (variant*(variant-79)+1601) XOR TYPE_HASH.
			// Before the XOR, none gives 1601 and some gives 1*(-78)+1601 = 1523.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
