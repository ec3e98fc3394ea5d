/*
 * Represents an immutable three-way setting: yes, no or both. Each is a shared instance with
 * variant 0, 1 or 2, returned by its create method. The is methods test the variant, ToString
 * gives the lowercase name, and equality and hashing use only the variant.
 */
namespace genrap.melvoro.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SeparateUFN : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 469792186;
		/// <summary>
		/// Built once and handed out by each create call, so the factories allocate nothing.
		/// </summary>
		private readonly static genrap.melvoro.types.SeparateUFN CONST_YES = new genrap.melvoro.types.SeparateUFN(0);
		private readonly static genrap.melvoro.types.SeparateUFN CONST_NO = new genrap.melvoro.types.SeparateUFN(1);
		private readonly static genrap.melvoro.types.SeparateUFN CONST_BOTH = new genrap.melvoro.types.SeparateUFN(2);
		private readonly int variant;
		
		private SeparateUFN(int variant)
		{
			this.variant = variant;
		}
		
		public static genrap.melvoro.types.SeparateUFN createYes()
		{
			return genrap.melvoro.types.SeparateUFN.CONST_YES;
		}
		
		public static genrap.melvoro.types.SeparateUFN createNo()
		{
			return genrap.melvoro.types.SeparateUFN.CONST_NO;
		}
		
		public static genrap.melvoro.types.SeparateUFN createBoth()
		{
			return genrap.melvoro.types.SeparateUFN.CONST_BOTH;
		}
		
		/// <summary>
		/// Only checks that the variant is yes, no or both. Any other variant throws through
		/// Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (this.isYes())
			{
			}
			else
			{
				if (this.isNo())
				{
				}
				else
				{
					if (this.isBoth())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		public virtual bool isYes()
		{
			return this.variant == 0;
		}
		
		public virtual bool isNo()
		{
			return this.variant == 1;
		}
		
		public virtual bool isBoth()
		{
			return this.variant == 2;
		}
		
		/// <summary>
		/// Maps variants 0, 1 and 2 to yes, no and both. Any other variant throws
		/// SchemaException.err.
		/// </summary>
		public override string ToString()
		{
			if (this.isYes())
			{
				return "yes";
			}
			else
			{
				if (this.isNo())
				{
					return "no";
				}
				else
				{
					if (this.isBoth())
					{
						return "both";
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
		}
		
		/// <summary>
		/// Compares variants, so equality holds even between distinct objects, such as a clone and
		/// its shared instance.
		/// </summary>
		public virtual bool eq(genrap.melvoro.types.SeparateUFN obj)
		{
			return ((obj == null)?false:(this.variant == obj.variant));
		}
		
		public override bool Equals(object obj)
		{
			return obj is genrap.melvoro.types.SeparateUFN && this.eq((genrap.melvoro.types.SeparateUFN) obj);
		}
		
		public override int GetHashCode()
		{
			// Not cached. Variant 1 gives 1*(1-79)+1601 = 1523, which is then XORed with
			// TYPE_HASH, since + binds tighter than ^.
			return this.variant * (this.variant - 79) + 1601 ^ genrap.melvoro.types.SeparateUFN.TYPE_HASH;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
