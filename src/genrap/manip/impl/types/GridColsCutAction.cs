/*
 * Immutable record of an RSGrid together with four integers: pos, ixCB, ixCE and colCount. The
 * grid must be non-null, which create and setGrid both check; the integers are stored unchecked.
 * Every set method returns a new instance. Equality compares pos, then the grid through RSGrid.eq,
 * then the three remaining integers, stopping at the first difference. GetHashCode folds the
 * grid's hash and the four integers into one int and caches it on first use.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl.types;
	using genrap.reportschema.document;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridColsCutAction : ImmObject
	{
		private const int TYPE_HASH = - 331928673;
		private int hash;
		private readonly int pos;
		/// <summary>
		/// Held by reference; equality and hashing go through the grid's own eq and GetHashCode.
		/// </summary>
		private readonly RSGrid grid;
		private readonly int ixCB;
		private readonly int ixCE;
		private readonly int colCount;
		/// <summary>
		/// Only the grid is checked; ixCB, ixCE and colCount are stored as given, with no check
		/// that they agree with each other or with the grid.
		/// </summary>
		public static GridColsCutAction create(int pos, RSGrid grid, int ixCB, int ixCE, int colCount)
		{
			SchemaException.ensure(grid != null);
			return new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
		}
		public virtual int getPos()
		{
			return pos;
		}
		public virtual RSGrid getGrid()
		{
			return grid;
		}
		public virtual int getIxCB()
		{
			return ixCB;
		}
		public virtual int getIxCE()
		{
			return ixCE;
		}
		public virtual int getColCount()
		{
			return colCount;
		}
		public virtual GridColsCutAction setPos(System.Int32 pos)
		{
			return new GridColsCutAction(pos, this.grid, this.ixCB, this.ixCE, this.colCount);
		}
		/// <summary>
		/// Repeats the null check from create, since this path also builds an instance directly
		/// through the private constructor.
		/// </summary>
		public virtual GridColsCutAction setGrid(RSGrid grid)
		{
			SchemaException.ensure(grid != null);
			return new GridColsCutAction(this.pos, grid, this.ixCB, this.ixCE, this.colCount);
		}
		public virtual GridColsCutAction setIxCB(System.Int32 ixCB)
		{
			return new GridColsCutAction(this.pos, this.grid, ixCB, this.ixCE, this.colCount);
		}
		public virtual GridColsCutAction setIxCE(System.Int32 ixCE)
		{
			return new GridColsCutAction(this.pos, this.grid, this.ixCB, ixCE, this.colCount);
		}
		public virtual GridColsCutAction setColCount(System.Int32 colCount)
		{
			return new GridColsCutAction(this.pos, this.grid, this.ixCB, this.ixCE, colCount);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GridColsCutAction && eq((GridColsCutAction) obj);
		}
		public virtual System.Boolean eq(GridColsCutAction obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// pos is compared before the grid, so instances with different pos never reach
			// RSGrid.eq.
			return eqPos(this, obj) && eqGrid(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqColCount(this, obj);
		}
		private static System.Boolean eqPos(GridColsCutAction o1, GridColsCutAction o2)
		{
			System.Int32 v1 = o1.getPos();
			System.Int32 v2 = o2.getPos();
			return v1 == v2;
		}
		private static System.Boolean eqGrid(GridColsCutAction o1, GridColsCutAction o2)
		{
			RSGrid v1 = o1.getGrid();
			RSGrid v2 = o2.getGrid();
			// The null branches are defensive; a stored grid is non-null because both entry points
			// reject null.
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		private static System.Boolean eqIxCB(GridColsCutAction o1, GridColsCutAction o2)
		{
			System.Int32 v1 = o1.getIxCB();
			System.Int32 v2 = o2.getIxCB();
			return v1 == v2;
		}
		private static System.Boolean eqIxCE(GridColsCutAction o1, GridColsCutAction o2)
		{
			System.Int32 v1 = o1.getIxCE();
			System.Int32 v2 = o2.getIxCE();
			return v1 == v2;
		}
		private static System.Boolean eqColCount(GridColsCutAction o1, GridColsCutAction o2)
		{
			System.Int32 v1 = o1.getColCount();
			System.Int32 v2 = o2.getColCount();
			return v1 == v2;
		}
		private GridColsCutAction(System.Int32 pos, RSGrid grid, System.Int32 ixCB, System.Int32 ixCE, System.Int32 colCount)
		{
			this.pos = pos;
			this.grid = grid;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.colCount = colCount;
		}
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("grid=");
			buf.append(getGrid());
			buf.append(", ");
			buf.append("ixCB=");
			buf.append(getIxCB());
			buf.append(", ");
			buf.append("ixCE=");
			buf.append(getIxCE());
			buf.append(", ");
			buf.append("colCount=");
			buf.append(getColCount());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			// hash is not readonly, so the first call can cache its result; later calls return the
			// stored value without reading the grid again.
			if (hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h ^= pos + 1227385604;
				// The grid's hash is offset and XORed in like the integer fields; ixCB and ixCE
				// use distinct offsets, so equal values in the two fields mix in differently.
				h ^= grid.GetHashCode() + -606017386;
				h ^= ixCB + - 605953250;
				h ^= ixCE + - 605953247;
				h ^= colCount + 2126054591;
				hash = h != 0?h:TYPE_HASH;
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
