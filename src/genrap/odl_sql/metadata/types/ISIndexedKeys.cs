/*
 * Ties an ISKeys list to a QNameIndex in one immutable value. Both parts are required: create,
 * setKeys and setIndex check them with SchemaException.ensure and build a fresh instance, leaving
 * the receiver untouched. eq compares the keys first and the index second, each by its own eq, and
 * GetHashCode caches a value mixed from both parts.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISIndexedKeys : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1396124411;
		private int hash;
		private readonly ISKeys keys;
		private readonly QNameIndex index;
		
		private ISIndexedKeys(ISKeys keys, QNameIndex index) {
			this.hash = 0;
			this.keys = keys;
			this.index = index;
		}
		
		public static ISIndexedKeys create(ISKeys keys, QNameIndex index) {
			schema.runtime.err.SchemaException.ensure(keys != null);
			schema.runtime.err.SchemaException.ensure(index != null);
			return new ISIndexedKeys(keys, index);
		}
		
		public virtual ISKeys getKeys() {
			return keys;
		}
		
		public virtual QNameIndex getIndex() {
			return index;
		}
		
		public virtual ISIndexedKeys setKeys(ISKeys keys) {
			schema.runtime.err.SchemaException.ensure(keys != null);
			return new ISIndexedKeys(keys, index);
		}
		
		public virtual ISIndexedKeys setIndex(QNameIndex index) {
			schema.runtime.err.SchemaException.ensure(index != null);
			return new ISIndexedKeys(keys, index);
		}
		
		public override bool Equals(object obj) {
			return ((obj is ISIndexedKeys) && this.eq(((ISIndexedKeys)(obj))));
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true, both before any part is compared.
		/// </summary>
		public virtual bool eq(ISIndexedKeys obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (eqKeys(this, obj) && eqIndex(this, obj));
		}
		
		/// <summary>
		/// Two null parts count as equal, and a single null part counts as unequal.
		/// </summary>
		private static bool eqKeys(ISIndexedKeys o1, ISIndexedKeys o2) {
			ISKeys a = o1.getKeys();
			ISKeys b = o2.getKeys();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		private static bool eqIndex(ISIndexedKeys o1, ISIndexedKeys o2) {
			QNameIndex a = o1.getIndex();
			QNameIndex b = o2.getIndex();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		public override string ToString() {
			java.lang.StringBuffer me = new java.lang.StringBuffer();
			me.append("{");
			me.append("keys=");
			me.append(this.getKeys());
			me.append(", ");
			me.append("index=");
			me.append(this.getIndex());
			me.append("}");
			return me.ToString();
		}
		
		public override int GetHashCode() {
			// Computed once: r starts at TYPE_HASH, then the keys hash and the index hash, each
			// shifted by its own offset, are XORed in. A zero result is replaced by TYPE_HASH, so
			// 0 keeps meaning uncomputed.
			if ((hash == 0)) {
				int r = TYPE_HASH;
				r = (r ^ (this.keys.GetHashCode() + -605910204));
				r = (r ^ (this.index.GetHashCode() + -1604946558));
				hash = ((r != 0) ? r : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// The copy comes from base.MemberwiseClone, so it is shallow: it shares keys and index
			// and carries over any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
