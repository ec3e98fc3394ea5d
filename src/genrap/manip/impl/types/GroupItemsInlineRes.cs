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
	public class GroupItemsInlineRes : ImmObject
	{
		/// <summary>
		/// Distinct seed from GroupInlineRes so equal grids in the two types tend to hash
		/// differently.
		/// </summary>
		private const int TYPE_HASH = -1872127066;
		private int hash;
		private readonly RSGrid grid;
		private readonly GroupItems groupItems;
		/// <summary>
		/// Only reachable through create and the set methods, which reject null grid and
		/// groupItems.
		/// </summary>
		private GroupItemsInlineRes( RSGrid grid, GroupItems groupItems )
		{
			hash = 0;
			this.grid = grid;
			this.groupItems = groupItems;
		}
		/// <summary>
		/// Schema compiler runtime type constructor.
		/// </summary>
		public static GroupItemsInlineRes create( RSGrid grid, GroupItems groupItems )
		{
			SchemaException.ensure( grid != null );
			SchemaException.ensure( groupItems != null );
			return new GroupItemsInlineRes( grid, groupItems );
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
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual GroupItemsInlineRes setGrid( RSGrid grid )
		{
			SchemaException.ensure( grid != null );
			// Builds a new instance; the caller must use the returned value, since this one is
			// unchanged.
			return new GroupItemsInlineRes( grid, groupItems );
		}
		/// <summary>
		/// Schema compiler runtime immutable type modifier.
		/// </summary>
		public virtual GroupItemsInlineRes setGroupItems( GroupItems groupItems )
		{
			SchemaException.ensure( groupItems != null );
			return new GroupItemsInlineRes( grid, groupItems );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public override bool Equals( Object obj )
		{
			return obj is GroupItemsInlineRes && eq( (GroupItemsInlineRes)obj );
		}
		/// <summary>
		/// Schema compiler runtime type predicate.
		/// </summary>
		public virtual bool eq( GroupItemsInlineRes obj )
		{
			if ( obj == null ) return false;
			// Identity shortcut before the field-by-field check.
			if ( this == obj ) return true;
			return
				eqGrid( this, obj ) &&
				eqGroupItems( this, obj );
		}
		private static bool eqGrid( GroupItemsInlineRes o1, GroupItemsInlineRes o2 )
		{
			RSGrid f1 = o1.getGrid();
			RSGrid f2 = o2.getGrid();
			return f1 == null ? f2 == null : f2 != null && f1.eq( f2 );
		}
		private static bool eqGroupItems( GroupItemsInlineRes o1, GroupItemsInlineRes o2 )
		{
			GroupItems f1 = o1.getGroupItems();
			GroupItems f2 = o2.getGroupItems();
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
			buf.Append( "}" );
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// Zero marks the hash as not yet computed.
			if ( hash == 0 )
			{
				int h = TYPE_HASH;
				// Grid offset matches the one in GroupInlineRes, so only TYPE_HASH and the other
				// fields tell the types apart.
				h ^= grid.GetHashCode() + -606017386;
				h ^= groupItems.GetHashCode() + -832284207;
				// Never caches zero, so the lazy check stays meaningful.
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
