using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;
using ocean.common;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
	/// <summary>
	/// Schema compiler runtime (immutable) type.
	/// </summary>
	[ com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
	public class GroupItemsInlineResInternal : ImmObject
	{
		/// <summary>
		/// Own seed; the fields are the same as GroupItemsInlineRes plus report, and the seed keeps
		/// the two types' hashes apart for equal fields.
		/// </summary>
		private const int TYPE_HASH = -791101309;
		private int hash;
		private readonly RSGrid grid;
		private readonly GroupItems groupItems;
		private readonly ReportSchema report;
		/// <summary>
		/// Private; create and the set methods guarantee grid, groupItems and report are all
		/// non-null.
		/// </summary>
		private GroupItemsInlineResInternal( RSGrid grid, GroupItems groupItems, ReportSchema report )
		{
			hash = 0;
			this.grid = grid;
			this.groupItems = groupItems;
			this.report = report;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static GroupItemsInlineResInternal create( RSGrid grid, GroupItems groupItems, ReportSchema report )
		{
			// Three null checks are needed because GetHashCode dereferences every field.
			SchemaException.ensure( grid != null );
			SchemaException.ensure( groupItems != null );
			SchemaException.ensure( report != null );
			return new GroupItemsInlineResInternal( grid, groupItems, report );
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual RSGrid getGrid()
		{
			return grid;
		}
		/// <summary>
		/// Schema compiler runtime type accessor.
		/// </summary>
		public virtual GroupItems getGroupItems()
		{
			return groupItems;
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
		public virtual GroupItemsInlineResInternal setGrid( RSGrid grid )
		{
			SchemaException.ensure( grid != null );
			// Returns a copy with one field replaced; groupItems and report are shared with this
			// instance, not copied.
			return new GroupItemsInlineResInternal( grid, groupItems, report );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual GroupItemsInlineResInternal setGroupItems( GroupItems groupItems )
		{
			SchemaException.ensure( groupItems != null );
			return new GroupItemsInlineResInternal( grid, groupItems, report );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual GroupItemsInlineResInternal setReport( ReportSchema report )
		{
			SchemaException.ensure( report != null );
			return new GroupItemsInlineResInternal( grid, groupItems, report );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is GroupItemsInlineResInternal && eq( (GroupItemsInlineResInternal)obj );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( GroupItemsInlineResInternal obj )
		{
			// Equals is only true for the same type; a GroupItemsInlineRes with equal grid and
			// groupItems is not equal to this.
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			return
				eqGrid( this, obj ) &&
				eqGroupItems( this, obj ) &&
				eqReport( this, obj );
		}
		private static bool eqGrid( GroupItemsInlineResInternal o1, GroupItemsInlineResInternal o2 )
		{
			RSGrid f1 = o1.getGrid();
			RSGrid f2 = o2.getGrid();
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		private static bool eqGroupItems( GroupItemsInlineResInternal o1, GroupItemsInlineResInternal o2 )
		{
			GroupItems f1 = o1.getGroupItems();
			GroupItems f2 = o2.getGroupItems();
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		private static bool eqReport( GroupItemsInlineResInternal o1, GroupItemsInlineResInternal o2 )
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
			buf.Append( "grid=" );
			buf.Append( getGrid() );
			buf.Append( ", " );
			buf.Append( "groupItems=" );
			buf.Append( getGroupItems() );
			buf.Append( ", " );
			buf.Append( "report=" );
			buf.Append( getReport() );
			buf.Append( "}" );
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// Lazy hash: computed once, then reused because every field is readonly.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				h ^= grid.GetHashCode() + -606017386;
				h ^= groupItems.GetHashCode() + -832284207;
				// Report offset is the same as in GroupInlineRes.
				h ^= report.GetHashCode() + 2035981956;
				// Zero result is swapped for TYPE_HASH so it is not taken as "not computed".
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
