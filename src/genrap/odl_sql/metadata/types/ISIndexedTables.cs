/*
 * Ties an ISTables collection to a QNameIndex in one immutable value. Instances are built through
 * create, and changes go through setTables or setIndex. Each of these rejects a null argument and
 * returns a new object that carries over the other part. eq compares the value part by part, and
 * the hash is computed from both parts on first use and then cached.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISIndexedTables : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1899042220;
		private int hash;
		private readonly ISTables tables;
		private readonly QNameIndex index;
		
		private ISIndexedTables(ISTables tables, QNameIndex index) {
			this.hash = 0;
			this.tables = tables;
			this.index = index;
		}
		
		public static ISIndexedTables create(ISTables tables, QNameIndex index) {
			schema.runtime.err.SchemaException.ensure(tables != null);
			schema.runtime.err.SchemaException.ensure(index != null);
			return new ISIndexedTables(tables, index);
		}
		
		public virtual ISTables getTables() {
			return tables;
		}
		
		public virtual QNameIndex getIndex() {
			return index;
		}
		
		/// <summary>
		/// Returns a copy with the new tables and the same index. The new object's hash cache
		/// starts empty.
		/// </summary>
		public virtual ISIndexedTables setTables(ISTables tables) {
			schema.runtime.err.SchemaException.ensure(tables != null);
			return new ISIndexedTables(tables, index);
		}
		
		public virtual ISIndexedTables setIndex(QNameIndex index) {
			schema.runtime.err.SchemaException.ensure(index != null);
			return new ISIndexedTables(tables, index);
		}
		
		/// <summary>
		/// Only another ISIndexedTables can be equal; anything else, null included, yields false
		/// without calling eq.
		/// </summary>
		public override bool Equals(object obj) {
			return ((obj is ISIndexedTables) && this.eq(((ISIndexedTables)(obj))));
		}
		
		public virtual bool eq(ISIndexedTables obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (eqTables(this, obj) && eqIndex(this, obj));
		}
		
		private static bool eqTables(ISIndexedTables o1, ISIndexedTables o2) {
			ISTables a = o1.getTables();
			ISTables b = o2.getTables();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		private static bool eqIndex(ISIndexedTables o1, ISIndexedTables o2) {
			QNameIndex a = o1.getIndex();
			QNameIndex b = o2.getIndex();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		/// <summary>
		/// Renders as {tables=..., index=...}, using each part's own string form.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer me = new java.lang.StringBuffer();
			me.append("{");
			me.append("tables=");
			me.append(this.getTables());
			me.append(", ");
			me.append("index=");
			me.append(this.getIndex());
			me.append("}");
			return me.ToString();
		}
		
		public override int GetHashCode() {
			// After the first call the stored value is returned. Falling back to TYPE_HASH when r
			// is 0 keeps a computed hash distinct from the empty cache.
			if ((hash == 0)) {
				int r = TYPE_HASH;
				r = (r ^ (this.tables.GetHashCode() + 2089125813));
				r = (r ^ (this.index.GetHashCode() + -1604946558));
				hash = ((r != 0) ? r : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
