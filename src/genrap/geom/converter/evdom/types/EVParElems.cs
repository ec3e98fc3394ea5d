/*
 * Holds an immutable ordered sequence of EVParElem values on top of an ObjectArray. Every edit
 * (add, put, insert, remove, move, concat) builds and returns a new EVParElems around the array
 * that the ObjectArray call returns, and the receiver's readonly field is never reassigned.
 * Equality and hashing defer to the wrapped array. get casts stored objects back to EVParElem, and
 * add, put and insert refuse null before anything reaches the array.
 */
using System;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.evdom.types
{
	
	// genrap.geom.converter.evdom.types.EVParElems
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVParElems : schema.runtime.datatypes.ImmObject{
		public EVParElems() : this( schema.runtime.@internal.datatypes.ObjectArray.ZERO )
		{
		}
		
		private EVParElems( schema.runtime.@internal.datatypes.ObjectArray arr )
		{
			this.arr = arr;
		}
		
		public virtual bool eq( EVParElems obj )
		{
			// Comparison is delegated to the wrapped arrays; Equals reaches this only after its
			// type test has ruled out null.
			return arr.Equals( obj.arr );
		}
		
		public override bool Equals( Object obj )
		{
			return obj is EVParElems && eq( (EVParElems) obj );
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual EVParElems add( EVParElem elem )
		{
			// Null is rejected here, so the array fed by add, put and insert holds no null
			// elements from these paths.
			schema.runtime.err.SchemaException.ensure( elem != null );
			return new EVParElems( arr.add( (Object) elem ) );
		}
		
		public virtual EVParElems put( int i, EVParElem elem )
		{
			schema.runtime.err.SchemaException.ensure( elem != null );
			return new EVParElems( arr.put( i, (Object) elem ) );
		}
		
		public virtual EVParElems insert( int pos, EVParElem elem )
		{
			schema.runtime.err.SchemaException.ensure( elem != null );
			return new EVParElems( arr.insert( pos, (Object) elem ) );
		}
		
		public virtual EVParElems remove( int index )
		{
			return new EVParElems( arr.remove( index ) );
		}
		
		public virtual EVParElems move( int oldpos, int newpos )
		{
			return new EVParElems( arr.move( oldpos, newpos ) );
		}
		
		public virtual EVParElems concat( EVParElems obj )
		{
			// Starts from this instance and folds each element of obj, in index order, through
			// add, so every element is null-checked again; an empty obj returns this itself.
			EVParElems buff = this;
			for ( int i = 0; i < obj.size(); i++ )
			{
				buff = buff.add( obj.get( i ) );
			}
			return buff;
		}
		
		public virtual EVParElem get( int ix )
		{
			return (EVParElem)( arr.get( ix ) );
		}
		
		public virtual int find( EVParElem elem )
		{
			return arr.find( (Object) elem );
		}
		
		public override String ToString()
		{
			StringBuffer buff = new StringBuffer();
			buff.append( "[" );
			// Puts ", " between elements and not after the last, e.g. two elements a and b give
			// "[a, b]" and an empty list gives "[]".
			for ( int i = 0; i < size(); i++ )
			{
				buff.append( get( i ) );
				if ( i < size() - 1 )
				{
					buff.append( ", " );
				}
			}
			buff.append( "]" );
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Shared starting value built on ObjectArray.ZERO; edits return new instances rather than
		/// changing it.
		/// </summary>
		public static readonly EVParElems EMPTY = new EVParElems();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	}
}
