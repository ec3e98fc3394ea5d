/*
 * Immutable list of ISKey values backed by an ObjectArray. add, put, insert, remove and move each
 * wrap the array that the operation returns in a new ISKeys and leave the receiver as it was.
 * Equality and hashing are delegated to the backing array, and both EMPTY and the public
 * constructor start from ObjectArray.ZERO.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISKeys : schema.runtime.datatypes.ImmObject {
		public static readonly ISKeys EMPTY;
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private ISKeys(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		
		public ISKeys() 
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		
		public virtual bool eq(ISKeys obj) {
			// obj must be non-null, because its arr field is read directly.
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj) {
			return ((obj is ISKeys) && this.eq(((ISKeys)(obj))));
		}
		
		public virtual int size() {
			return arr.size();
		}
		
		/// <summary>
		/// Null elements are refused here and in put and insert; remove and move take no element,
		/// so they have no such check.
		/// </summary>
		public virtual ISKeys add(ISKey elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ISKeys(arr.add(elem));
		}
		
		public virtual ISKeys put(int i, ISKey elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ISKeys(arr.put(i, elem));
		}
		
		public virtual ISKeys insert(int pos, ISKey elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ISKeys(arr.insert(pos, elem));
		}
		
		public virtual ISKeys remove(int index) {
			return new ISKeys(arr.remove(index));
		}
		
		public virtual ISKeys move(int oldpos, int newpos) {
			return new ISKeys(arr.move(oldpos, newpos));
		}
		
		public virtual ISKeys concat(ISKeys obj) {
			// Adds obj's elements one at a time, in order. With an empty obj the loop runs zero
			// times and this very instance is returned.
			ISKeys r = this;
			for (int i = 0; (i < obj.size()); i++) {
				r = r.add(obj.get(i));
			}
			return r;
		}
		
		public virtual ISKey get(int ix) {
			return ((ISKey)(arr.get(ix)));
		}
		
		public virtual int find(ISKey elem) {
			return arr.find(elem);
		}
		
		public override string ToString() {
			java.lang.StringBuffer me = new java.lang.StringBuffer();
			me.append("[");
			// Separators go only between elements, so two keys print as [a, b] and an empty list
			// prints as [].
			for (int i = 0; (i < this.size()); i++) {
				me.append(this.@get(i));
				if ((i < (this.size() - 1))) {
					me.append(", ");
				}
			}
			me.append("]");
			return me.ToString();
		}
		
		/// <summary>
		/// Not cached here; each call asks the backing array.
		/// </summary>
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		static ISKeys() {
			EMPTY = new ISKeys(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		}
	}
}
