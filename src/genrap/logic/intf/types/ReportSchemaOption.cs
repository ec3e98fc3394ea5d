/*
 * Represents an optional report schema as a two-variant value. Variant 0 is none and has no
 * payload; variant 1 is some and wraps a ReportSchema that the two-argument constructor requires
 * to be non-null. createNone hands back one shared instance, while createSome builds a new one on
 * each call. Callers read the payload through asSome after checking isSome.
 */
namespace genrap.logic.intf.types
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	
	[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;")]
	public class ReportSchemaOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1157536534;
		/// <summary>
		/// Shared none instance: every none value is the same reference, so comparing two of them
		/// ends at eq's identity check.
		/// </summary>
		private static readonly genrap.logic.intf.types.ReportSchemaOption CONST_NONE = new ReportSchemaOption(0);
		private readonly int variant;
		private readonly System.Object value_Renamed;
		private int hash;
		
		private ReportSchemaOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value_Renamed = null;
		}
		
		private ReportSchemaOption(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(!((value == null)));
			this.variant = variant;
			this.value_Renamed = value;
		}
		
		public static genrap.logic.intf.types.ReportSchemaOption createNone()
		{
			return CONST_NONE;
		}
		
		public static genrap.logic.intf.types.ReportSchemaOption createSome(genrap.reportschema.document.ReportSchema value)
		{
			return new ReportSchemaOption(1, value);
		}
		
		public virtual bool isNone()
		{
			return (this.variant == 0);
		}
		
		public virtual bool isSome()
		{
			return (this.variant == 1);
		}
		
		public virtual genrap.reportschema.document.ReportSchema asSome()
		{
			// Reading the payload of a none fails this ensure instead of returning null.
			schema.runtime.err.SchemaException.ensure(this.isSome());
			return ((genrap.reportschema.document.ReportSchema) this.value_Renamed);
		}
		
		/// <summary>
		/// Only confirms that the variant is one of the two known ones; any other variant raises
		/// the error built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else if (this.isSome())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (this.isNone())
			{
			}
			else if (this.isSome())
			{
				this.asSome();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (this.isNone())
			{
				return "none";
			}
			else if (this.isSome())
			{
				return "some(" + this.asSome() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(ReportSchemaOption obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Variants must match, and payloads are then compared with Equals rather than eq; two
			// nones match because both payloads are null.
			return ((this.variant == obj.variant) && (((this.value_Renamed == null))?((obj.value_Renamed == null)?1:0):(((obj.value_Renamed == null) || !this.value_Renamed.Equals(obj.value_Renamed))?0:1)) != 0);
		}
		
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.logic.intf.types.ReportSchemaOption) && this.eq(((genrap.logic.intf.types.ReportSchemaOption) obj)));
		}
		
		public override int GetHashCode()
		{
		    unchecked
		    {
		        if ((this.hash == 0))
		        {
		            // Worked example: none gives 0*(0-79)+1601 = 1601, then XOR TYPE_HASH because
		            // it has no payload. some gives 1*(1-79)+1601 = 1523, then XOR the payload
		            // hash from ObjectImpl.hashCode. A result of 0 is replaced by TYPE_HASH below,
		            // since 0 marks the cache as empty.
		            int result = this.variant * (this.variant - 79) + 1601;
		            System.Object thisValue = this.value_Renamed;
		            String hashString;
		            if (thisValue == null)
		                result ^= TYPE_HASH;
		            else if ((hashString = thisValue as String) != null)
		                result ^= StringImpl.hashCode(hashString);
		            else
		                result ^= ObjectImpl.hashCode(thisValue);
		            this.hash = ((result == 0)?TYPE_HASH:result);
		        }
		        return this.hash;
		    }
		}
		
		[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;")]
		[JavaFlags( 4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
