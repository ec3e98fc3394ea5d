/*
 * Represents a three-valued strike tag (none, single or double) held as variant 0, 1 or 2. The
 * create methods hand out one shared static instance per value. The is methods test the variant,
 * ToString maps it to a lowercase name, and match accepts exactly the three known values. Equality
 * compares variant numbers rather than references, so a cloned copy still equals its source.
 */
namespace genrap.reportschema.@base
{
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Strike : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1808118830;
		
		private Strike(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		private static readonly Strike CONST_NONE = new Strike(0);
		
		public static Strike createNone()
		{
			return CONST_NONE;
		}
		
		private static readonly Strike CONST_SINGLE = new Strike(1);
		
		public static Strike createSingle()
		{
			return CONST_SINGLE;
		}
		
		private static readonly Strike CONST_DOUBLE = new Strike(2);
		
		public static Strike createDouble()
		{
			return CONST_DOUBLE;
		}
		
		private readonly int variant;
		
		/// <summary>
		/// Returns on the first matching variant test and throws through Err.errM only when none of
		/// the three match.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
				return ;
			if (isSingle())
				return ;
			if (isDouble())
				return ;
			throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isSingle()
		{
			return this.variant == 1;
		}
		
		public virtual bool isDouble()
		{
			return this.variant == 2;
		}
		
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isSingle())
				return "single";
			if (isDouble())
				return "double";
			// Any other variant makes ToString throw instead of producing text.
			throw SchemaException.err();
		}
		
		/// <summary>
		/// A null argument gives false. Otherwise only the variant numbers are compared.
		/// </summary>
		public virtual bool eq(Strike obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is Strike && eq((Strike) obj);
		}
		
		public  override int GetHashCode()
		{
			// This evaluates as (variant*(variant-79)+1601) ^ TYPE_HASH. Before the XOR, none
			// gives 1601, single 1523 and double 2*(-77)+1601 = 1447, so the three values hash
			// apart.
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
