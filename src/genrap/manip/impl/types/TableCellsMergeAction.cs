/*
 * Holds an immutable record of five integers (pos, ixCB, ixCE, ixRB, ixRE) and a non-null RSTable.
 * Instances come only from create, and each set method returns a new instance built from the
 * receiver's other fields. Equality compares the fields in declaration order, with the table
 * compared through RSTable.eq. GetHashCode combines every field, including the table's own hash,
 * into a cached value.
 */
namespace genrap.manip.impl.types {
	using java.lang;
	using genrap.reportschema.document;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using JavaInterfaces=com.ms.vjsharp.cor.JavaInterfaces;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableCellsMergeAction : ImmObject {
		/// <summary>
		/// Seed for the hash and the value stored when the combined result is zero.
		/// </summary>
		private const int TYPE_HASH = -1947275189;
		
		/// <summary>
		/// Cached hash code, zero until first computed. Because the fields never change, one
		/// computation holds for the life of the instance.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixCE;
		private readonly int ixRB;
		private readonly int ixRE;
		private readonly RSTable table;
		
		/// <summary>
		/// Parameter order is ixCB, ixCE, ixRB, ixRE. TableCellsCutAction puts ixRB before ixCE, so
		/// ints passed by position are easy to cross between the two types.
		/// </summary>
		private TableCellsMergeAction(int pos, int ixCB, int ixCE, int ixRB, int ixRE, RSTable table) 
		{
			hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.table = table;
		}
		
		/// <summary>
		/// Of the checks, only table != null depends on the arguments. Index values are stored
		/// without any range or ordering test.
		/// </summary>
		public static TableCellsMergeAction create(int pos, int ixCB, int ixCE, int ixRB, int ixRE, RSTable table) 
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(table != null);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		public virtual int getPos() 
		{
			return pos;
		}
		
		public virtual int getIxCB() 
		{
			return ixCB;
		}
		
		public virtual int getIxCE() 
		{
			return ixCE;
		}
		
		public virtual int getIxRB() 
		{
			return ixRB;
		}
		
		public virtual int getIxRE() 
		{
			return ixRE;
		}
		
		public virtual RSTable getTable() 
		{
			return table;
		}
		
		/// <summary>
		/// Returns a new instance with pos replaced. The cached hash is not carried over, because
		/// the new instance starts with hash at zero.
		/// </summary>
		public virtual TableCellsMergeAction setPos(int pos) 
		{
			SchemaException.ensure(true);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		public virtual TableCellsMergeAction setIxCB(int ixCB) 
		{
			SchemaException.ensure(true);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		public virtual TableCellsMergeAction setIxCE(int ixCE) 
		{
			SchemaException.ensure(true);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		public virtual TableCellsMergeAction setIxRB(int ixRB) 
		{
			SchemaException.ensure(true);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		public virtual TableCellsMergeAction setIxRE(int ixRE) 
		{
			SchemaException.ensure(true);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		/// <summary>
		/// Repeats create's non-null rule. Without it, GetHashCode would fail when it reads
		/// table.GetHashCode.
		/// </summary>
		public virtual TableCellsMergeAction setTable(RSTable table) 
		{
			SchemaException.ensure(table != null);
			return new TableCellsMergeAction(pos, ixCB, ixCE, ixRB, ixRE, table);
		}
		
		public override bool Equals(object obj) 
		{
			bool _retval;
			{
				_retval = (obj is TableCellsMergeAction) && eq((TableCellsMergeAction) obj);
				return _retval;
			}
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the fields are compared in
		/// declaration order, ending at the first difference.
		/// </summary>
		public virtual bool eq(TableCellsMergeAction obj) 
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
			_retval = eqPos(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqIxRB(this, obj) && eqIxRE(this, obj) && eqTable(this, obj);
			return _retval;
		}
		
		private static bool eqPos(TableCellsMergeAction o1, TableCellsMergeAction o2) 
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqIxCB(TableCellsMergeAction o1, TableCellsMergeAction o2) 
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			return v1 == v2;
		}
		
		private static bool eqIxCE(TableCellsMergeAction o1, TableCellsMergeAction o2) 
		{
			int v1 = o1.getIxCE();
			int v2 = o2.getIxCE();
			return v1 == v2;
		}
		
		private static bool eqIxRB(TableCellsMergeAction o1, TableCellsMergeAction o2) 
		{
			int v1 = o1.getIxRB();
			int v2 = o2.getIxRB();
			return v1 == v2;
		}
		
		private static bool eqIxRE(TableCellsMergeAction o1, TableCellsMergeAction o2) 
		{
			int v1 = o1.getIxRE();
			int v2 = o2.getIxRE();
			return v1 == v2;
		}
		
		/// <summary>
		/// Both null counts as equal and one null counts as unequal; RSTable.eq runs only when both
		/// tables are present.
		/// </summary>
		private static bool eqTable(TableCellsMergeAction o1, TableCellsMergeAction o2) 
		{
			RSTable v1 = o1.getTable();
			RSTable v2 = o2.getTable();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Produces text like {pos=0, ixCB=1, ixCE=2, ixRB=3, ixRE=4, table=...}, where the table
		/// part comes from the table's own string form.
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
			_str.append("ixCE=");
			_str.append(getIxCE());
			_str.append(", ");
			_str.append("ixRB=");
			_str.append(getIxRB());
			_str.append(", ");
			_str.append("ixRE=");
			_str.append(getIxRE());
			_str.append(", ");
			_str.append("table=");
			_str.append((object) getTable());
			_str.append("}");
			return _str.ToString();
		}
		
		/// <summary>
		/// Includes table.GetHashCode, so two instances that eq reports equal get equal hashes only
		/// if RSTable's hash agrees with RSTable.eq. Each term is added to its offset with overflow
		/// wrapping and then XORed into the seed.
		/// </summary>
		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= this.pos + 1227385604;
				h ^= this.ixCB - 605953250;
				h ^= this.ixCE - 605953247;
				h ^= this.ixRB - 605952785;
				h ^= this.ixRE - 605952782;
				h ^= this.table.GetHashCode() - 1595176834;
				// Replaces a zero result with TYPE_HASH so zero stays reserved for "not computed".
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
