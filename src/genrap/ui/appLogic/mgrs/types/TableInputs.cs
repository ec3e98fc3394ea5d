/*
 * Holds a pair of IntInput values, width and height, as an immutable record. create and the set
 * methods refuse null fields, and each set method returns a new record with the other field
 * copied. Equality compares the fields with IntInput.eq. The hash is computed on first request and
 * then cached in the instance.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using java.io;
	using java.util;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableInputs : ImmObject
	{
		/// <summary>
		/// Seed for the hash; it is also substituted when the combined hash comes out as 0.
		/// </summary>
		private const  int               TYPE_HASH = 1639571255;
		/// <summary>
		/// Zero means not yet computed; GetHashCode fills it once and never leaves it at zero
		/// afterwards.
		/// </summary>
		private int               hash;
		private readonly genrap.ui.appLogic.dialog.types.IntInput width;
		private readonly genrap.ui.appLogic.dialog.types.IntInput height;

		/// <summary>
		/// Private, so creation goes through create, which checks both fields for null.
		/// </summary>
		private TableInputs( genrap.ui.appLogic.dialog.types.IntInput width, genrap.ui.appLogic.dialog.types.IntInput height )
		{
			this.hash = 0;
			this.width = width;
			this.height = height;
		}

		public static TableInputs create( genrap.ui.appLogic.dialog.types.IntInput width, genrap.ui.appLogic.dialog.types.IntInput height )
		{
			SchemaException.ensure(width != null);
			SchemaException.ensure(height != null);
			return 
				new TableInputs(width, height)                                                                                                   
;
		}

		public virtual genrap.ui.appLogic.dialog.types.IntInput getWidth()
		{
			return 
				width                                                                                                   
;
		}

		public virtual genrap.ui.appLogic.dialog.types.IntInput getHeight()
		{
			return 
				height                                                                                                   
;
		}

		/// <summary>
		/// Returns a new record whose hash starts at 0, so it is recomputed for the new width.
		/// </summary>
		public virtual TableInputs setWidth( genrap.ui.appLogic.dialog.types.IntInput width )
		{
			SchemaException.ensure(width != null);
			return 
				new TableInputs(width, this.height)                                                                                                   
;
		}

		public virtual TableInputs setHeight( genrap.ui.appLogic.dialog.types.IntInput height )
		{
			SchemaException.ensure(height != null);
			return 
				new TableInputs(this.width, height)                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is TableInputs && eq((TableInputs)obj)                                                                                                   
;
		}

		/// <summary>
		/// Null gives false and the same reference gives true at once; otherwise both fields must
		/// be equal under IntInput.eq.
		/// </summary>
		public virtual bool eq(TableInputs obj)
		{
			if (obj == null) return false;  
			
			if (this == obj) return true;  
			
			return 
				eqWidth(this, obj) && eqHeight(this, obj)                                                                                                   
;
		}

		/// <summary>
		/// Handles null on either side symmetrically, although create and the setters never let a
		/// null field in.
		/// </summary>
		private static bool eqWidth(TableInputs o1, TableInputs o2)
		{
			genrap.ui.appLogic.dialog.types.IntInput f1 = o1.getWidth();
			genrap.ui.appLogic.dialog.types.IntInput f2 = o2.getWidth();
			return 
				f1 == null ? f2 == null : ( f2 != null && f1.eq(f2) )                                                                                                   
;
		}

		private static bool eqHeight(TableInputs o1, TableInputs o2)
		{
			genrap.ui.appLogic.dialog.types.IntInput f1 = o1.getHeight();
			genrap.ui.appLogic.dialog.types.IntInput f2 = o2.getHeight();
			return 
				f1 == null ? f2 == null : ( f2 != null && f1.eq(f2) )                                                                                                   
;
		}

		/// <summary>
		/// Produces text of the form "{width=..., height=...}", using each IntInput's own ToString.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("width=");
			b.append(this.getWidth());
			b.append(", ");
			b.append("height=");
			b.append(this.getHeight());
			b.append("}");
			return 
				b.ToString()                                                                                                   
;
		}

		/// <summary>
		/// Computes once and caches the result. The seed is XORed with each field's hash plus a
		/// separate fixed offset per field, so width and height are not treated alike. A computed 0
		/// is replaced by TYPE_HASH, because 0 is the not-yet-computed marker and would otherwise
		/// force recomputation on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= width.GetHashCode() + unchecked( (int)0xA1197A76 );
				h ^= height.GetHashCode() + unchecked( (int)0x6846DA77 );
				hash = ( h != 0 ) ? h : TYPE_HASH;
				
			}
			
			return 
				hash                                                                                                   
;
		}
	}

}
