/*
 * Describes one key as an immutable record of four required parts: its qualified name, the
 * qualified name of its table, its column list and its ISKeyType kind. Instances come only from
 * create or the four setters. All of them reject null with SchemaException.ensure and return a
 * fresh object that copies the other three parts. eq checks the parts in the order name, table,
 * columns, kind, and the hash code is built from all four parts on first use and then cached.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISKey : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 69965013;
		private int hash;
		private readonly ISQName name;
		private readonly ISQName table;
		private readonly ColumnNameList columns;
		private readonly ISKeyType kind;
		
		/// <summary>
		/// Reached only from create and the setters, so all four fields are non-null. hash starts
		/// at 0, the uncomputed marker.
		/// </summary>
		private ISKey(ISQName name, ISQName table, ColumnNameList columns, ISKeyType kind) {
			this.hash = 0;
			this.name = name;
			this.table = table;
			this.columns = columns;
			this.kind = kind;
		}
		
		public static ISKey create(ISQName name, ISQName table, ColumnNameList columns, ISKeyType kind) {
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(table != null);
			schema.runtime.err.SchemaException.ensure(columns != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new ISKey(name, table, columns, kind);
		}
		
		public virtual ISQName getName() {
			return name;
		}
		
		public virtual ISQName getTable() {
			return table;
		}
		
		public virtual ColumnNameList getColumns() {
			return columns;
		}
		
		public virtual ISKeyType getKind() {
			return kind;
		}
		
		/// <summary>
		/// Setters keep the other three parts by reference, so setName yields a second key that
		/// differs only in name.
		/// </summary>
		public virtual ISKey setName(ISQName name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ISKey(name, table, columns, kind);
		}
		
		public virtual ISKey setTable(ISQName table) {
			schema.runtime.err.SchemaException.ensure(table != null);
			return new ISKey(name, table, columns, kind);
		}
		
		public virtual ISKey setColumns(ColumnNameList columns) {
			schema.runtime.err.SchemaException.ensure(columns != null);
			return new ISKey(name, table, columns, kind);
		}
		
		public virtual ISKey setKind(ISKeyType kind) {
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new ISKey(name, table, columns, kind);
		}
		
		public override bool Equals(object obj) {
			return ((obj is ISKey) && this.eq(((ISKey)(obj))));
		}
		
		public virtual bool eq(ISKey obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			// Short-circuit order: if the names differ, table, columns and kind are never
			// compared.
			return ((((eqName(this, obj) && eqTable(this, obj)) 
						&& eqColumns(this, obj)) 
						&& eqKind(this, obj)));
		}
		
		/// <summary>
		/// Two null parts count as equal and one null part as unequal. This pattern is repeated for
		/// table, columns and kind.
		/// </summary>
		private static bool eqName(ISKey o1, ISKey o2) {
			ISQName a = o1.getName();
			ISQName b = o2.getName();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		private static bool eqTable(ISKey o1, ISKey o2) {
			ISQName a = o1.getTable();
			ISQName b = o2.getTable();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		private static bool eqColumns(ISKey o1, ISKey o2) {
			ColumnNameList a = o1.getColumns();
			ColumnNameList b = o2.getColumns();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		private static bool eqKind(ISKey o1, ISKey o2) {
			ISKeyType a = o1.getKind();
			ISKeyType b = o2.getKind();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		/// <summary>
		/// Output looks like {name=..., table=..., columns=..., kind=...}. The kind is printed
		/// through ISKeyType.ToString as primary, unique or foreign(...).
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer me = new java.lang.StringBuffer();
			me.append("{");
			me.append("name=");
			me.append(this.getName());
			me.append(", ");
			me.append("table=");
			me.append(this.getTable());
			me.append(", ");
			me.append("columns=");
			me.append(this.getColumns());
			me.append(", ");
			me.append("kind=");
			me.append(this.getKind());
			me.append("}");
			return me.ToString();
		}
		
		public override int GetHashCode() {
			// Each field's hash gets its own offset before it is XORed in. The same ISQName used
			// as name and as table therefore adds different bits in each slot, and a zero total
			// falls back to TYPE_HASH.
			if ((hash == 0)) {
				int r = TYPE_HASH;
				r = (r ^ (this.name.GetHashCode() + -605825061));
				r = (r ^ (this.table.GetHashCode() + -1595176834));
				r = (r ^ (this.columns.GetHashCode() + -1453950835));
				r = (r ^ (this.kind.GetHashCode() + -605906716));
				hash = ((r != 0) ? r : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// Shallow copy: the clone shares name, table, columns and kind and carries over the
			// cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
