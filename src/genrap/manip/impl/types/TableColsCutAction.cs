/*
 * Holds one column-cut request as an immutable value: a position, begin and end column indices,
 * and a non-null table. Instances come only from create or the setters, and each setter builds a
 * new record through the private constructor, so every instance starts with an uncomputed hash.
 * Equals and eq compare the fields in declaration order, and GetHashCode folds the same fields
 * into a lazily cached value.
 */
namespace genrap.manip.impl.types {
	using java.lang;
	using genrap.reportschema.document;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using JavaInterfaces=com.ms.vjsharp.cor.JavaInterfaces;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableColsCutAction : ImmObject {
		private const int TYPE_HASH = 1940395095;
		
		/// <summary>
		/// Cached hash code, where zero means not yet computed. It is the only mutable field and is
		/// written only by GetHashCode.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixCE;
		private readonly RSTable table;
		
		/// <summary>
		/// Private, so every instance passes through create or a setter and gets their null-table
		/// check.
		/// </summary>
		private TableColsCutAction(int pos, int ixCB, int ixCE, RSTable table) 
		{
			hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.table = table;
		}
		
		public static TableColsCutAction create(int pos, int ixCB, int ixCE, RSTable table) 
		{
			// These checks always pass, so pos, ixCB and ixCE accept any int, including negatives.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Only a null table fails. Column indices are not checked against each other or
			// against the table's width.
			SchemaException.ensure(table != null);
			return new TableColsCutAction(pos, ixCB, ixCE, table);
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
		
		public virtual RSTable getTable() 
		{
			return table;
		}
		
		/// <summary>
		/// Copies the other fields into a new instance and leaves this one unchanged.
		/// </summary>
		public virtual TableColsCutAction setPos(int pos) 
		{
			SchemaException.ensure(true);
			return new TableColsCutAction(pos, ixCB, ixCE, table);
		}
		
		public virtual TableColsCutAction setIxCB(int ixCB) 
		{
			SchemaException.ensure(true);
			return new TableColsCutAction(pos, ixCB, ixCE, table);
		}
		
		public virtual TableColsCutAction setIxCE(int ixCE) 
		{
			SchemaException.ensure(true);
			return new TableColsCutAction(pos, ixCB, ixCE, table);
		}
		
		public virtual TableColsCutAction setTable(RSTable table) 
		{
			SchemaException.ensure(table != null);
			return new TableColsCutAction(pos, ixCB, ixCE, table);
		}
		
		public override bool Equals(object obj) 
		{
			bool _retval;
			{
				// The type test is false for null and for other types, so eq always receives a
				// real TableColsCutAction.
				_retval = (obj is TableColsCutAction) && eq((TableColsCutAction) obj);
				return _retval;
			}
		}
		
		public virtual bool eq(TableColsCutAction obj) 
		{
			bool _retval;
			if (obj == null) 
			{
				return false;
			}
			
			// Comparing an instance with itself returns early. The field checks would agree.
			if (this == obj) 
			{
				return true;
			}
			// Equality depends on RSTable.eq while the hash uses the table's GetHashCode, so equal
			// records hash alike only if eq-equal tables share hash codes.
			_retval = eqPos(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqTable(this, obj);
			return _retval;
		}
		
		private static bool eqPos(TableColsCutAction o1, TableColsCutAction o2) 
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqIxCB(TableColsCutAction o1, TableColsCutAction o2) 
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			return v1 == v2;
		}
		
		private static bool eqIxCE(TableColsCutAction o1, TableColsCutAction o2) 
		{
			int v1 = o1.getIxCE();
			int v2 = o2.getIxCE();
			return v1 == v2;
		}
		
		private static bool eqTable(TableColsCutAction o1, TableColsCutAction o2) 
		{
			RSTable v1 = o1.getTable();
			RSTable v2 = o2.getTable();
			// Equality of tables goes through RSTable.eq. With create and setTable, neither side
			// can be null.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Produces text such as {pos=0, ixCB=1, ixCE=3, table=...}.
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
			_str.append("table=");
			_str.append((object) getTable());
			_str.append("}");
			return _str.ToString();
		}
		
		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				// Each field gets its own offset, so swapping ixCB and ixCE values does not cancel
				// out in the XOR.
				int h = TYPE_HASH;
				h ^= this.pos + 1227385604;
				h ^= this.ixCB - 605953250;
				h ^= this.ixCE - 605953247;
				// Includes the table's hash. If that changes later, the cached value no longer
				// matches.
				h ^= this.table.GetHashCode() - 1595176834;
				// Zero is the marker for an uncomputed hash, so a zero result is replaced by
				// TYPE_HASH. Readonly inputs let threads cache it without locking.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() 
		{
			// The clone copies the fields as they are, so it shares the same table reference and
			// any hash already cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
