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
	public class IdentResult : ImmObject
	{
		private const int TYPE_HASH = -1917990387;
		private int hash;
		private readonly StringArray idents;
		private readonly ReportSchema report;
		/// <summary>
		/// Private; create and both set methods reject null idents and report.
		/// </summary>
		private IdentResult( StringArray idents, ReportSchema report )
		{
			hash = 0;
			this.idents = idents;
			this.report = report;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static IdentResult create( StringArray idents, ReportSchema report )
		{
			// Both fields must be non-null since GetHashCode calls GetHashCode on them without
			// checks.
			SchemaException.ensure( idents != null );
			SchemaException.ensure( report != null );
			return new IdentResult( idents, report );
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual StringArray getIdents()
		{
			return idents;
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual ReportSchema getReport()
		{
			return report;
		}

		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual IdentResult setIdents( StringArray idents )
		{
			SchemaException.ensure( idents != null );
			// New instance with the same report; this one is unchanged.
			return new IdentResult( idents, report );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual IdentResult setReport( ReportSchema report )
		{
			SchemaException.ensure( report != null );
			return new IdentResult( idents, report );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is IdentResult && eq( (IdentResult)obj );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( IdentResult obj )
		{
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			return
				eqIdents( this, obj ) &&
				eqReport( this, obj );
		}
		private static bool eqIdents( IdentResult o1, IdentResult o2 )
		{
			StringArray f1 = o1.getIdents();
			StringArray f2 = o2.getIdents();
			// Compares the arrays through StringArray's own eq.
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		private static bool eqReport( IdentResult o1, IdentResult o2 )
		{
			ReportSchema f1 = o1.getReport();
			ReportSchema f2 = o2.getReport();
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		/// <summary>
		/// Schema compiler runtime type serializer.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append( "{" );
			buf.Append( "idents=" );
			buf.Append( getIdents() );
			buf.Append( ", " );
			buf.Append( "report=" );
			buf.Append( getReport() );
			buf.Append( "}" );
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// Zero means the hash has not been computed yet.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				h ^= idents.GetHashCode() + 1777067475;
				h ^= report.GetHashCode() + 2035981956;
				// Maps a zero result to TYPE_HASH to keep the cache marker unambiguous.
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
