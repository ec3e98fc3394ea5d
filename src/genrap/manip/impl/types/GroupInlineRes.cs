using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;
using genrap.reportschema;
using ocean.common;

namespace genrap.manip.impl.types
{
	/// <summary>
	/// Schema compiler runtime (immutable) type.
	/// </summary>
	[ com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
	public class GroupInlineRes : ImmObject
	{
		/// <summary>
		/// Seed for the hash; each field's hash plus a fixed offset is XORed into it, so changing a
		/// constant changes every hash of this type.
		/// </summary>
		private const int TYPE_HASH = 307871656;
		/// <summary>
		/// Lazily cached hash; zero means not yet computed, which is why a computed zero is
		/// replaced by TYPE_HASH.
		/// </summary>
		private int hash;
		private readonly RSGrid grid;
		private readonly GroupCmdItem groupItem;
		private readonly ReportSchema report;
		/// <summary>
		/// Private so every instance passes the null checks in create or a set method; all three
		/// fields are therefore never null.
		/// </summary>
		private GroupInlineRes( RSGrid grid, GroupCmdItem groupItem, ReportSchema report )
		{
			hash = 0;
			this.grid = grid;
			this.groupItem = groupItem;
			this.report = report;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static GroupInlineRes create( RSGrid grid, GroupCmdItem groupItem, ReportSchema report )
		{
			// Each argument must be non-null; GetHashCode calls GetHashCode on every field without
			// a null check.
			SchemaException.ensure( grid != null );
			SchemaException.ensure( groupItem != null );
			SchemaException.ensure( report != null );
			return new GroupInlineRes( grid, groupItem, report );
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
		public virtual GroupCmdItem getGroupItem()
		{
			return groupItem;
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
		public virtual GroupInlineRes setGrid( RSGrid grid )
		{
			SchemaException.ensure( grid != null );
			// Copy-with-change: returns a new instance and leaves this one untouched, so the
			// cached hash of the old instance stays valid.
			return new GroupInlineRes( grid, groupItem, report );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual GroupInlineRes setGroupItem( GroupCmdItem groupItem )
		{
			SchemaException.ensure( groupItem != null );
			return new GroupInlineRes( grid, groupItem, report );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual GroupInlineRes setReport( ReportSchema report )
		{
			SchemaException.ensure( report != null );
			return new GroupInlineRes( grid, groupItem, report );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is GroupInlineRes && eq( (GroupInlineRes)obj );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( GroupInlineRes obj )
		{
			if ( obj == null ) return false;
			// Same reference is equal without comparing fields.
			if ( this == obj ) return true;
			return
				eqGrid( this, obj ) &&
				eqGroupItem( this, obj ) &&
				eqReport( this, obj );
		}
		private static bool eqGrid( GroupInlineRes o1, GroupInlineRes o2 )
		{
			RSGrid f1 = o1.getGrid();
			RSGrid f2 = o2.getGrid();
			// Null-tolerant field comparison that delegates to the field type's own eq; with the
			// create checks both fields are non-null here.
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		private static bool eqGroupItem( GroupInlineRes o1, GroupInlineRes o2 )
		{
			GroupCmdItem f1 = o1.getGroupItem();
			GroupCmdItem f2 = o2.getGroupItem();
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		private static bool eqReport( GroupInlineRes o1, GroupInlineRes o2 )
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
			buf.Append( "groupItem=" );
			buf.Append( getGroupItem() );
			buf.Append( ", " );
			buf.Append( "report=" );
			buf.Append( getReport() );
			buf.Append( "}" );
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// The cache is filled on first call; a race between threads only recomputes the same
			// value, since the fields never change.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				h ^= grid.GetHashCode() + -606017386;
				h ^= groupItem.GetHashCode() + -719584542;
				h ^= report.GetHashCode() + 2035981956;
				// A result of zero would look like "not computed" and be recomputed on each call,
				// so it is mapped to TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Schema compiler runtime type support.
		/// </summary>
		public virtual Object MemberwiseClone()
		{
			// Runs the J# runtime clone support before the shallow copy; the copy shares the same
			// field objects.
			com.ms.vjsharp.lang.ObjectImpl.clone( this );
			return base.MemberwiseClone();
		}

	}
	// class
}
// package
