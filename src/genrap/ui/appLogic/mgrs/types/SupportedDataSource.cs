/*
 * Represents a closed choice among eight data-source kinds as shared immutable instances, each
 * holding an integer tag from 0 to 7. The create methods hand out preallocated constants, so every
 * caller asking for the same kind receives the same object. The is methods test the tag, and
 * ToString, match and hashing branch on those tests. Equality compares tags rather than
 * references, so two instances with the same tag are equal even if they are different objects.
 * Adding a kind means adding a constant, a factory, a predicate and a branch in both match and
 * ToString, all using the same tag.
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

	/// <summary>
	/// Immutable value whose only state is the variant tag; the constructor is private and is
	/// called only by the static constants below.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SupportedDataSource : ImmObject
	{
		/// <summary>
		/// Per-type seed XORed into GetHashCode, so values of different tagged types with the same
		/// tag tend to hash apart.
		/// </summary>
		private const  int               TYPE_HASH = 308827027;
		/// <summary>
		/// One shared instance per kind; the argument is the tag that isMssql and the other
		/// predicates test, so each tag must be distinct and must equal the number its predicate
		/// compares against.
		/// </summary>
		private static readonly SupportedDataSource CONST_MSSQL = new SupportedDataSource( 0 );
		private static readonly SupportedDataSource CONST_MSSQLTRUSTED = new SupportedDataSource( 1 );
		private static readonly SupportedDataSource CONST_ORACLE = new SupportedDataSource( 2 );
		private static readonly SupportedDataSource CONST_ORACLECLIENT = new SupportedDataSource( 3 );
		private static readonly SupportedDataSource CONST_DB2 = new SupportedDataSource( 4 );
		private static readonly SupportedDataSource CONST_XML = new SupportedDataSource( 5 );
		private static readonly SupportedDataSource CONST_LOTUS = new SupportedDataSource( 6 );
		private static readonly SupportedDataSource CONST_MULTI = new SupportedDataSource( 7 );
		/// <summary>
		/// Tag fixed at construction, 0 through 7 for the constants shown; it is the sole input to
		/// equality, hashing and ToString.
		/// </summary>
		private readonly int              variant;

		private SupportedDataSource( int variant )
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant rather than a new object, so repeated calls yield the same
		/// reference.
		/// </summary>
		public static SupportedDataSource createMssql()
		{
			return 
				CONST_MSSQL                                                                                                   
				;
		}

		public static SupportedDataSource createMssqlTrusted()
		{
			return 
				CONST_MSSQLTRUSTED                                                                                                   
				;
		}

		public static SupportedDataSource createOracle()
		{
			return 
				CONST_ORACLE                                                                                                   
				;
		}

		public static SupportedDataSource createOracleClient()
		{
			return 
				CONST_ORACLECLIENT                                                                                                   
				;
		}

		public static SupportedDataSource createDb2()
		{
			return 
				CONST_DB2                                                                                                   
				;
		}

		public static SupportedDataSource createXml()
		{
			return 
				CONST_XML                                                                                                   
				;
		}

		public static SupportedDataSource createLotus()
		{
			return 
				CONST_LOTUS                                                                                                   
				;
		}

		public static SupportedDataSource createMulti()
		{
			return 
				CONST_MULTI                                                                                                   
				;
		}

		/// <summary>
		/// Dispatches on the tag with one branch per kind. Every branch is empty, so for tags 0
		/// through 7 the call just returns. Its only effect is the Err.errM exception for a tag
		/// outside that range, which none of the constants shown carries.
		/// </summary>
		public virtual void match()
		{
			if (isMssql()) 
			{
				
			}
			else if (isMssqlTrusted()) 
			{
				
			}
			else if (isOracle()) 
			{
				
			}
			else if (isOracleClient()) 
			{
				
			}
			else if (isDb2()) 
			{
				
			}
			else if (isXml()) 
			{
				
			}
			else if (isLotus()) 
			{
				
			}
			else if (isMulti()) 
			{
				
			}
			else 
			{
				throw Err.errM(this);
				
			}
		}

		/// <summary>
		/// True only for tag 0; each other predicate compares against its own fixed tag, so exactly
		/// one predicate holds for each constant.
		/// </summary>
		public virtual bool isMssql()
		{
			return 
				variant == 0                                                                                                   
;
		}

		public virtual bool isMssqlTrusted()
		{
			return 
				variant == 1                                                                                                   
;
		}

		public virtual bool isOracle()
		{
			return 
				variant == 2                                                                                                   
;
		}

		public virtual bool isOracleClient()
		{
			return 
				variant == 3                                                                                                   
;
		}

		public virtual bool isDb2()
		{
			return 
				variant == 4                                                                                                   
;
		}

		public virtual bool isXml()
		{
			return 
				variant == 5                                                                                                   
;
		}

		public virtual bool isLotus()
		{
			return 
				variant == 6                                                                                                   
;
		}

		public virtual bool isMulti()
		{
			return 
				variant == 7                                                                                                   
;
		}

		/// <summary>
		/// Yields the name of the kind, for example "mssqlTrusted" for tag 1; these are the names
		/// SupportedDataSources.ToString prints inside its brackets.
		/// </summary>
		public override String ToString()
		{
			if (isMssql())
			{
				
				return 
					"mssql"                                                                                                   
;
				
			}
			else if (isMssqlTrusted())
			{
				
				return 
					"mssqlTrusted"                                                                                                   
;
				
			}
			else if (isOracle())
			{
				
				return 
					"oracle"                                                                                                   
;
				
			}
			else if (isOracleClient())
			{
				
				return 
					"oracleClient"                                                                                                   
;
				
			}
			else if (isDb2())
			{
				
				return 
					"db2"                                                                                                   
;
				
			}
			else if (isXml())
			{
				
				return 
					"xml"                                                                                                   
;
				
			}
			else if (isLotus())
			{
				
				return 
					"lotus"                                                                                                   
;
				
			}
			else if (isMulti())
			{
				
				return 
					"multi"                                                                                                   
;
				
			}
			else 
			{
				// Reached only when no predicate matches, that is for a tag outside 0 through 7.
				throw SchemaException.err();
				
			}
		}

		/// <summary>
		/// Returns false for null instead of throwing, then compares tags, so object identity is
		/// not required.
		/// </summary>
		public virtual bool eq(SupportedDataSource obj)
		{
			if (obj == null) return false;  
			
			return 
				variant == obj.variant                                                                                                   
;
		}

		/// <summary>
		/// Any argument that is not a SupportedDataSource, including null, fails the type test and
		/// gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return 
				obj is SupportedDataSource && eq((SupportedDataSource)obj)                                                                                                   
;
		}

		public override int GetHashCode()
		{
			// Addition binds tighter than XOR, so this is (variant * (variant - 79) + 1601) ^
			// TYPE_HASH. For tag 0 the bracket is 1601; for tag 1 it is 1 * (1 - 79) + 1601 =
			// 1523. Equal tags give equal hashes, which matches eq.
			return 
				variant * (variant - (int)0x4F) + 0x641 ^ TYPE_HASH                                                                                                   
;
		}
	}

}
