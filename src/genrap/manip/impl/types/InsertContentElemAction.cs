using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;

namespace genrap.manip.impl.types
{
	/// <summary>
	/// Schema compiler runtime (immutable) type.
	/// </summary>
	[ com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
	public class InsertContentElemAction : ImmObject
	{
		private const int TYPE_HASH = -1016833499;
		private int hash;
		private readonly int pos;
		private readonly RSContentElem elem;
		/// <summary>
		/// Private; create and setElem ensure elem is non-null, while pos may be any int, including
		/// negative.
		/// </summary>
		private InsertContentElemAction( int pos, RSContentElem elem )
		{
			hash = 0;
			this.pos = pos;
			this.elem = elem;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static InsertContentElemAction create( int pos, RSContentElem elem )
		{
			// Always passes: pos takes any int value.
			SchemaException.ensure( true );
			SchemaException.ensure( elem != null );
			return new InsertContentElemAction( pos, elem );
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual int getPos()
		{
			return pos;
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual RSContentElem getElem()
		{
			return elem;
		}

		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual InsertContentElemAction setPos( int pos )
		{
			SchemaException.ensure( true );
			// New action with the same elem and a new position.
			return new InsertContentElemAction( pos, elem );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual InsertContentElemAction setElem( RSContentElem elem )
		{
			SchemaException.ensure( elem != null );
			return new InsertContentElemAction( pos, elem );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is InsertContentElemAction && eq( (InsertContentElemAction)obj );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( InsertContentElemAction obj )
		{
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			return
				eqPos( this, obj ) &&
				eqElem( this, obj );
		}
		private static bool eqPos( InsertContentElemAction o1, InsertContentElemAction o2 )
		{
			int f1 = o1.getPos();
			int f2 = o2.getPos();
			// Positions compare by value.
			return f1 == f2;
		}
		private static bool eqElem( InsertContentElemAction o1, InsertContentElemAction o2 )
		{
			RSContentElem f1 = o1.getElem();
			RSContentElem f2 = o2.getElem();
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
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
			buf.Append( ", " );
			buf.Append( "elem=" );
			buf.Append( getElem() );
			buf.Append( "}" );
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// Unchecked int addition: a large pos wraps around, e.g. int.MaxValue plus
				// 1227385604 gives a negative number; that is fine for a hash.
				h ^= pos + 1227385604;
				h ^= elem.GetHashCode() + -606082849;
				// Zero result is replaced so the lazy cache works.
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
