/*
 * Holds an immutable value that is either the shared none instance or a stratIdent carrying a
 * non-null string, told apart by an integer variant. The create methods pick the variant, the is
 * and as methods test and unpack it, and match, ToString, eq and GetHashCode each read that same
 * variant.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.impl.types
{
	/// <summary>
	/// Schema compiler runtime (immutable) type.
	/// </summary>
	[ com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
	public class Ident : ImmObject
	{
		private const int TYPE_HASH = 821868298;
		/// <summary>
		/// Zero means the hash has not been computed yet, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		/// <summary>
		/// createNone returns this one instance, so every none value is the same reference and eq
		/// returns early on identity.
		/// </summary>
		private static readonly Ident CONST_NONE = new Ident( 0 );
		private readonly int variant;
		private readonly Object value;
		private Ident( int variant )
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private Ident( int variant, Object value )
		{
			hash = 0;
			// Only this valued constructor rejects null, so a null value occurs only with variant
			// 0.
			SchemaException.ensure( value != null );
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static Ident createNone()
		{
			return CONST_NONE;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static Ident createStratIdent( System.String value )
		{
			return new Ident( 1, value );
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isStratIdent()
		{
			return variant == 1;
		}

		public virtual System.String asStratIdent()
		{
			SchemaException.ensure( isStratIdent() );
			// The cast holds because variant 1 is only built by createStratIdent, which passes a
			// string.
			return (System.String)value;
		}

		public virtual void match()
		{
			if ( isNone() )
			{
			}
			else if ( isStratIdent() )
			{
			}
			else
			{
				throw Err.errM( this );
			}
		}

		public virtual void matchUnpack()
		{
			if ( isNone() )
			{
			}
			else if ( isStratIdent() )
			{
				asStratIdent();
			}
			else
			{
				throw Err.errM( this );
			}
		}
		/// <summary>
		/// Schema compiler runtime type serializer.
		/// </summary>
		public override System.String ToString()
		{
			if ( isNone() )
			{
				return "none";
			}
			else if ( isStratIdent() )
			{
				return "stratIdent(" + asStratIdent() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( Ident obj )
		{
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			return variant == obj.variant && ( value == null ? obj.value == null : obj.value != null && value.Equals( obj.value ) );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is Ident && eq( (Ident)obj );
		}
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				// Seeds differ per variant: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523.
				int h = variant * ( variant - 79 ) + 1601;
				if ( value != null )
				{
					h ^= value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode( (System.String)value ) : com.ms.vjsharp.lang.ObjectImpl.hashCode( value );
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// If the XOR happens to yield zero, TYPE_HASH is stored instead, so the hash is
				// not recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Schema compiler runtime type support.
		/// </summary>
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}

	}
	// class
}
// package
