/*
 * Models a three-way choice (onlyUFN, ufnAndEmptySchema, none) as one of three shared instances
 * told apart by an int tag of 0, 1 or 2. The constructor is private, so every value in use comes
 * from the three create methods. The is* tests, match, ToString, equality and hashing all branch
 * on that tag alone.
 */
namespace genrap.ufscomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MelvoRoEmptyInfo : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1767851444;
		/// <summary>
		/// Each of the three instances is built once, and the create methods hand them out, so
		/// callers never allocate.
		/// </summary>
		private static readonly MelvoRoEmptyInfo CONST_ONLYUFN = new MelvoRoEmptyInfo(0);
		private static readonly MelvoRoEmptyInfo CONST_UFNANDEMPTYSCHEMA = new MelvoRoEmptyInfo(1);
		private static readonly MelvoRoEmptyInfo CONST_NONE = new MelvoRoEmptyInfo(2);
		private readonly int variant;
		private MelvoRoEmptyInfo(int variant)
		{
			this.variant = variant;
		}

		public static MelvoRoEmptyInfo createOnlyUFN()
		{
			return CONST_ONLYUFN;
		}
		public static MelvoRoEmptyInfo createUfnAndEmptySchema()
		{
			return CONST_UFNANDEMPTYSCHEMA;
		}
		public static MelvoRoEmptyInfo createNone()
		{
			return CONST_NONE;
		}
		/// <summary>
		/// Only checks that the tag is one of the three known variants. None of the variants
		/// carries a payload, so there is nothing to unpack. An unknown tag throws the error from
		/// Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isOnlyUFN())
			{
			}
			else if (isUfnAndEmptySchema())
			{
			}
			else if (isNone())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isOnlyUFN()
		{
			return (variant == 0);
		}
		
		public virtual bool isUfnAndEmptySchema()
		{
			return (variant == 1);
		}
		
		public virtual bool isNone()
		{
			return (variant == 2);
		}
		
		public override System.String ToString()
		{
			if (isOnlyUFN())
			{
				return "onlyUFN";
			}
			else if (isUfnAndEmptySchema())
			{
				return "ufnAndEmptySchema";
			}
			else if (isNone())
			{
				return "none";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// Equality looks only at the tag, so two instances with the same variant compare equal
		/// even when they are different objects.
		/// </summary>
		public virtual bool eq(MelvoRoEmptyInfo obj)
		{
			if (obj == null)
				return false;
			if (variant == obj.variant)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is MelvoRoEmptyInfo && this.eq((MelvoRoEmptyInfo) obj));
		}
		
		
		public  override int GetHashCode()
		{
			// The hash is not cached because it is cheap to compute. ^ binds looser than +, so
			// variant 0 gives 1601 ^ TYPE_HASH, variant 1 gives (1*-78+1601) = 1523 ^ TYPE_HASH,
			// and variant 2 gives 1447 ^ TYPE_HASH.
			return variant * (variant-79) + 1601 ^ TYPE_HASH;
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this, then returns the shallow copy made by
			// base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
