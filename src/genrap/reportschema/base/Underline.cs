/*
 * Represents a six-valued underline tag (none, single, double, strong, dotted or dashed) held as
 * variant 0 to 5, with one shared static instance per value. The create methods hand out these
 * instances and the is methods test the stored number. ToString and match both walk the variants
 * in order and throw for any value outside 0 to 5. Equality and hashing depend on the variant
 * number alone.
 */
namespace genrap.reportschema.@base
{
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Underline : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 977004204;
		
		private Underline(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		private static readonly Underline CONST_NONE = new Underline(0);
		
		public static Underline createNone()
		{
			return CONST_NONE;
		}
		
		private static readonly Underline CONST_SINGLE = new Underline(1);
		
		public static Underline createSingle()
		{
			return CONST_SINGLE;
		}
		
		private static readonly Underline CONST_DOUBLE = new Underline(2);
		
		public static Underline createDouble()
		{
			return CONST_DOUBLE;
		}
		
		private static readonly Underline CONST_STRONG = new Underline(3);
		
		public static Underline createStrong()
		{
			return CONST_STRONG;
		}
		
		private static readonly Underline CONST_DOTTED = new Underline(4);
		
		public static Underline createDotted()
		{
			return CONST_DOTTED;
		}
		
		private static readonly Underline CONST_DASHED = new Underline(5);
		
		public static Underline createDashed()
		{
			return CONST_DASHED;
		}
		
		private readonly int variant;
		
		/// <summary>
		/// Tests the six variants in order from 0 to 5 and returns on the first hit. Any other
		/// variant value reaches the throw.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
				return ;
			if (isSingle())
				return ;
			if (isDouble())
				return ;
			if (isStrong())
				return ;
			if (isDotted())
				return ;
			if (isDashed())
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
		
		public virtual bool isStrong()
		{
			return this.variant == 3;
		}
		
		public virtual bool isDotted()
		{
			return this.variant == 4;
		}
		
		public virtual bool isDashed()
		{
			return this.variant == 5;
		}
		
		/// <summary>
		/// Maps variants 0 to 5 to none, single, double, strong, dotted and dashed. An unknown
		/// variant throws SchemaException instead of returning text.
		/// </summary>
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isSingle())
				return "single";
			if (isDouble())
				return "double";
			if (isStrong())
				return "strong";
			if (isDotted())
				return "dotted";
			if (isDashed())
				return "dashed";
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Null gives false. Otherwise equal variant numbers mean equal, so a cloned copy matches
		/// its shared source.
		/// </summary>
		public virtual bool eq(Underline obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is Underline && eq((Underline) obj);
		}
		
		public  override int GetHashCode()
		{
			// Before the XOR with TYPE_HASH, 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives
			// 3*(-76)+1601 = 1373, 4 gives 1301 and 5 gives 1231, so all six inputs differ.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		[JavaFlags(4227077), 
		JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone()
		{
			// Runs the runtime clone hook and then copies the variant, making a new object that
			// compares equal to the shared instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
