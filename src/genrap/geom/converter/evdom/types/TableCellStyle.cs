/*
 * Represents a table cell's style as a two-way tagged value: variant 0 holds a VisibleCell and
 * variant 1 a CoveredCell, both kept in a single Object field. The create methods wrap an existing
 * cell, while the mk methods first build the cell from its parts and then call create. The as
 * methods check the tag before casting. ToString, eq and GetHashCode all branch on the tag or mix
 * it in.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.evdom.types
{
	
	// genrap.geom.converter.evdom.types.TableCellStyle
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableCellStyle : schema.runtime.datatypes.ImmObject{
		
		/// <summary>
		/// The only place value is checked; both create methods, and through them both mk methods,
		/// pass here, so a stored value is never null.
		/// </summary>
		private TableCellStyle( int variant, Object value )
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure( value != null );
			this.variant = variant;
			this.value = value;
		}
		
		public static TableCellStyle createVisible( VisibleCell value )
		{
			return new TableCellStyle( 0, value );
		}
		
		public static TableCellStyle createCovered( CoveredCell value )
		{
			return new TableCellStyle( 1, value );
		}
		
		public static TableCellStyle mkVisible( TableCellBorders borders, 
			genrap.reportschema.@base.Length width, int colspan, int rowspan, 
			genrap.reportschema.document.RSVAlign vAlign, 
			genrap.reportschema.document.RSMargin margin, 
			genrap.reportschema.document.BackgroundStyle backgroundStyle )
		{
			return createVisible( VisibleCell.create( borders, width, colspan, rowspan, 
				vAlign, margin, backgroundStyle ) );
		}
		
		public static TableCellStyle mkCovered( TableCellBorders borders, 
			genrap.reportschema.@base.Length width )
		{
			return createCovered( CoveredCell.create( borders, width ) );
		}
		
		public virtual bool isVisible()
		{
			return variant == 0;
		}
		
		public virtual VisibleCell asVisible()
		{
			// Fails through SchemaException.ensure when this holds a covered cell, so callers
			// should test isVisible first.
			schema.runtime.err.SchemaException.ensure( isVisible() );
			return (VisibleCell) value;
		}
		
		public virtual bool isCovered()
		{
			return variant == 1;
		}
		
		public virtual CoveredCell asCovered()
		{
			schema.runtime.err.SchemaException.ensure( isCovered() );
			return (CoveredCell) value;
		}
		
		public virtual void match()
		{
			if ( isVisible() )
			{
			}
			else
			{
				if ( isCovered() )
				{
				}
				else
				{
					throw Err.errM( this );
				}
			}
		}
		
		public virtual void matchUnpack()
		{
			if ( isVisible() )
			{
				asVisible();
			}
			else if ( isCovered() )
			{
				asCovered();
			}
			else
			{
				throw Err.errM( this );
			}
		}
		
		public override String ToString()
		{
			// Wraps the cell text in its tag, e.g. visible(...) or covered(...); a tag other than
			// 0 or 1 raises SchemaException.err.
			if ( isVisible() )
			{
				return new StringBuffer().append( "visible(" ).append( asVisible() ).append( 
					")" ).ToString();
			}
			else if ( isCovered() )
			{
				return new StringBuffer().append( "covered(" ).append( asCovered() ).append( 
					")" ).ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq( TableCellStyle obj )
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == (Object) obj )
			{
				return true;
			}
			// The tags must match first; the payloads are then compared through Object.Equals
			// rather than through an eq method.
			return variant == obj.variant && 
				( value == null ? obj.value == null : ( obj.value != null && value.Equals( 
					obj.value ) ) );
		}
		
		public override bool Equals( Object obj )
		{
			return obj is TableCellStyle && eq( (TableCellStyle) obj );
		}
		
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				// Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
				// gives 1*(1-79)+1601 = 1523, so the two kinds start from different values.
				int h = variant * ( variant - 79 ) + 1601;
				if ( value != null )
				{
					Object _value = value;
					// String payloads hash through StringImpl.hashCode, and all other payloads
					// through ObjectImpl.hashCode.
					h ^= _value is String ? StringImpl.hashCode( (String) _value ) : 
						ObjectImpl.hashCode( _value );
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is the not-yet-computed marker, so a zero result is stored as TYPE_HASH.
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
		
		private const int TYPE_HASH = 2010532193;
		
		private int hash;
		
		private readonly int variant;
		
		private readonly Object value;
	}
}
