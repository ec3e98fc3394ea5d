/*
 * Holds an immutable table row made of a required RSTableCells value and an optional RSRowHeight.
 * create and setCells check cells with SchemaException.ensure, while setHeight accepts null to
 * clear the height. Every setter returns a new row. eq compares cells first and then height, each
 * through its own type's eq. The hash is built lazily and cached.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableRow:schema.runtime.datatypes.ImmObject
	{
		private int hash;
		private const int TYPE_HASH = 540108941;
		public static RSTableRow create(RSTableCells cells, RSRowHeight heightOrNull)
		{
			// Only cells is checked; heightOrNull may be null, meaning the row has no explicit
			// height.
			schema.runtime.err.SchemaException.ensure(cells != null);
			
			return new RSTableRow(cells, heightOrNull);
		}
		
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly RSTableCells cells;
		private readonly RSRowHeight height;
		private RSTableRow(RSTableCells cells, RSRowHeight height)
		{
			hash = 0;
			this.cells = cells;
			this.height = height;
		}

		public virtual RSTableCells getCells()
		{
			return cells;
		}
		
		public virtual RSRowHeight tryGetHeight()
		{
			return height;
		}
		
		public virtual RSTableRow setCells(RSTableCells cells)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new RSTableRow(cells, height);
		}
		
		/// <summary>
		/// Passing null yields a copy of the row without a height.
		/// </summary>
		public virtual RSTableRow setHeight(RSRowHeight heightOrNull)
		{
			return new RSTableRow(cells, heightOrNull);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableRow) && eq((RSTableRow) obj);
		}
		
		public virtual bool eq(RSTableRow obj)
		{
			
			if (obj == null)
			return false;
			
			
			if (this == obj)
			return true;
			
			
			// Short-circuits, so height is not compared when the cells differ.
			return eqCells(this, obj) && eqHeight(this, obj);
		}
		
		private static bool eqCells(RSTableRow o1, RSTableRow o2)
		{
			RSTableCells a = o1.getCells();
			RSTableCells b = o2.getCells();
			// Both sides null count as equal, and one null is unequal; otherwise RSTableCells.eq
			// decides.
			if (a == null)
			{
				return (b == null);
			}
			else
			{
				return (b != null && a.eq(b));
			}
		}
		
		private static bool eqHeight(RSTableRow o1, RSTableRow o2)
		{
			RSRowHeight a = o1.tryGetHeight();
			RSRowHeight b = o2.tryGetHeight();
			if (a == null)
			{
				return (b == null);
			}
			else
			{
				return (b != null && a.eq(b));
			}
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");


			sb.Append("cells=");
			// Unlike height below, cells has no "null" fallback because it is checked non-null on
			// every construction path.
			sb.Append((this.getCells()));
			
			sb.Append(", ");
			sb.Append("height=");
			sb.Append((object) this.tryGetHeight() ?? "null");
			
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;


                // Reads as h ^ (cells.GetHashCode() - 1610747903), since + binds tighter than ^.
                h = h ^ cells.GetHashCode() + - 1610747903;
                // A height whose own hash is 0 contributes the same 1749473911 as a null height;
                // eq still tells them apart, so this only causes a hash collision.
                h ^= height == null?1749473911:height.GetHashCode() + 1749473911;
				// A zero result is swapped for TYPE_HASH to keep the cache check working.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
