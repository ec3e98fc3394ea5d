/*
 * Describes an error as an immutable record of three strings: a required message plus an optional
 * path and an optional cause, either of which may be null. create and setMessage reject a null
 * message, while path and cause accept null freely. Every set method returns a new record with the
 * other two fields copied. Equality compares all three strings, treating null as a value, and the
 * hash is computed lazily and then cached.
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
	public class UfnError : ImmObject
	{
		/// <summary>
		/// Seed for the hash; it is also used in place of a computed hash of 0.
		/// </summary>
		private const  int               TYPE_HASH = 1362524203;
		/// <summary>
		/// 0 marks the hash as not yet computed; the set methods produce new records, each starting
		/// at 0.
		/// </summary>
		private int               hash;
		private readonly String            path;
		private readonly String            message;
		private readonly String            cause;

		private UfnError( String path, String message, String cause )
		{
			this.hash = 0;
			this.path = path;
			this.message = message;
			this.cause = cause;
		}

		/// <summary>
		/// Only message is checked; path and cause are stored as given, null included.
		/// </summary>
		public static UfnError create( String pathOrNull, String message, String causeOrNull )
		{
			SchemaException.ensure(message != null);
			return 
				new UfnError(pathOrNull, message, causeOrNull)                                                                                                   
;
		}

		/// <summary>
		/// May return null, since create and setPath accept a null path.
		/// </summary>
		public virtual String tryGetPath()
		{
			return 
				path                                                                                                   
;
		}

		public virtual String getMessage()
		{
			return 
				message                                                                                                   
;
		}

		/// <summary>
		/// May return null, since create and setCause accept a null cause.
		/// </summary>
		public virtual String tryGetCause()
		{
			return 
				cause                                                                                                   
;
		}

		public virtual UfnError setPath( String pathOrNull )
		{
			return 
				new UfnError(pathOrNull, this.message, this.cause)                                                                                                   
;
		}

		public virtual UfnError setMessage( String message )
		{
			SchemaException.ensure(message != null);
			return 
				new UfnError(this.path, message, this.cause)                                                                                                   
;
		}

		public virtual UfnError setCause( String causeOrNull )
		{
			return 
				new UfnError(this.path, this.message, causeOrNull)                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is UfnError && eq((UfnError)obj)                                                                                                   
;
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true; otherwise path, message
		/// and cause must all match.
		/// </summary>
		public virtual bool eq(UfnError obj)
		{
			if (obj == null) return false;  
			
			if (this == obj) return true;  
			
			return 
				eqPath(this, obj) && eqMessage(this, obj) && eqCause(this, obj)                                                                                                   
;
		}

		/// <summary>
		/// Two null paths are equal, a null and a non-null path are not, and two non-null paths are
		/// compared with String.Equals, which is an ordinal, case-sensitive comparison.
		/// </summary>
		private static bool eqPath(UfnError o1, UfnError o2)
		{
			String f1 = o1.tryGetPath();
			String f2 = o2.tryGetPath();
			return 
				f1 == null ? f2 == null : ( f2 != null && f1.Equals(f2) )                                                                                                   
;
		}

		private static bool eqMessage(UfnError o1, UfnError o2)
		{
			String f1 = o1.getMessage();
			String f2 = o2.getMessage();
			return 
				f1 == null ? f2 == null : ( f2 != null && f1.Equals(f2) )                                                                                                   
;
		}

		private static bool eqCause(UfnError o1, UfnError o2)
		{
			String f1 = o1.tryGetCause();
			String f2 = o2.tryGetCause();
			return 
				f1 == null ? f2 == null : ( f2 != null && f1.Equals(f2) )                                                                                                   
;
		}

		/// <summary>
		/// Produces "{path=..., message=..., cause=...}" with the fields in declaration order.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("path=");
			b.append(this.tryGetPath());
			b.append(", ");
			b.append("message=");
			b.append(this.getMessage());
			b.append(", ");
			b.append("cause=");
			b.append(this.tryGetCause());
			b.append("}");
			return 
				b.ToString()                                                                                                   
;
		}

		/// <summary>
		/// Computed once. Each field's string hash plus a fixed per-field offset is XORed into the
		/// seed, and a null path or cause contributes just its offset, so a null field and a string
		/// hashing to 0 give the same contribution. message is hashed without a null guard because
		/// it is never null. A result of 0 is swapped for TYPE_HASH to keep 0 meaning not computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= ( path != null ) ? com.ms.vjsharp.lang.StringImpl.hashCode(path) + unchecked( (int)0xDBE4C175 ) : unchecked( (int)0xDBE4C175 );
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(message) + unchecked( (int)0xA9A5E0B7 );
				h ^= ( cause != null ) ? com.ms.vjsharp.lang.StringImpl.hashCode(cause) + unchecked( (int)0x9FFC4119 ) : unchecked( (int)0x9FFC4119 );
				hash = ( h != 0 ) ? h : TYPE_HASH;
				
			}
			
			return 
				hash                                                                                                   
;
		}
	}

}
