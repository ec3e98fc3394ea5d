/*
 * Holds the four border lines of a table cell (left, top, right, bottom) as an immutable value.
 * create demands a non-null line on each side. Each of the four setters checks its one side and
 * returns a new TableCellBorders that copies the other three. Equality walks the sides in the
 * order left, top, right, bottom with RSBorderLine.eq and stops at the first mismatch. The hash
 * mixes all four sides once and is cached; its top and bottom offsets are the same constants
 * HeadersSpace uses.
 */
using System;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.evdom.types
{
	
	// genrap.geom.converter.evdom.types.TableCellBorders
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableCellBorders : schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Does no validation itself; every caller in this class checks the relevant arguments
		/// first.
		/// </summary>
		private TableCellBorders( genrap.reportschema.@base.RSBorderLine left, 
			genrap.reportschema.@base.RSBorderLine top, 
			genrap.reportschema.@base.RSBorderLine right, 
			genrap.reportschema.@base.RSBorderLine bottom )
		{
			hash = 0;
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}
		
		public static TableCellBorders create( genrap.reportschema.@base.RSBorderLine left, 
			genrap.reportschema.@base.RSBorderLine top, 
			genrap.reportschema.@base.RSBorderLine right, 
			genrap.reportschema.@base.RSBorderLine bottom )
		{
			// All four checks run before construction, so a null on any side fails the call and no
			// partial value is built.
			schema.runtime.err.SchemaException.ensure( left != null );
			schema.runtime.err.SchemaException.ensure( top != null );
			schema.runtime.err.SchemaException.ensure( right != null );
			schema.runtime.err.SchemaException.ensure( bottom != null );
			return new TableCellBorders( left, top, right, bottom );
		}
		
		public virtual genrap.reportschema.@base.RSBorderLine getLeft()
		{
			return left;
		}
		
		public virtual genrap.reportschema.@base.RSBorderLine getTop()
		{
			return top;
		}
		
		public virtual genrap.reportschema.@base.RSBorderLine getRight()
		{
			return right;
		}
		
		public virtual genrap.reportschema.@base.RSBorderLine getBottom()
		{
			return bottom;
		}
		
		public virtual TableCellBorders setLeft( genrap.reportschema.@base.RSBorderLine left )
		{
			schema.runtime.err.SchemaException.ensure( left != null );
			// Only the left side changes; the receiver keeps its lines and its cached hash.
			return new TableCellBorders( left, top, right, bottom );
		}
		
		public virtual TableCellBorders setTop( genrap.reportschema.@base.RSBorderLine top )
		{
			schema.runtime.err.SchemaException.ensure( top != null );
			return new TableCellBorders( left, top, right, bottom );
		}
		
		public virtual TableCellBorders setRight( genrap.reportschema.@base.RSBorderLine right )
		{
			schema.runtime.err.SchemaException.ensure( right != null );
			return new TableCellBorders( left, top, right, bottom );
		}
		
		public virtual TableCellBorders setBottom( genrap.reportschema.@base.RSBorderLine bottom )
		{
			schema.runtime.err.SchemaException.ensure( bottom != null );
			return new TableCellBorders( left, top, right, bottom );
		}
		
		public override bool Equals( Object obj )
		{
			return obj is TableCellBorders && eq( (TableCellBorders) obj );
		}
		
		public virtual bool eq( TableCellBorders obj )
		{
			// Null never equals, and the same reference is equal without any side being compared.
			if ( obj == null )
			{
				return false;
			}
			if ( this == (Object) obj )
			{
				return true;
			}
			// The && chain stops at the first side that differs; for example, if the left borders
			// differ, the other three sides are never compared.
			return eqLeft( this, obj ) && eqTop( this, obj ) && eqRight( this, obj ) && 
				eqBottom( this, obj );
		}
		
		private static bool eqLeft( TableCellBorders o1, TableCellBorders o2 )
		{
			genrap.reportschema.@base.RSBorderLine this_left = o1.getLeft();
			genrap.reportschema.@base.RSBorderLine that_left = o2.getLeft();
			
			// Null on both sides counts as equal and null on one side as unequal; otherwise
			// RSBorderLine.eq decides.
			return this_left == null ? that_left == null : ( that_left != null && 
				this_left.eq( that_left ) );
		}
		
		private static bool eqTop( TableCellBorders o1, TableCellBorders o2 )
		{
			genrap.reportschema.@base.RSBorderLine this_top = o1.getTop();
			genrap.reportschema.@base.RSBorderLine that_top = o2.getTop();
			
			return this_top == null ? that_top == null : ( that_top != null && 
				this_top.eq( that_top ) );
		}
		
		private static bool eqRight( TableCellBorders o1, TableCellBorders o2 )
		{
			genrap.reportschema.@base.RSBorderLine this_right = o1.getRight();
			genrap.reportschema.@base.RSBorderLine that_right = o2.getRight();
			
			return this_right == null ? that_right == null : ( that_right != null && 
				this_right.eq( that_right ) );
		}
		
		private static bool eqBottom( TableCellBorders o1, TableCellBorders o2 )
		{
			genrap.reportschema.@base.RSBorderLine this_bottom = o1.getBottom();
			genrap.reportschema.@base.RSBorderLine that_bottom = o2.getBottom();
			
			return this_bottom == null ? that_bottom == null : ( that_bottom != null && 
				this_bottom.eq( that_bottom ) );
		}
		
		public override String ToString()
		{
			// Text takes the form {left=..., top=..., right=..., bottom=...} in that fixed side
			// order.
			StringBuffer buff = new StringBuffer();
			buff.append( "{" );
			buff.append( "left=" );
			buff.append( getLeft() );
			buff.append( ", " );
			buff.append( "top=" );
			buff.append( getTop() );
			buff.append( ", " );
			buff.append( "right=" );
			buff.append( getRight() );
			buff.append( ", " );
			buff.append( "bottom=" );
			buff.append( getBottom() );
			buff.append( "}" );
			
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			// The mix runs only while the cache holds zero; a result of zero is stored as
			// TYPE_HASH so that later calls reuse it.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// Each side gets its own offset before the XOR, so two cells whose left and right
				// lines are swapped generally hash differently.
				h ^= ( left.GetHashCode() + -605881001 );
				h ^= ( top.GetHashCode() + 1227389445 );
				h ^= ( right.GetHashCode() + -1596780852 );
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
		
		private const int TYPE_HASH = 1328615799;
		
		private int hash;
		
		private readonly genrap.reportschema.@base.RSBorderLine left;
		
		private readonly genrap.reportschema.@base.RSBorderLine top;
		
		private readonly genrap.reportschema.@base.RSBorderLine right;
		
		private readonly genrap.reportschema.@base.RSBorderLine bottom;
	}
}
