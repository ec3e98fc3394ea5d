/*
 * Three-valued enumeration whose only instances are three shared constants, built once in static
 * fields and handed out by the create methods. Callers test the case with the is methods. Equality
 * compares the variant number, and the hash is recomputed on every call from the variant and
 * TYPE_HASH.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	public class Gender : ImmObject
	{
		private static readonly int TYPE_HASH = 2129321697;
		
		/// <summary>
		/// Because the constructor is private, these three objects are the only Gender instances,
		/// and each create method returns the same one every time.
		/// </summary>
		private static readonly genrap.ui.appLogic.dialog.types.Gender CONST_MASCULINUM = new genrap.ui.appLogic.dialog.types.Gender(0);
		private static readonly genrap.ui.appLogic.dialog.types.Gender CONST_FEMININUM = new genrap.ui.appLogic.dialog.types.Gender(1);
		private static readonly genrap.ui.appLogic.dialog.types.Gender CONST_NEUTRUM = new genrap.ui.appLogic.dialog.types.Gender(2);
		
		private readonly int variant;
		
		private Gender(int variant)
		{
			this.variant = variant;
		}
		public static genrap.ui.appLogic.dialog.types.Gender createMasculinum()
		{
			return CONST_MASCULINUM;
		}
		public static genrap.ui.appLogic.dialog.types.Gender createFemininum()
		{
			return CONST_FEMININUM;
		}
		public static genrap.ui.appLogic.dialog.types.Gender createNeutrum()
		{
			return CONST_NEUTRUM;
		}
		
		/// <summary>
		/// Only checks that the variant is one of the three known values; any other value throws
		/// the error built by Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isMasculinum())
			{}
			else if (isFemininum())
			{}
			else if (isNeutrum())
			{}
			else throw Err.errM(this);
		}
		
		public virtual bool isMasculinum()
		{
			return variant == 0;
		}
		
		public virtual bool isFemininum()
		{
			return variant == 1;
		}
		
		public virtual bool isNeutrum()
		{
			return variant == 2;
		}
		
		public  override System.String ToString()
		{
			if (isMasculinum())return "masculinum";
			if (isFemininum())return "femininum";
			if (isNeutrum())return "neutrum";
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.ui.appLogic.dialog.types.Gender obj)
		{
			if (obj == null)return false;
			return variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.Gender && eq((genrap.ui.appLogic.dialog.types.Gender) obj);
		}
		
		public  override int GetHashCode()
		{
			// Variant 0 gives 1601 ^ TYPE_HASH, 1 gives 1523 ^ TYPE_HASH and 2 gives 1447 ^
			// TYPE_HASH, so the three constants hash apart.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}
	}
}
