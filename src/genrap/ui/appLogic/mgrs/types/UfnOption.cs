/*
 * Holds either a GenrapUfn or a UfnError, marked by a tag of 0 or 1, and the constructor refuses a
 * null payload. createUfn, createError and mkError build the two cases. isUfn and isError test the
 * tag, while asUfn and asError check it before casting the payload back. Equality needs the same
 * tag and an equal payload under the payload's Equals, and the hash, cached after first use, mixes
 * the tag with the payload's hash.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using java.io;
	using java.util;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UfnOption : ImmObject
	{
		/// <summary>
		/// Used in the hash only when the payload is null, which the constructor forbids, and as
		/// the substitute for a computed hash of 0.
		/// </summary>
		private const  int               TYPE_HASH = -426924366;
		/// <summary>
		/// 0 until GetHashCode first runs.
		/// </summary>
		private int               hash;
		/// <summary>
		/// 0 for a GenrapUfn payload and 1 for a UfnError; the factories are the only callers of
		/// the constructor and fix this pairing, which the casts in asUfn and asError rely on.
		/// </summary>
		private readonly int               variant;
		private readonly Object            value;

		private UfnOption( int variant, Object value )
		{
			this.hash = 0;
			// Checked before any field is set, so a null payload fails creation of either case.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static UfnOption createUfn( genrap.reportschema.fileFormat.GenrapUfn value )
		{
			return 
				new UfnOption(0, value)                                                                                                   
;
		}

		public static UfnOption createError( UfnError value )
		{
			return 
				new UfnOption(1, value)                                                                                                   
;
		}

		/// <summary>
		/// Convenience for the error case; a null message makes UfnError.create fail before any
		/// UfnOption is made.
		/// </summary>
		public static UfnOption mkError( String pathOrNull, String message, String causeOrNull )
		{
			return 
				createError(UfnError.create(pathOrNull, message, causeOrNull))                                                                                                   
;
		}

		public virtual bool isUfn()
		{
			return 
				variant == 0                                                                                                   
;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when the option holds an error, so callers test
		/// isUfn first.
		/// </summary>
		public virtual genrap.reportschema.fileFormat.GenrapUfn asUfn()
		{
			SchemaException.ensure(this.isUfn());
			return 
				(genrap.reportschema.fileFormat.GenrapUfn)value                                                                                                   
;
		}

		public virtual bool isError()
		{
			return 
				variant == 1                                                                                                   
;
		}

		public virtual UfnError asError()
		{
			SchemaException.ensure(this.isError());
			return 
				(UfnError)value                                                                                                   
;
		}

		public virtual void match()
		{
			if (isUfn()) 
			{
				
			}
			else if (isError()) 
			{
				
			}
			else 
			{
				throw Err.errM(this);
				
			}
		}

		/// <summary>
		/// Calls the accessor matching the tag and discards its result; for tags 0 and 1 the
		/// accessor checks pass, and Err.errM is thrown for any other tag.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isUfn()) 
			{
				asUfn();
				
			}
			else if (isError()) 
			{
				asError();
				
			}
			else 
			{
				throw Err.errM(this);
				
			}
			
		}

		/// <summary>
		/// Wraps the payload's text, for example "error({path=..., message=..., cause=...})" for an
		/// error.
		/// </summary>
		public override String ToString()
		{
			if (isUfn())
			{
				
				return 
					new java.lang.StringBuffer().append("ufn(").append(this.asUfn()).append(")").ToString()                                                                                                   
;
				
			}
			else if (isError())
			{
				
				return 
					new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString()                                                                                                   
;
				
			}
			else 
			{
				throw SchemaException.err();
				
			}
		}

		/// <summary>
		/// Tags must match first, so a GenrapUfn and a UfnError never compare equal; then the
		/// payloads are compared with their own Equals.
		/// </summary>
		public virtual bool eq(UfnOption obj)
		{
			if (obj == null) return false;  
			
			if (this == obj) return true;  
			
			return 
				( variant == obj.variant )
				&& ( value == null ? obj.value == null : ( obj.value != null && value.Equals(obj.value) ) )                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is UfnOption && eq((UfnOption)obj)                                                                                                   
;
		}

		/// <summary>
		/// Seeds with the tag polynomial, which gives 1601 for tag 0 and 1523 for tag 1. It then
		/// XORs in the payload hash, using the string hash for a String and the object hash
		/// otherwise. The result is cached, with 0 swapped for TYPE_HASH so it is not recomputed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				int h = variant * (variant - (int)0x4F) + 0x641;
				h ^= ( value != null ) ? ( value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value) ) : TYPE_HASH;
				hash = ( h != 0 ) ? h : TYPE_HASH;
				
			}
			
			return 
				hash                                                                                                   
;
		}
	}

}
