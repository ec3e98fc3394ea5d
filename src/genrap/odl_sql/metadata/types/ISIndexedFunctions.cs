/*
 * Pairs an ISFunctions collection with a QNameIndex in one immutable value. create and both
 * setters reject null parts through SchemaException.ensure, and each setter returns a new instance
 * instead of changing this one. eq requires both parts to match by their own eq methods, and
 * Equals puts a type check in front of it. GetHashCode mixes both parts into the type constant the
 * first time it is asked and caches the result in the hash field for every later call.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISIndexedFunctions : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1390274828;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so this
		/// check stays valid.
		/// </summary>
		private int hash;
		private readonly ISFunctions functions;
		private readonly QNameIndex index;
		
		/// <summary>
		/// Private, so every instance is built by create or a setter and passes their null checks.
		/// </summary>
		private ISIndexedFunctions(ISFunctions functions, QNameIndex index) {
			this.hash = 0;
			this.functions = functions;
			this.index = index;
		}
		
		public static ISIndexedFunctions create(ISFunctions functions, QNameIndex index) {
			schema.runtime.err.SchemaException.ensure(functions != null);
			schema.runtime.err.SchemaException.ensure(index != null);
			return new ISIndexedFunctions(functions, index);
		}
		
		public virtual ISFunctions getFunctions() {
			return functions;
		}
		
		public virtual QNameIndex getIndex() {
			return index;
		}
		
		/// <summary>
		/// The caller must keep the returned object, because this instance still holds the old
		/// functions.
		/// </summary>
		public virtual ISIndexedFunctions setFunctions(ISFunctions functions) {
			schema.runtime.err.SchemaException.ensure(functions != null);
			return new ISIndexedFunctions(functions, index);
		}
		
		public virtual ISIndexedFunctions setIndex(QNameIndex index) {
			schema.runtime.err.SchemaException.ensure(index != null);
			return new ISIndexedFunctions(functions, index);
		}
		
		public override bool Equals(object obj) {
			// Any argument that is not an ISIndexedFunctions, null included, gives false without
			// reaching eq.
			return ((obj is ISIndexedFunctions) && this.eq(((ISIndexedFunctions)(obj))));
		}
		
		public virtual bool eq(ISIndexedFunctions obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (eqFunctions(this, obj) && eqIndex(this, obj));
		}
		
		private static bool eqFunctions(ISIndexedFunctions o1, ISIndexedFunctions o2) {
			ISFunctions a = o1.getFunctions();
			ISFunctions b = o2.getFunctions();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.eq(b));
			}
		}
		
		private static bool eqIndex(ISIndexedFunctions o1, ISIndexedFunctions o2) {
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
			me.append("functions=");
			me.append(this.getFunctions());
			me.append(", ");
			me.append("index=");
			me.append(this.getIndex());
			me.append("}");
			return me.ToString();
		}
		
		public override int GetHashCode() {
			// Each part's hash plus a fixed offset is XORed into r. If the mix comes to exactly 0,
			// TYPE_HASH is stored instead, so the next call still finds a filled cache.
			if ((hash == 0)) {
				int r = TYPE_HASH;
				r = (r ^ (this.functions.GetHashCode() + 623148107));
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
