/*
 * Immutable pair of integers, colsIt and rowsIt, with no range checks on either. The set- methods
 * return a fresh instance with one value replaced, and equality, ToString and a lazily cached hash
 * all use both values.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.comps.types
{
	public class CheckBoxGroupConsts : ImmObject {
		private const int TYPE_HASH = 39302412;

		private readonly int colsIt;
		private readonly int rowsIt;
		/// <summary>
		/// Cached hash; 0 marks not yet computed, and each new instance from a setter starts at 0.
		/// </summary>
		private int hash;

		private CheckBoxGroupConsts(int colsIt, int rowsIt) {
			hash = 0;
			this.colsIt = colsIt;
			this.rowsIt = rowsIt;
		}

		public static CheckBoxGroupConsts create(int colsIt, int rowsIt) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new CheckBoxGroupConsts(colsIt, rowsIt);
		}

		public virtual int getColsIt() {
			return colsIt;
		}

		public virtual int getRowsIt() {
			return rowsIt;
		}

		public virtual CheckBoxGroupConsts setColsIt(int colsIt) {
			SchemaException.ensure(true);
			return new CheckBoxGroupConsts(colsIt, rowsIt);
		}

		public virtual CheckBoxGroupConsts setRowsIt(int rowsIt) {
			SchemaException.ensure(true);
			return new CheckBoxGroupConsts(colsIt, rowsIt);
		}

		public override bool Equals(object obj) {
			return obj is CheckBoxGroupConsts && eq((CheckBoxGroupConsts) obj);
		}

		public virtual bool eq(CheckBoxGroupConsts obj) {
			// The same reference is equal at once; otherwise both integers must match.
			return obj != null && (this == obj || eqColsIt(this, obj) && eqRowsIt(this, obj));
		}

		private static bool eqColsIt(CheckBoxGroupConsts o1, CheckBoxGroupConsts o2) {
			int a = o1.getColsIt();
			int b = o2.getColsIt();
			return a == b;
		}

		private static bool eqRowsIt(CheckBoxGroupConsts o1, CheckBoxGroupConsts o2) {
			int a = o1.getRowsIt();
			int b = o2.getRowsIt();
			return a == b;
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("colsIt=");
			sb.append(getColsIt());
			sb.append(", ");
			sb.append("rowsIt=");
			sb.append(getRowsIt());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each value is offset by its own constant before the XOR, so the two values are
				// not combined symmetrically.
				h ^= colsIt + 1615663310;
				h ^= rowsIt + 2045428276;
				// A computed 0 is stored as TYPE_HASH so the cache does not look empty and get
				// recomputed.
				hash = h == 0 ? TYPE_HASH : h;
			}

			return hash;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
