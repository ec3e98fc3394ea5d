/*
 * Holds one immutable grid row: its cell array and an integer discreteRowsNo. create and the two
 * setters reject a null cell array and build a fresh instance each time, leaving the receiver
 * unchanged. eq compares the cells through ConvertCellArray.eq and the integer by value.
 * GetHashCode caches the result of calcHash in the hash field.
 */
using System.Text;

namespace genrap.convertschema
{
	public class ConvertGridRow : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1701818273;
		private int hash;
		private readonly genrap.convertschema.ConvertCellArray cells;
		private readonly int discreteRowsNo;
		private ConvertGridRow(genrap.convertschema.ConvertCellArray cells, int discreteRowsNo)
		{
			this.hash = 0;
			this.cells = cells;
			this.discreteRowsNo = discreteRowsNo;
		}
		public static genrap.convertschema.ConvertGridRow create(genrap.convertschema.ConvertCellArray cells, int discreteRowsNo)
		{
			// Only cells is checked; discreteRowsNo accepts any int, including negative values.
			schema.runtime.err.SchemaException.ensure(cells != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertGridRow(cells, discreteRowsNo);
		}
		public virtual genrap.convertschema.ConvertCellArray getCells()
		{
			return this.cells;
		}
		public virtual int getDiscreteRowsNo()
		{
			return this.discreteRowsNo;
		}
		public virtual genrap.convertschema.ConvertGridRow setCells(genrap.convertschema.ConvertCellArray cells)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new genrap.convertschema.ConvertGridRow(cells, this.discreteRowsNo);
		}
		public virtual genrap.convertschema.ConvertGridRow setDiscreteRowsNo(int discreteRowsNo)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.convertschema.ConvertGridRow(this.cells, discreteRowsNo);
		}
		public override bool Equals(object obj)
		{
			bool ret0;

			if (obj is genrap.convertschema.ConvertGridRow)
			{
				if (this.eq((genrap.convertschema.ConvertGridRow)obj))
				{
					ret0 = true;
					return ret0;
				}
			}
			ret0 = false;
			return ret0;
		}
		public virtual bool eq(genrap.convertschema.ConvertGridRow obj)
		{
			bool ret0;

			if (!(obj == null))
			{
				// The same reference returns true without comparing any field.
				if (!((object)this == (object)obj))
				{
					if ((genrap.convertschema.ConvertGridRow.eqCells(this, obj) == false) || (genrap.convertschema.ConvertGridRow.eqDiscreteRowsNo(this, obj) == false))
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
		/// <summary>
		/// Both null counts as equal and one null as unequal; otherwise ConvertCellArray.eq
		/// decides.
		/// </summary>
		private static bool eqCells(genrap.convertschema.ConvertGridRow o1, genrap.convertschema.ConvertGridRow o2)
		{
			genrap.convertschema.ConvertCellArray _v0;
			genrap.convertschema.ConvertCellArray _v1;
			bool ret0;

			_v0 = o1.getCells();
			_v1 = o2.getCells();
			if (!(_v0 == null))
			{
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
		private static bool eqDiscreteRowsNo(genrap.convertschema.ConvertGridRow o1, genrap.convertschema.ConvertGridRow o2)
		{
			int _v0;
			int _v1;
			bool ret0;

			_v0 = o1.getDiscreteRowsNo();
			_v1 = o2.getDiscreteRowsNo();
			ret0 = _v0 == _v1;
			return ret0;
		}
		public override string ToString()
		{
			StringBuilder _v0;

			_v0 = new StringBuilder();
			_v0.Append("{");
			_v0.Append("cells=");
			_v0.Append(this.getCells());
			_v0.Append(", ");
			_v0.Append("discreteRowsNo=");
			// Append(int) writes the number in decimal, giving text such as {cells=...,
			// discreteRowsNo=3}.
			_v0.Append(this.getDiscreteRowsNo());
			_v0.Append("}");
			return _v0.ToString();
		}
		public override int GetHashCode()
		{
			int iret0;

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

			int _v0 = 1701818273;
			// cells is non-null by construction, so its GetHashCode can be called without a check.
			_v0 = _v0 ^ (this.cells.GetHashCode() - 1610747903);
			// In the default unchecked context the sum wraps: discreteRowsNo = 30000000 gives
			// 2152979107, which wraps to -2141988189.
			_v0 = _v0 ^ (this.discreteRowsNo + 2122979107);
			// A 0 result is replaced by the seed, so the cache test in GetHashCode sees a stored
			// value.
			iret0 = ((0 == _v0) ? 1701818273 : _v0);
			return iret0;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
