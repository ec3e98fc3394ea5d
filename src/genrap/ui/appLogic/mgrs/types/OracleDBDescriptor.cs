/*
 * A two-case tag with no payload, tnsname or detailed. Each case is a shared static instance
 * returned by its factory. Equality and the hash depend only on the variant number, so every
 * reference to the same case compares equal.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	
	public class OracleDBDescriptor : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -395829461;
		private static readonly genrap.ui.appLogic.mgrs.types.OracleDBDescriptor CONST_TNSNAME = new genrap.ui.appLogic.mgrs.types.OracleDBDescriptor(0);
		private static readonly genrap.ui.appLogic.mgrs.types.OracleDBDescriptor CONST_DETAILED = new genrap.ui.appLogic.mgrs.types.OracleDBDescriptor(1);
		
		private readonly int variant;
		
		private OracleDBDescriptor(int variant)
		{
			this.variant = variant;
		}
		
		public static genrap.ui.appLogic.mgrs.types.OracleDBDescriptor createTnsname()
		{
			return genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.CONST_TNSNAME;
		}
		
		public static genrap.ui.appLogic.mgrs.types.OracleDBDescriptor createDetailed()
		{
			return genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.CONST_DETAILED;
		}
		
		/// <summary>
		/// Does nothing for variants 0 and 1, and any other variant is reported through Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isTnsname())
			{
			}
			else if (isDetailed())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isTnsname()
		{
			return this.variant == 0;
		}
		
		public virtual bool isDetailed()
		{
			return this.variant == 1;
		}
		
		/// <summary>
		/// Returns the lower-case case name, and any other variant reaches SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isTnsname())
			{
				return "tnsname";
			}
			if (isDetailed())
			{
				return "detailed";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor obj)
		{
			return (obj != null) && (this.variant == obj.variant);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is genrap.ui.appLogic.mgrs.types.OracleDBDescriptor) && eq((genrap.ui.appLogic.mgrs.types.OracleDBDescriptor) obj);
		}
		
		public override int GetHashCode()
		{
			// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) XOR
			// TYPE_HASH. That gives 1601 for tnsname and 1523 for detailed before the XOR. Nothing
			// is cached because the result depends only on the variant.
			return (this.variant * (this.variant - 0x4F)) + 0x641 ^ OracleDBDescriptor.TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
