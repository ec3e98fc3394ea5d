/*
 * Bundles a page size, a margin and a default tab-size Length into an immutable value. create
 * requires all three to be non-null, and each setter checks its own argument and returns a new
 * instance that carries the other two fields unchanged. eq compares field by field through each
 * type's own eq, short-circuiting in the order page size, margin, default tab size. GetHashCode
 * mixes the three field hashes once and caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.evdom.types
{
	
	// genrap.geom.converter.evdom.types.ReportProperties
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportProperties : schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Stores the arguments as given; null checks are left to create and the setters, its only
		/// callers.
		/// </summary>
		private ReportProperties( genrap.reportschema.document.PageDim pageSize, 
			genrap.reportschema.document.RSMargin margin, 
			genrap.reportschema.@base.Length defHTabSize )
		{
			hash = 0;
			this.pageSize = pageSize;
			this.margin = margin;
			this.defHTabSize = defHTabSize;
		}
		
		public static ReportProperties create( genrap.reportschema.document.PageDim pageSize, 
			genrap.reportschema.document.RSMargin margin, 
			genrap.reportschema.@base.Length defHTabSize )
		{
			schema.runtime.err.SchemaException.ensure( pageSize != null );
			schema.runtime.err.SchemaException.ensure( margin != null );
			schema.runtime.err.SchemaException.ensure( defHTabSize != null );
			return new ReportProperties( pageSize, margin, defHTabSize );
		}
		
		public virtual genrap.reportschema.document.PageDim getPageSize()
		{
			return pageSize;
		}
		
		public virtual genrap.reportschema.document.RSMargin getMargin()
		{
			return margin;
		}
		
		public virtual genrap.reportschema.@base.Length getDefHTabSize()
		{
			return defHTabSize;
		}
		
		public virtual ReportProperties setPageSize( 
			genrap.reportschema.document.PageDim pageSize )
		{
			schema.runtime.err.SchemaException.ensure( pageSize != null );
			// Returns a new instance; the receiver and its cached hash stay unchanged.
			return new ReportProperties( pageSize, margin, defHTabSize );
		}
		
		public virtual ReportProperties setMargin( genrap.reportschema.document.RSMargin margin )
		{
			schema.runtime.err.SchemaException.ensure( margin != null );
			return new ReportProperties( pageSize, margin, defHTabSize );
		}
		
		public virtual ReportProperties setDefHTabSize( 
			genrap.reportschema.@base.Length defHTabSize )
		{
			schema.runtime.err.SchemaException.ensure( defHTabSize != null );
			return new ReportProperties( pageSize, margin, defHTabSize );
		}
		
		public override bool Equals( Object obj )
		{
			return obj is ReportProperties && eq( (ReportProperties) obj );
		}
		
		/// <summary>
		/// Returns false for null, and true at once for the same reference, before any field is
		/// compared.
		/// </summary>
		public virtual bool eq( ReportProperties obj )
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == (Object) obj )
			{
				return true;
			}
			return eqPageSize( this, obj ) && eqMargin( this, obj ) && eqDefHTabSize( this, obj );
		}
		
		private static bool eqPageSize( ReportProperties o1, ReportProperties o2 )
		{
			genrap.reportschema.document.PageDim this_pageSize = o1.getPageSize();
			genrap.reportschema.document.PageDim that_pageSize = o2.getPageSize();
			
			// Null on both sides is treated as equal even though create never stores null;
			// otherwise PageDim.eq decides.
			return this_pageSize == null ? 
				that_pageSize == null : 
				( that_pageSize != null && this_pageSize.eq( that_pageSize ) );
		}
		
		private static bool eqMargin( ReportProperties o1, ReportProperties o2 )
		{
			genrap.reportschema.document.RSMargin this_margin = o1.getMargin();
			genrap.reportschema.document.RSMargin that_margin = o2.getMargin();
			
			return this_margin == null ? 
				that_margin == null : 
				( that_margin != null && this_margin.eq( that_margin ) );
		}
		
		private static bool eqDefHTabSize( ReportProperties o1, ReportProperties o2 )
		{
			genrap.reportschema.@base.Length this_defHTabSize = o1.getDefHTabSize();
			genrap.reportschema.@base.Length that_defHTabSize = o2.getDefHTabSize();
			
			return this_defHTabSize == null ? 
				that_defHTabSize == null : 
				( that_defHTabSize != null && this_defHTabSize.eq( that_defHTabSize ) );
		}
		
		public override String ToString()
		{
			// Produces text in the form {pageSize=..., margin=..., defHTabSize=...}, appending the
			// fields in declaration order.
			StringBuffer buff = new StringBuffer();
			buff.append( "{" );
			buff.append( "pageSize=" );
			buff.append( getPageSize() );
			buff.append( ", " );
			buff.append( "margin=" );
			buff.append( getMargin() );
			buff.append( ", " );
			buff.append( "defHTabSize=" );
			buff.append( getDefHTabSize() );
			buff.append( "}" );
			
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			// The cache uses zero to mean not yet computed, so a mixed value of zero is stored as
			// TYPE_HASH instead; otherwise the mix would run again on every call.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// Each field's hash is shifted by its own constant before the XOR, so two fields
				// with equal hashes do not cancel out to zero.
				h ^= ( pageSize.GetHashCode() + -639955840 );
				h ^= ( margin.GetHashCode() + 1889193726 );
				h ^= ( defHTabSize.GetHashCode() + -1115607165 );
				
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this, then returns the shallow copy from
			// base.MemberwiseClone; the copy shares the field references and the cached hash.
			ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}
		
		private const int TYPE_HASH = 343806375;
		
		private int hash;
		
		private readonly genrap.reportschema.document.PageDim pageSize;
		
		private readonly genrap.reportschema.document.RSMargin margin;
		
		private readonly genrap.reportschema.@base.Length defHTabSize;
	}
}
