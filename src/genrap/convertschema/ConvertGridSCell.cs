/*
 * Records one ConvertCell together with its row, column, row span and column span as an immutable
 * value. create and setCell reject a null cell, while the four integer fields accept any value.
 * Every setter returns a fresh instance with one field replaced and leaves the receiver unchanged.
 * eq compares the cell through ConvertCell.eq and then the four ints. GetHashCode caches an XOR
 * mix of the same five fields, computed once by calcHash.
 */
using System.Text;

namespace genrap.convertschema
{
	/// <summary>
	/// Immutable placement of one cell in a grid: position plus how many rows and columns it
	/// covers.
	/// </summary>
	public class ConvertGridSCell : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds calcHash and replaces a zero result there, where it is written as a literal; any
		/// nonzero value would work as that replacement.
		/// </summary>
		private const int TYPE_HASH = -935580548;
		/// <summary>
		/// Filled lazily by GetHashCode; zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly genrap.convertschema.ConvertCell cell;
		private readonly int row;
		private readonly int col;
		private readonly int rowspan;
		private readonly int colspan;
		/// <summary>
		/// Does no validation. The hash starts at zero, so every instance made by a setter computes
		/// its own hash on first use.
		/// </summary>
		private ConvertGridSCell(genrap.convertschema.ConvertCell cell, int row, int col, int rowspan, int colspan)
		{
			this.hash = 0;
			this.cell = cell;
			this.row = row;
			this.col = col;
			this.rowspan = rowspan;
			this.colspan = colspan;
		}
		public static genrap.convertschema.ConvertGridSCell create(genrap.convertschema.ConvertCell cell, int row, int col, int rowspan, int colspan)
		{
			// Only the cell must be non-null; row, col and both spans accept any int, so zero,
			// negative or overlapping spans are not rejected here.
			schema.runtime.err.SchemaException.ensure(cell != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertGridSCell(cell, row, col, rowspan, colspan);
		}
		public virtual genrap.convertschema.ConvertCell getCell()
		{
			return this.cell;
		}
		public virtual int getRow()
		{
			return this.row;
		}
		public virtual int getCol()
		{
			return this.col;
		}
		public virtual int getRowspan()
		{
			return this.rowspan;
		}
		public virtual int getColspan()
		{
			return this.colspan;
		}
		public virtual genrap.convertschema.ConvertGridSCell setCell(genrap.convertschema.ConvertCell cell)
		{
			// This is the only setter with a real check, because the cell is the only
			// reference-typed field; the other setters accept any int.
			schema.runtime.err.SchemaException.ensure(cell != null);
			return new genrap.convertschema.ConvertGridSCell(cell, this.row, this.col, this.rowspan, this.colspan);
		}
		public virtual genrap.convertschema.ConvertGridSCell setRow(int row)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// The new placement shares the same ConvertCell reference; only the row differs.
			return new genrap.convertschema.ConvertGridSCell(this.cell, row, this.col, this.rowspan, this.colspan);
		}
		public virtual genrap.convertschema.ConvertGridSCell setCol(int col)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertGridSCell(this.cell, this.row, col, this.rowspan, this.colspan);
		}
		public virtual genrap.convertschema.ConvertGridSCell setRowspan(int rowspan)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertGridSCell(this.cell, this.row, this.col, rowspan, this.colspan);
		}
		public virtual genrap.convertschema.ConvertGridSCell setColspan(int colspan)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertGridSCell(this.cell, this.row, this.col, this.rowspan, colspan);
		}
		public override bool Equals(object obj)
		{
			bool ret0;

			// Null or any other type fails the type test and gives false without reaching eq.
			if (obj is genrap.convertschema.ConvertGridSCell)
			{
				if (this.eq((genrap.convertschema.ConvertGridSCell)obj))
				{
					ret0 = true;
					return ret0;
				}
			}
			ret0 = false;
			return ret0;
		}
		public virtual bool eq(genrap.convertschema.ConvertGridSCell obj)
		{
			bool ret0;

			// A null argument gives false, and the same reference gives true before any field is
			// compared.
			if (!(obj == null))
			{
				if (!((object)this == (object)obj))
				{
					// All five fields must match; two placements of the same cell at different
					// positions are unequal.
					if ((((genrap.convertschema.ConvertGridSCell.eqCell(this, obj) == false) || (genrap.convertschema.ConvertGridSCell.eqRow(this, obj) == false)) || ((genrap.convertschema.ConvertGridSCell.eqCol(this, obj) == false) || (genrap.convertschema.ConvertGridSCell.eqRowspan(this, obj) == false))) || (genrap.convertschema.ConvertGridSCell.eqColspan(this, obj) == false))
					{
						ret0 = false;
						return ret0;
					}
					ret0 = true;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			ret0 = false;
			return ret0;
		}
		private static bool eqCell(genrap.convertschema.ConvertGridSCell o1, genrap.convertschema.ConvertGridSCell o2)
		{
			genrap.convertschema.ConvertCell _v0;
			genrap.convertschema.ConvertCell _v1;
			bool ret0;

			_v0 = o1.getCell();
			_v1 = o2.getCell();
			// Because create and setCell reject a null cell, both cells are non-null for any
			// instance built through them, and only the eq call decides.
			if (!(_v0 == null))
			{
				// Cell equality uses the cell's own eq, so equal content in separate objects still
				// matches.
				if (!(((_v1 == null) ? false : _v0.eq(_v1))))
				{
					ret0 = false;
					return ret0;
				}
				ret0 = true;
				return ret0;
			}
			if (!(_v1 == null))
			{
				ret0 = false;
				return ret0;
			}
			ret0 = true;
			return ret0;
		}
		private static bool eqRow(genrap.convertschema.ConvertGridSCell o1, genrap.convertschema.ConvertGridSCell o2)
		{
			int _v0;
			int _v1;
			bool ret0;

			_v0 = o1.getRow();
			_v1 = o2.getRow();
			// Plain int comparison, so zero or negative positions compare like any other value.
			ret0 = _v0 == _v1;
			return ret0;
		}
		private static bool eqCol(genrap.convertschema.ConvertGridSCell o1, genrap.convertschema.ConvertGridSCell o2)
		{
			int _v0;
			int _v1;
			bool ret0;

			_v0 = o1.getCol();
			_v1 = o2.getCol();
			ret0 = _v0 == _v1;
			return ret0;
		}
		private static bool eqRowspan(genrap.convertschema.ConvertGridSCell o1, genrap.convertschema.ConvertGridSCell o2)
		{
			int _v0;
			int _v1;
			bool ret0;

			_v0 = o1.getRowspan();
			_v1 = o2.getRowspan();
			ret0 = _v0 == _v1;
			return ret0;
		}
		private static bool eqColspan(genrap.convertschema.ConvertGridSCell o1, genrap.convertschema.ConvertGridSCell o2)
		{
			int _v0;
			int _v1;
			bool ret0;

			_v0 = o1.getColspan();
			_v1 = o2.getColspan();
			ret0 = _v0 == _v1;
			return ret0;
		}
		public override string ToString()
		{
			StringBuilder _v0;

			_v0 = new StringBuilder();
			// A cell at row 2, col 3 covering one row and one column prints as {cell=..., row=2,
			// col=3, rowspan=1, colspan=1}, with the cell's own text in place of the dots.
			_v0.Append("{");
			_v0.Append("cell=");
			_v0.Append(this.getCell());
			_v0.Append(", ");
			_v0.Append("row=");
			_v0.Append(this.getRow());
			_v0.Append(", ");
			_v0.Append("col=");
			_v0.Append(this.getCol());
			_v0.Append(", ");
			_v0.Append("rowspan=");
			_v0.Append(this.getRowspan());
			_v0.Append(", ");
			_v0.Append("colspan=");
			_v0.Append(this.getColspan());
			_v0.Append("}");
			return _v0.ToString();
		}
		public override int GetHashCode()
		{
			int iret0;

			// Unsynchronised lazy cache: concurrent first calls may each run calcHash and write
			// their result.
			if (this.hash == 0)
			{
				this.hash = this.calcHash();
			}
			iret0 = this.hash;
			return iret0;
		}
		private int calcHash()
		{
			int iret0;

			int _v0 = -935580548;
			// Each field gets a different offset, so a cell at row 1, col 2 hashes differently
			// from one at row 2, col 1.
			_v0 = _v0 ^ (this.cell.GetHashCode() - 606148942);
			// The addition wraps without error. For example, row = 1000000000 gives 2227387530,
			// which wraps to -2067579766 before the XOR.
			_v0 = _v0 ^ (this.row + 1227387530);
			_v0 = _v0 ^ (this.col + 1227373104);
			// The two spans use different offsets, so swapping rowspan and colspan changes the
			// hash; additions wrap on overflow.
			_v0 = _v0 ^ (this.rowspan - 1016195884);
			_v0 = _v0 ^ (this.colspan - 1454007942);
			// The cache treats zero as "not computed", so a zero result is swapped for the type
			// constant.
			iret0 = ((0 == _v0) ? -935580548 : _v0);
			return iret0;
		}
		public virtual object MemberwiseClone()
		{
			// The base copy is shallow, so the clone shares the cell reference and keeps any hash
			// already cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
