/*
 * Wraps an optional row height as an immutable value. Unlike the other types here, create and
 * setHeight accept null, and tryGetHeight may return it. Equality and hashing both handle the null
 * case explicitly, and the hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.evdom.types
{
	
	// genrap.geom.converter.evdom.types.TableRowStyle
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableRowStyle : schema.runtime.datatypes.ImmObject{
		
		private TableRowStyle( genrap.reportschema.document.RSRowHeight height )
		{
			hash = 0;
			this.height = height;
		}
		
		/// <summary>
		/// No null check; a null height is stored as it is.
		/// </summary>
		public static TableRowStyle create( genrap.reportschema.document.RSRowHeight heightOrNull )
		{
			return new TableRowStyle( heightOrNull );
		}
		
		public virtual genrap.reportschema.document.RSRowHeight tryGetHeight()
		{
			return height;
		}
		
		public virtual TableRowStyle setHeight( 
			genrap.reportschema.document.RSRowHeight heightOrNull )
		{
			// Builds a fresh value from the argument alone, because height is the only field.
			return new TableRowStyle( heightOrNull );
		}
		
		public override bool Equals( Object obj )
		{
			return obj is TableRowStyle && eq( (TableRowStyle) obj );
		}
		
		public virtual bool eq( TableRowStyle obj )
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == (Object) obj )
			{
				return true;
			}
			return eqHeight( this, obj );
		}
		
		private static bool eqHeight( TableRowStyle o1, TableRowStyle o2 )
		{
			genrap.reportschema.document.RSRowHeight this_height = o1.tryGetHeight();
			genrap.reportschema.document.RSRowHeight that_height = o2.tryGetHeight();
			
			// Two null heights are equal; otherwise both must be present and RSRowHeight.eq must
			// agree.
			return this_height == null ? that_height == null : 
				( that_height != null && this_height.eq( that_height ) );
		}
		
		public override String ToString()
		{
			StringBuffer buff = new StringBuffer();
			buff.append( "{" );
			buff.append( "height=" );
			buff.append( tryGetHeight() );
			buff.append( "}" );
			
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// A null height contributes only the constant, giving TYPE_HASH ^ 1749473911; a
				// present height adds its own hash to that constant first.
				h ^= ( height != null ? height.GetHashCode() + 1749473911 : 1749473911 );
				
				// Zero marks an empty cache, so a zero result is replaced with TYPE_HASH.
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
		
		private const int TYPE_HASH = -1063080507;
		
		private int hash;
		
		private readonly genrap.reportschema.document.RSRowHeight height;
	}
}
