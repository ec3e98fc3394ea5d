/*
 * Holds an immutable record of three integers (pos, ixCB, colCount), a flag isInsertedAfter and a
 * non-null RSTable. Instances come only from create, and each set method returns a new instance.
 * Equality compares the fields in declaration order, with the table compared through RSTable.eq.
 * GetHashCode combines every field into a cached value, and each flag value gets its own term.
 */
namespace genrap.manip.impl.types {
	using java.lang;
	using genrap.reportschema.document;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using JavaInterfaces=com.ms.vjsharp.cor.JavaInterfaces;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableColsAddAction : ImmObject {
		/// <summary>
		/// Seed for the hash and the value kept when the combined result is zero.
		/// </summary>
		private const int TYPE_HASH = 382175094;
		
		/// <summary>
		/// Zero means the hash has not been computed yet. It is the only field written after
		/// construction.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int colCount;
		private readonly bool isInsertedAfter;
		private readonly RSTable table;
		
		private TableColsAddAction(int pos, int ixCB, int colCount, bool isInsertedAfter, RSTable table) 
		{
			hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.colCount = colCount;
			this.isInsertedAfter = isInsertedAfter;
			this.table = table;
		}
		
		/// <summary>
		/// Only table != null depends on the arguments, so colCount may be zero or negative and is
		/// stored as given.
		/// </summary>
		public static TableColsAddAction create(int pos, int ixCB, int colCount, bool isInsertedAfter, RSTable table) 
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(table != null);
			return new TableColsAddAction(pos, ixCB, colCount, isInsertedAfter, table);
		}
		
		public virtual int getPos() 
		{
			return pos;
		}
		
		public virtual int getIxCB() 
		{
			return ixCB;
		}
		
		public virtual int getColCount() 
		{
			return colCount;
		}
		
		public virtual bool getIsInsertedAfter() 
		{
			return isInsertedAfter;
		}
		
		public virtual RSTable getTable() 
		{
			return table;
		}
		
		public virtual TableColsAddAction setPos(int pos) 
		{
			SchemaException.ensure(true);
			return new TableColsAddAction(pos, ixCB, colCount, isInsertedAfter, table);
		}
		
		public virtual TableColsAddAction setIxCB(int ixCB) 
		{
			SchemaException.ensure(true);
			return new TableColsAddAction(pos, ixCB, colCount, isInsertedAfter, table);
		}
		
		/// <summary>
		/// Returns a new instance with colCount replaced. The receiver keeps its old count and its
		/// cached hash.
		/// </summary>
		public virtual TableColsAddAction setColCount(int colCount) 
		{
			SchemaException.ensure(true);
			return new TableColsAddAction(pos, ixCB, colCount, isInsertedAfter, table);
		}
		
		/// <summary>
		/// Builds a new instance with the flag replaced, leaving the receiver unchanged.
		/// </summary>
		public virtual TableColsAddAction setIsInsertedAfter(bool isInsertedAfter) 
		{
			SchemaException.ensure(true);
			return new TableColsAddAction(pos, ixCB, colCount, isInsertedAfter, table);
		}
		
		public virtual TableColsAddAction setTable(RSTable table) 
		{
			SchemaException.ensure(table != null);
			return new TableColsAddAction(pos, ixCB, colCount, isInsertedAfter, table);
		}
		
		/// <summary>
		/// Uses is, so null or another type gives false without calling eq.
		/// </summary>
		public override bool Equals(object obj) 
		{
			bool _retval;
			{
				_retval = (obj is TableColsAddAction) && eq((TableColsAddAction) obj);
				return _retval;
			}
		}
		
		/// <summary>
		/// After the null and same-reference shortcuts, each field is compared in declaration
		/// order, and the first mismatch returns false.
		/// </summary>
		public virtual bool eq(TableColsAddAction obj) 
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
			_retval = eqPos(this, obj) && eqIxCB(this, obj) && eqColCount(this, obj) && eqIsInsertedAfter(this, obj) && eqTable(this, obj);
			return _retval;
		}
		
		private static bool eqPos(TableColsAddAction o1, TableColsAddAction o2) 
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqIxCB(TableColsAddAction o1, TableColsAddAction o2) 
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			return v1 == v2;
		}
		
		private static bool eqColCount(TableColsAddAction o1, TableColsAddAction o2) 
		{
			int v1 = o1.getColCount();
			int v2 = o2.getColCount();
			return v1 == v2;
		}
		
		/// <summary>
		/// Compares the two flags by value, so true matches only true.
		/// </summary>
		private static bool eqIsInsertedAfter(TableColsAddAction o1, TableColsAddAction o2) 
		{
			bool v1 = o1.getIsInsertedAfter();
			bool v2 = o2.getIsInsertedAfter();
			return v1 == v2;
		}
		
		/// <summary>
		/// Two null tables count as equal, a null on one side counts as unequal, and otherwise
		/// RSTable.eq decides.
		/// </summary>
		private static bool eqTable(TableColsAddAction o1, TableColsAddAction o2) 
		{
			RSTable v1 = o1.getTable();
			RSTable v2 = o2.getTable();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Yields text like {pos=0, ixCB=2, colCount=3, isInsertedAfter=true, table=...}. The flag
		/// is appended as a bool, so it appears as true or false.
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
			_str.append("colCount=");
			_str.append(getColCount());
			_str.append(", ");
			_str.append("isInsertedAfter=");
			_str.append(getIsInsertedAfter());
			_str.append(", ");
			_str.append("table=");
			_str.append((object) getTable());
			_str.append("}");
			return _str.ToString();
		}
		
		/// <summary>
		/// Combines each field with XOR after adding its own offset, with overflow wrapping.
		/// </summary>
		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= this.pos + 1227385604;
				h ^= this.ixCB - 605953250;
				h ^= this.colCount + 2126054591;
				// The two flag terms are bitwise complements (-1940850507 equals ~1940850506), so
				// two instances that differ only in the flag have hashes that differ in every bit.
				h ^= this.isInsertedAfter ? 1940850506 : -1940850507;
				h ^= this.table.GetHashCode() - 1595176834;
				// A zero result is stored as TYPE_HASH so the cache test does not treat it as "not
				// yet computed".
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
