/*
 * Pairs a required top and bottom Length into an immutable value. Instances come from create,
 * which rejects null. Each setter returns a new HeadersSpace with one side replaced and the other
 * carried over. Equality compares the sides with Length.eq, top first, and the hash is computed
 * lazily and cached in the one non-readonly field.
 */
using System;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.evdom.types
{
	
	// genrap.geom.converter.evdom.types.HeadersSpace
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HeadersSpace : schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Performs no null checks; create and the setters check before calling it.
		/// </summary>
		private HeadersSpace( genrap.reportschema.@base.Length top, 
			genrap.reportschema.@base.Length bottom )
		{
			hash = 0;
			this.top = top;
			this.bottom = bottom;
		}
		
		public static HeadersSpace create( genrap.reportschema.@base.Length top, 
			genrap.reportschema.@base.Length bottom )
		{
			schema.runtime.err.SchemaException.ensure( top != null );
			schema.runtime.err.SchemaException.ensure( bottom != null );
			return new HeadersSpace( top, bottom );
		}
		
		public virtual genrap.reportschema.@base.Length getTop()
		{
			return top;
		}
		
		public virtual genrap.reportschema.@base.Length getBottom()
		{
			return bottom;
		}
		
		public virtual HeadersSpace setTop( genrap.reportschema.@base.Length top )
		{
			schema.runtime.err.SchemaException.ensure( top != null );
			// Builds a new value from the new top and the current bottom; this instance keeps its
			// old top.
			return new HeadersSpace( top, bottom );
		}
		
		public virtual HeadersSpace setBottom( genrap.reportschema.@base.Length bottom )
		{
			schema.runtime.err.SchemaException.ensure( bottom != null );
			return new HeadersSpace( top, bottom );
		}
		
		public override bool Equals( Object obj )
		{
			return obj is HeadersSpace && eq( (HeadersSpace) obj );
		}
		
		public virtual bool eq( HeadersSpace obj )
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == (Object) obj )
			{
				return true;
			}
			return eqTop( this, obj ) && eqBottom( this, obj );
		}
		
		private static bool eqTop( HeadersSpace o1, HeadersSpace o2 )
		{
			genrap.reportschema.@base.Length this_top = o1.getTop();
			genrap.reportschema.@base.Length that_top = o2.getTop();
			
			// Both null counts as equal and one null as unequal; otherwise Length.eq decides.
			return this_top == null ? that_top == null : ( that_top != null && this_top.eq( that_top ) );
		}
		
		private static bool eqBottom( HeadersSpace o1, HeadersSpace o2 )
		{
			genrap.reportschema.@base.Length this_bottom = o1.getBottom();
			genrap.reportschema.@base.Length that_bottom = o2.getBottom();
			
			return this_bottom == null ? 
				that_bottom == null : 
				( that_bottom != null && this_bottom.eq( that_bottom ) );
		}
		
		public override String ToString()
		{
			StringBuffer buff = new StringBuffer();
			buff.append( "{" );
			buff.append( "top=" );
			buff.append( getTop() );
			buff.append( ", " );
			buff.append( "bottom=" );
			buff.append( getBottom() );
			buff.append( "}" );
			
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			// Zero marks the cache as empty, so a computed zero is replaced by TYPE_HASH below and
			// the mix runs only until the first stored result.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// Dereferences top and bottom directly, relying on the non-null rule that create
				// and the setters enforce.
				h ^= ( top.GetHashCode() + 1227389445 );
				h ^= ( bottom.GetHashCode() + 1587274619 );
				
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
		
		private const int TYPE_HASH = -1239373504;
		
		private int hash;
		
		private readonly genrap.reportschema.@base.Length top;
		
		private readonly genrap.reportschema.@base.Length bottom;
	}
}
