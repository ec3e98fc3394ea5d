using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types
{
	/// <summary>
	/// Schema compiler runtime (immutable) type.
	/// </summary>
	[ com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
	public class InsertDetailRowAction : ImmObject
	{
		private const int TYPE_HASH = -546961594;
		private int hash;
		private readonly int pos;
		/// <summary>
		/// Private; the single field pos may be any int.
		/// </summary>
		private InsertDetailRowAction( int pos )
		{
			hash = 0;
			this.pos = pos;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static InsertDetailRowAction create( int pos )
		{
			// Always passes: no range is enforced on pos.
			SchemaException.ensure( true );
			return new InsertDetailRowAction( pos );
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual int getPos()
		{
			return pos;
		}

		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual InsertDetailRowAction setPos( int pos )
		{
			SchemaException.ensure( true );
			// New instance; the old one and its cached hash are unchanged.
			return new InsertDetailRowAction( pos );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is InsertDetailRowAction && eq( (InsertDetailRowAction)obj );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( InsertDetailRowAction obj )
		{
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			return
				eqPos( this, obj );
		}
		private static bool eqPos( InsertDetailRowAction o1, InsertDetailRowAction o2 )
		{
			int f1 = o1.getPos();
			int f2 = o2.getPos();
			return f1 == f2;
		}
		/// <summary>
		/// Schema compiler runtime type serializer.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append( "{" );
			buf.Append( "pos=" );
			buf.Append( getPos() );
			buf.Append( "}" );
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// The pos offset is the same as in InsertContentElemAction, so only TYPE_HASH
				// separates the two types for equal pos.
				h ^= pos + 1227385604;
				// A zero result becomes TYPE_HASH, so the hash is never recomputed on every call.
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
