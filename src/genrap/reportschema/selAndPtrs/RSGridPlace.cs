/*
 * Immutable record of four fields: a RSGridPlaceKind, an RSContentElemPtr for the grid, a column
 * number and an RSIterEdge row. create checks that kind, gridPtr and row are non-null and accepts
 * any column. Each set method checks its one argument the same way and returns a copy with only
 * that field replaced. Equality compares the four fields in order, stopping at the first mismatch.
 * The hash combines all four fields and is cached on first use.
 */
namespace genrap.reportschema.selAndPtrs
{
	using java.lang;

	public class RSGridPlace : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH =  - 1476491232;
		/// <summary>
		/// Cached hash; 0 means not yet computed and is never stored as a result.
		/// </summary>
		private int hash;
		private readonly RSGridPlaceKind kind;
		private readonly RSContentElemPtr gridPtr;
		private readonly int col;
		private readonly RSIterEdge row;

		/// <summary>
		/// Private and unchecked. Every call into it comes from create or a set method that has
		/// already checked its argument.
		/// </summary>
		private RSGridPlace(
					RSGridPlaceKind kind, 
                    RSContentElemPtr gridPtr, 
                    int col, 
                    RSIterEdge row
		)
		{
			this.hash = 0;
			this.kind = kind;
			this.gridPtr = gridPtr;
			this.col = col;
			this.row = row;
		}

		public static RSGridPlace create(
					RSGridPlaceKind kind, 
                    RSContentElemPtr gridPtr, 
                    int col, 
                    RSIterEdge row
		)
		{
			schema.runtime.err.SchemaException.ensure((kind != null) ? true : 
                           false);
			schema.runtime.err.SchemaException.ensure((gridPtr != null) ? 
                           true : false);
			// col carries no condition, so any int passes this check.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure((row != null) ? true : 
                           false);
			return new RSGridPlace(kind, gridPtr, col, row);
		}

		public virtual RSGridPlaceKind getKind()
		{
			return this.kind;
		}

		public virtual RSContentElemPtr getGridPtr()
		{
			return this.gridPtr;
		}

		public virtual int getCol()
		{
			return this.col;
		}

		public virtual RSIterEdge getRow()
		{
			return this.row;
		}

		public virtual RSGridPlace setKind(RSGridPlaceKind kind)
		{
			schema.runtime.err.SchemaException.ensure((kind != null) ? true : 
                           false);
			// Only kind changes; gridPtr, col and row are carried over. The new instance starts
			// with hash 0 and computes its own hash when first asked.
			return new RSGridPlace(kind, this.gridPtr, this.col, this.row);
		}

		public virtual RSGridPlace setGridPtr(RSContentElemPtr gridPtr)
		{
			schema.runtime.err.SchemaException.ensure((gridPtr != null) ? 
                           true : false);
			return new RSGridPlace(this.kind, gridPtr, this.col, this.row);
		}

		public virtual RSGridPlace setCol(int col)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSGridPlace(this.kind, this.gridPtr, col, this.row);
		}

		public virtual RSGridPlace setRow(RSIterEdge row)
		{
			schema.runtime.err.SchemaException.ensure((row != null) ? true : 
                           false);
			return new RSGridPlace(this.kind, this.gridPtr, this.col, row);
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSGridPlace)) ||(! this.eq((RSGridPlace) 
                        obj))) ? false : true;
		}

		public virtual bool eq(RSGridPlace obj)
		{
			// Fields are compared in the order kind, gridPtr, col, row, and the first mismatch
			// ends the chain. Identical references are equal without any field comparison.
			return ((obj == null) ? false : (((this == obj) ? true : 
                ((eqKind(this, obj) && eqGridPtr(this, obj) && eqCol(this, obj) 
                && eqRow(this, obj)))) ? true : false));
		}

		private static bool eqKind(RSGridPlace o1, RSGridPlace o2)
		{
			RSGridPlaceKind a = o1.getKind();
			RSGridPlaceKind b = o2.getKind();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		private static bool eqGridPtr(RSGridPlace o1, RSGridPlace o2)
		{
			RSContentElemPtr a = o1.getGridPtr();
			RSContentElemPtr b = o2.getGridPtr();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		private static bool eqCol(RSGridPlace o1, RSGridPlace o2)
		{
			int a = o1.getCol();
			int b = o2.getCol();
			return (a == b) ? true : false;
		}

		private static bool eqRow(RSGridPlace o1, RSGridPlace o2)
		{
			RSIterEdge a = o1.getRow();
			RSIterEdge b = o2.getRow();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("kind=");
			buf.append((object) this.getKind());
			buf.append(", ");
			buf.append("gridPtr=");
			buf.append((object) this.getGridPtr());
			buf.append(", ");
			buf.append("col=");
			// The column is appended as an int and the other fields through their ToString, giving
			// a form such as {kind=gridCross, gridPtr=..., col=2, row=...}.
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
				int retVal = RSGridPlace.TYPE_HASH;
				// Each field's hash is added to its own constant and XORed into the running value.
				// The constants used for col and row are the same as in RSGridEdge.
				retVal ^= this.kind.GetHashCode() + (- 605906716);
				retVal ^= this.gridPtr.GetHashCode() + (- 2116320648);
				retVal ^= this.col + 1227373104;
				retVal ^= this.row.GetHashCode() + 1227387530;
				// Zero is replaced by TYPE_HASH, so the cache test above treats a stored hash as
				// computed.
				this.hash = (retVal != 0) ? retVal : RSGridPlace.TYPE_HASH;
			}
			return this.hash;
		}
	}
}
