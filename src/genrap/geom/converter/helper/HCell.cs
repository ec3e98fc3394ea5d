/*
 * Holds four ints, row, col, newRow and newCol, with value equality and a cached hash. create and
 * each set method build a new instance that copies the other three values. They accept any int,
 * since their checks are a constant true. eq compares all four fields with plain ==.
 */
namespace genrap.geom.converter.helper {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HCell : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 68590026;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly int row;
		private readonly int col;
		private readonly int newRow;
		private readonly int newCol;
		private HCell(int row, int col, int newRow, int newCol) {
			hash = 0;
			this.row = row;
			this.col = col;
			this.newRow = newRow;
			this.newCol = newCol;
		}
		public static HCell create(int row, int col, int newRow, int newCol) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new HCell(row, col, newRow, newCol);
		}
		public virtual int getRow() {
			return row;
		}
		public virtual int getCol() {
			return col;
		}
		public virtual int getNewRow() {
			return newRow;
		}
		public virtual int getNewCol() {
			return newCol;
		}
		public virtual HCell setRow(int row) {
			schema.runtime.err.SchemaException.ensure(true);
			return new HCell(row, col, newRow, newCol);
		}
		public virtual HCell setCol(int col) {
			schema.runtime.err.SchemaException.ensure(true);
			return new HCell(row, col, newRow, newCol);
		}
		public virtual HCell setNewRow(int newRow) {
			schema.runtime.err.SchemaException.ensure(true);
			return new HCell(row, col, newRow, newCol);
		}
		public virtual HCell setNewCol(int newCol) {
			schema.runtime.err.SchemaException.ensure(true);
			return new HCell(row, col, newRow, newCol);
		}
		/// <summary>
		/// A null argument or any non-HCell object yields false without reaching eq.
		/// </summary>
		public override bool Equals(object obj) {
			int result;
			if (!(obj is HCell) || !eq((HCell)obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		public virtual bool eq(HCell obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			int result;
			// Stops at the first differing field, checked in the order row, col, newRow, newCol.
			if (!eqRow(this, obj) || !eqCol(this, obj) || !eqNewRow(this, obj) || !eqNewCol(this, obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		private static bool eqRow(HCell o1, HCell o2) {
			int first = o1.getRow();
			int second = o2.getRow();
			return (first == second ? 1 : 0) != 0;
		}
		private static bool eqCol(HCell o1, HCell o2) {
			int first = o1.getCol();
			int second = o2.getCol();
			return (first == second ? 1 : 0) != 0;
		}
		private static bool eqNewRow(HCell o1, HCell o2) {
			int first = o1.getNewRow();
			int second = o2.getNewRow();
			return (first == second ? 1 : 0) != 0;
		}
		private static bool eqNewCol(HCell o1, HCell o2) {
			int first = o1.getNewCol();
			int second = o2.getNewCol();
			return (first == second ? 1 : 0) != 0;
		}
		/// <summary>
		/// Gives text like {row=2, col=3, newRow=0, newCol=1}.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("row=");
			buffer.append(getRow());
			buffer.append(", ");
			buffer.append("col=");
			buffer.append(getCol());
			buffer.append(", ");
			buffer.append("newRow=");
			buffer.append(getNewRow());
			buffer.append(", ");
			buffer.append("newCol=");
			buffer.append(getNewCol());
			buffer.append("}");
			return buffer.ToString();
		}
		/// <summary>
		/// XORs each field, offset by its own constant, into TYPE_HASH. The int additions wrap on
		/// overflow in C#'s default unchecked context, so large rows or columns still hash without
		/// error.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int code = TYPE_HASH;
				code ^= row + 1227387530;
				code ^= col + 1227373104;
				code ^= newRow + 1921645930;
				code ^= newCol + 1921631504;
				// A result of 0 is stored as TYPE_HASH instead, which keeps 0 free to mean not
				// computed.
				hash = code != 0 ? code : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Returns a shallow copy from object.MemberwiseClone, including the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
