/*
 * A two-case tag with no payload, native or client. Each case is a static instance that its
 * factory returns on every call. Testing, matching, text output, equality and hashing all work
 * from the variant number alone.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	
	public class OracleDBDriver : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1405935132;
		private static readonly genrap.ui.appLogic.mgrs.types.OracleDBDriver CONST_NATIVE = new genrap.ui.appLogic.mgrs.types.OracleDBDriver(0);
		private static readonly genrap.ui.appLogic.mgrs.types.OracleDBDriver CONST_CLIENT = new genrap.ui.appLogic.mgrs.types.OracleDBDriver(1);
		
		private readonly int variant;
		
		private OracleDBDriver(int variant)
		{
			this.variant = variant;
		}
		
		public static genrap.ui.appLogic.mgrs.types.OracleDBDriver createNative()
		{
			return genrap.ui.appLogic.mgrs.types.OracleDBDriver.CONST_NATIVE;
		}
		
		public static genrap.ui.appLogic.mgrs.types.OracleDBDriver createClient()
		{
			return genrap.ui.appLogic.mgrs.types.OracleDBDriver.CONST_CLIENT;
		}
		
		/// <summary>
		/// Both known cases fall through silently, and a variant other than 0 or 1 is reported
		/// through Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isNative())
			{
			}
			else if (isClient())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isNative()
		{
			return this.variant == 0;
		}
		
		public virtual bool isClient()
		{
			return this.variant == 1;
		}
		
		public override System.String ToString()
		{
			if (isNative())
			{
				return "native";
			}
			if (isClient())
			{
				return "client";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.OracleDBDriver obj)
		{
			// Compares only the variant, so the type check in Equals plus this test decides
			// equality.
			return (obj != null) && (this.variant == obj.variant);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is genrap.ui.appLogic.mgrs.types.OracleDBDriver) && eq((genrap.ui.appLogic.mgrs.types.OracleDBDriver) obj);
		}
		
		public override int GetHashCode()
		{
			// Evaluated as (variant*(variant-79)+1601) XOR TYPE_HASH, giving 1601 for native and
			// 1523 for client before the XOR, with no cached field.
			return (this.variant * (this.variant - 0x4F)) + 0x641 ^ OracleDBDriver.TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
