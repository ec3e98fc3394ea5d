/*
 * Holds an immutable record of five integers (pos, ixCB, ixRB, rows, cols) and a non-null RSTable.
 * Instances come only from create, since the constructor is private, and each set method returns a
 * new instance rather than changing this one. Equality checks the fields in declaration order
 * through one private comparer each and stops at the first mismatch. GetHashCode combines the same
 * fields with XOR and caches the result in hash, the one field that is not readonly.
 */
namespace genrap.manip.impl.types {
	using java.lang;
	using genrap.reportschema.document;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using JavaInterfaces=com.ms.vjsharp.cor.JavaInterfaces;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableCellSplitAction : ImmObject {
		/// <summary>
		/// Seed for the hash. It is also the value stored when the combined hash comes out as zero,
		/// so that zero can keep meaning "not yet computed".
		/// </summary>
		private const int TYPE_HASH = 1866920352;
		
		/// <summary>
		/// Cached hash code, zero until GetHashCode first runs. Every new instance starts at zero,
		/// so an instance made by a set method computes its own hash.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixRB;
		private readonly int rows;
		private readonly int cols;
		private readonly RSTable table;
		
		private TableCellSplitAction(int pos, int ixCB, int ixRB, int rows, int cols, RSTable table) 
		{
			hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixRB = ixRB;
			this.rows = rows;
			this.cols = cols;
			this.table = table;
		}
		
		/// <summary>
		/// Of these checks, only table != null depends on the arguments, so any int values,
		/// negatives included, are accepted as given.
		/// </summary>
		public static TableCellSplitAction create(int pos, int ixCB, int ixRB, int rows, int cols, RSTable table) 
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(table != null);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		public virtual int getPos() 
		{
			return pos;
		}
		
		public virtual int getIxCB() 
		{
			return ixCB;
		}
		
		public virtual int getIxRB() 
		{
			return ixRB;
		}
		
		public virtual int getRows() 
		{
			return rows;
		}
		
		public virtual int getCols() 
		{
			return cols;
		}
		
		public virtual RSTable getTable() 
		{
			return table;
		}
		
		/// <summary>
		/// Each set method copies the other five fields into a new instance. For example, setPos(7)
		/// on an instance with pos=1 returns a second object with pos=7, while the receiver still
		/// reports 1.
		/// </summary>
		public virtual TableCellSplitAction setPos(int pos) 
		{
			SchemaException.ensure(true);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		public virtual TableCellSplitAction setIxCB(int ixCB) 
		{
			SchemaException.ensure(true);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		public virtual TableCellSplitAction setIxRB(int ixRB) 
		{
			SchemaException.ensure(true);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		public virtual TableCellSplitAction setRows(int rows) 
		{
			SchemaException.ensure(true);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		public virtual TableCellSplitAction setCols(int cols) 
		{
			SchemaException.ensure(true);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		/// <summary>
		/// Keeps the non-null rule from create, which GetHashCode relies on when it calls
		/// table.GetHashCode without a null test.
		/// </summary>
		public virtual TableCellSplitAction setTable(RSTable table) 
		{
			SchemaException.ensure(table != null);
			return new TableCellSplitAction(pos, ixCB, ixRB, rows, cols, table);
		}
		
		/// <summary>
		/// Uses is, so null or any other type gives false; a matching object is handed to eq for
		/// the field-by-field comparison.
		/// </summary>
		public override bool Equals(object obj) 
		{
			bool _retval;
			{
				_retval = (obj is TableCellSplitAction) && eq((TableCellSplitAction) obj);
				return _retval;
			}
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true before any field is read. Otherwise
		/// the ints compare by value and the table by RSTable.eq.
		/// </summary>
		public virtual bool eq(TableCellSplitAction obj) 
		{
			bool _retval;
			if (obj == null) 
			{
				return false;
			}
			
			if (this == obj) 
			{
				return true;
			}
			_retval = eqPos(this, obj) && eqIxCB(this, obj) && eqIxRB(this, obj) && eqRows(this, obj) && eqCols(this, obj) && eqTable(this, obj);
			return _retval;
		}
		
		private static bool eqPos(TableCellSplitAction o1, TableCellSplitAction o2) 
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqIxCB(TableCellSplitAction o1, TableCellSplitAction o2) 
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			return v1 == v2;
		}
		
		private static bool eqIxRB(TableCellSplitAction o1, TableCellSplitAction o2) 
		{
			int v1 = o1.getIxRB();
			int v2 = o2.getIxRB();
			return v1 == v2;
		}
		
		private static bool eqRows(TableCellSplitAction o1, TableCellSplitAction o2) 
		{
			int v1 = o1.getRows();
			int v2 = o2.getRows();
			return v1 == v2;
		}
		
		private static bool eqCols(TableCellSplitAction o1, TableCellSplitAction o2) 
		{
			int v1 = o1.getCols();
			int v2 = o2.getCols();
			return v1 == v2;
		}
		
		/// <summary>
		/// Two null tables count as equal and a null on one side counts as unequal, so RSTable.eq
		/// is called only when both tables are present.
		/// </summary>
		private static bool eqTable(TableCellSplitAction o1, TableCellSplitAction o2) 
		{
			RSTable v1 = o1.getTable();
			RSTable v2 = o2.getTable();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Produces text such as {pos=0, ixCB=1, ixRB=2, rows=3, cols=4, table=...}. The table is
		/// appended as an object, so its own string form fills the tail.
		/// </summary>
		public override string ToString() 
		{
			StringBuffer _str = new StringBuffer();
			_str.append("{");
			_str.append("pos=");
			_str.append(getPos());
			_str.append(", ");
			_str.append("ixCB=");
			_str.append(getIxCB());
			_str.append(", ");
			_str.append("ixRB=");
			_str.append(getIxRB());
			_str.append(", ");
			_str.append("rows=");
			_str.append(getRows());
			_str.append(", ");
			_str.append("cols=");
			_str.append(getCols());
			_str.append(", ");
			_str.append("table=");
			_str.append((object) getTable());
			_str.append("}");
			return _str.ToString();
		}
		
		/// <summary>
		/// XORs each field, offset by its own constant, into TYPE_HASH; the additions wrap on
		/// overflow in C#'s default unchecked context. For example, pos values 0 and 1 contribute
		/// 1227385604 and 1227385605, which differ only in the lowest bit.
		/// </summary>
		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= this.pos + 1227385604;
				h ^= this.ixCB - 605953250;
				h ^= this.ixRB - 605952785;
				h ^= this.rows - 605692119;
				h ^= this.cols - 606139325;
				h ^= this.table.GetHashCode() - 1595176834;
				// A zero result is swapped for TYPE_HASH so the zero test above does not recompute
				// the hash on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() 
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
