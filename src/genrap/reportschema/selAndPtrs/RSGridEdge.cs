/*
 * Immutable pair of a column number and an RSIterEdge row. It is built through create and copied
 * with one change through setCol or setRow. Any int is accepted as col, while row is checked
 * non-null. Equality compares col and then row, and the hash is derived from both and cached.
 */
namespace genrap.reportschema.selAndPtrs
{
	using java.lang;

	public class RSGridEdge : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1753151364;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly int col;
		private readonly RSIterEdge row;

		private RSGridEdge(int col, RSIterEdge row)
		{
			this.hash = 0;
			this.col = col;
			this.row = row;
		}

		public static RSGridEdge create(int col, RSIterEdge row)
		{
			// No condition is placed on col, so negative or large values pass.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure((row != null) ? true : 
                           false);
			return new RSGridEdge(col, row);
		}

		public virtual int getCol()
		{
			return this.col;
		}

		public virtual RSIterEdge getRow()
		{
			return this.row;
		}

		public virtual RSGridEdge setCol(int col)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSGridEdge(col, this.row);
		}

		public virtual RSGridEdge setRow(RSIterEdge row)
		{
			schema.runtime.err.SchemaException.ensure((row != null) ? true : 
                           false);
			return new RSGridEdge(this.col, row);
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSGridEdge)) ||(! this.eq((RSGridEdge) 
                        obj))) ? false : true;
		}

		public virtual bool eq(RSGridEdge obj)
		{
			// Identical references are equal at once. Otherwise the int columns are compared
			// first, and row.eq runs only when the columns match.
			return ((obj == null) ? false : (((this == obj) ? true : 
                   ((eqCol(this, obj) && eqRow(this, obj)))) ? true : false));
		}

		private static bool eqCol(RSGridEdge o1, RSGridEdge o2)
		{
			int a = o1.getCol();
			int b = o2.getCol();
			return (a == b) ? true : false;
		}

		private static bool eqRow(RSGridEdge o1, RSGridEdge o2)
		{
			RSIterEdge a = o1.getRow();
			RSIterEdge b = o2.getRow();
			return ((a == null) ? (b == null) : ((b != null) && a.eq(b))) ? 
                    true : false;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("col=");
			buf.append(this.getCol());
			buf.append(", ");
			buf.append("row=");
			buf.append((object) this.getRow());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int retVal = RSGridEdge.TYPE_HASH;
				// col enters the hash directly, offset by a constant. Equal columns and equal rows
				// therefore give equal hashes, matching eq.
				retVal ^= this.col + 1227373104;
				retVal ^= this.row.GetHashCode() + 1227387530;
				// Zero is swapped for TYPE_HASH so that 0 stays the "not yet computed" marker.
				this.hash = (retVal != 0) ? retVal : RSGridEdge.TYPE_HASH;
			}
			return this.hash;
		}
	}
}
