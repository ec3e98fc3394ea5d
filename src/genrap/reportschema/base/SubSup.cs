/*
 * Represents a three-valued tag (none, sub or sup) stored as variant 0, 1 or 2, with one shared
 * static instance per value. The create methods return these shared objects, the is methods test
 * the variant, and ToString and match reject any variant outside 0 to 2. Equality is by variant
 * number, so copies made with MemberwiseClone still match.
 */
namespace genrap.reportschema.@base
{
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SubSup : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1807692786;
		
		private SubSup(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		private static readonly SubSup CONST_NONE = new SubSup(0);
		
		public static SubSup createNone()
		{
			return CONST_NONE;
		}
		
		private static readonly SubSup CONST_SUB = new SubSup(1);
		
		public static SubSup createSub()
		{
			return CONST_SUB;
		}
		
		private static readonly SubSup CONST_SUP = new SubSup(2);
		
		public static SubSup createSup()
		{
			return CONST_SUP;
		}
		
		private readonly int variant;
		
		/// <summary>
		/// Tests the variants in the order none, sub, sup and returns on the first hit. Any other
		/// variant value reaches the throw.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
				return ;
			if (isSub())
				return ;
			if (isSup())
				return ;
			throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isSub()
		{
			return this.variant == 1;
		}
		
		public virtual bool isSup()
		{
			return this.variant == 2;
		}
		
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isSub())
				return "sub";
			if (isSup())
				return "sup";
			// Reached only when the variant is none of 0, 1 or 2.
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Compares variant numbers, so a MemberwiseClone copy still equals the shared instance it
		/// came from. Null gives false.
		/// </summary>
		public virtual bool eq(SubSup obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is SubSup && eq((SubSup) obj);
		}
		
		public  override int GetHashCode()
		{
			// Computes (variant*(variant-79)+1601) XOR TYPE_HASH. Before the XOR the values are
			// 1601 for none, 1523 for sub and 1447 for sup.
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
