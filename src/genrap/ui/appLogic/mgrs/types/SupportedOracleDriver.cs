/*
 * Represents the choice between two Oracle driver kinds, native and client, as two shared
 * immutable constants tagged 0 and 1. The factories return those constants, and the predicates
 * test the tag. ToString, match, equality and hashing are all derived from that tag alone.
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
	public class SupportedOracleDriver : ImmObject
	{
		/// <summary>
		/// Per-type seed XORed into the hash to separate this type's values from other tagged types
		/// with equal tags.
		/// </summary>
		private const  int               TYPE_HASH = 418238196;
		private static readonly SupportedOracleDriver CONST_NATIVE = new SupportedOracleDriver( 0 );
		private static readonly SupportedOracleDriver CONST_CLIENT = new SupportedOracleDriver( 1 );
		/// <summary>
		/// 0 for native and 1 for client; the predicates and ToString depend on these exact values.
		/// </summary>
		private readonly int              variant;

		private SupportedOracleDriver( int variant )
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant, so every caller gets the same reference.
		/// </summary>
		public static SupportedOracleDriver createNative()
		{
			return 
				CONST_NATIVE                                                                                                   
				;
		}

		public static SupportedOracleDriver createClient()
		{
			return 
				CONST_CLIENT                                                                                                   
				;
		}

		/// <summary>
		/// Both recognised branches are empty, so for the two constants the call just returns;
		/// Err.errM is thrown only for a tag other than 0 or 1.
		/// </summary>
		public virtual void match()
		{
			if (isNative()) 
			{
				
			}
			else if (isClient()) 
			{
				
			}
			else 
			{
				throw Err.errM(this);
				
			}
		}

		public virtual bool isNative()
		{
			return 
				variant == 0                                                                                                   
;
		}

		public virtual bool isClient()
		{
			return 
				variant == 1                                                                                                   
;
		}

		/// <summary>
		/// Gives "native" or "client"; any other tag throws SchemaException.
		/// </summary>
		public override String ToString()
		{
			if (isNative())
			{
				
				return 
					"native"                                                                                                   
;
				
			}
			else if (isClient())
			{
				
				return 
					"client"                                                                                                   
;
				
			}
			else 
			{
				throw SchemaException.err();
				
			}
		}

		/// <summary>
		/// Null gives false; otherwise tags are compared, not references.
		/// </summary>
		public virtual bool eq(SupportedOracleDriver obj)
		{
			if (obj == null) return false;  
			
			return 
				variant == obj.variant                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is SupportedOracleDriver && eq((SupportedOracleDriver)obj)                                                                                                   
;
		}

		public override int GetHashCode()
		{
			// Same formula as the other tagged types: for client, 1 * (1 - 79) + 1601 = 1523 is
			// XORed with TYPE_HASH; native gives 1601 XORed with it.
			return 
				variant * (variant - (int)0x4F) + 0x641 ^ TYPE_HASH                                                                                                   
;
		}
	}

}
