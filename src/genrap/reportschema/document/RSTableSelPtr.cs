/*
 * Holds an immutable pair of int coordinates, row and col, and is used as the begin and end of
 * RSTableSelPtrs and RSTableCondSel. Any int values are accepted, since the ensure calls test the
 * constant true. setRow and setCol return new instances with one coordinate changed. eq compares
 * both coordinates. The hash mixes them with distinct offsets and is cached after first use.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableSelPtr:schema.runtime.datatypes.ImmObject
	{
		private int hash;
		private const int TYPE_HASH = 1457117345;
		public static RSTableSelPtr create(int row, int col)
		{
			// ensure(true) imposes no range, so negative or very large row and col values are
			// stored as given.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new RSTableSelPtr(row, col);
		}
		
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly int row;
		private readonly int col;
		/// <summary>
		/// The constructor is private; only create and the setters build instances.
		/// </summary>
		private RSTableSelPtr(int row, int col)
		{
			hash = 0;
			this.row = row;
			this.col = col;
		}

		public virtual int getRow()
		{
			return row;
		}
		
		public virtual int getCol()
		{
			return col;
		}
		
		public virtual RSTableSelPtr setRow(int row)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSTableSelPtr(row, col);
		}
		
		public virtual RSTableSelPtr setCol(int col)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSTableSelPtr(row, col);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableSelPtr) && eq((RSTableSelPtr) obj);
		}
		
		public virtual bool eq(RSTableSelPtr obj)
		{
			
			if (obj == null)
			return false;
			
			
			if (this == obj)
			return true;
			
			
			// Two pointers are equal exactly when both row and col match.
			return eqRow(this, obj) && eqCol(this, obj);
		}
		
		private static bool eqRow(RSTableSelPtr o1, RSTableSelPtr o2)
		{
			int a = o1.getRow();
			int b = o2.getRow();
			return a == b;
		}
		
		private static bool eqCol(RSTableSelPtr o1, RSTableSelPtr o2)
		{
			int a = o1.getCol();
			int b = o2.getCol();
			return a == b;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");


			sb.Append("row=");
			// Append(int) writes each coordinate as a decimal number, for example "{row=2,
			// col=5}".
			sb.Append(this.getRow());
			
			sb.Append(", ");
			sb.Append("col=");
			sb.Append(this.getCol());
			
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				
				
                // Reads as h ^ (row + 1227387530). Because row and col get different offsets,
                // swapping them usually changes the hash: (1,2) and (2,1) mix different sums into
                // TYPE_HASH.
                h = h ^ row + 1227387530;
                h = h ^ col + 1227373104;
				// A zero hash is replaced by TYPE_HASH, so the field is filled once and not
				// recomputed.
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
