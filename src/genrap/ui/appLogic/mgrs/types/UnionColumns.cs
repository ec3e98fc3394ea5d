/*
 * An immutable map of UnionColumn values, keyed by each column's getColName and backed by an
 * ObjectRecord. put derives the key from the element itself, remove drops an entry by key, and
 * both return a new instance. Equality does not depend on iteration order: the sizes must match
 * and every column in this map must be found under its name in the other and be eq to the column
 * there. The hash xors the value hashes, so it is also order-independent, and it is cached after
 * the first call.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionColumns : schema.runtime.datatypes.ImmObject
	{
		public static readonly UnionColumns EMPTY = new UnionColumns();
        private const int TYPE_HASH = 1117894190;
		/// <summary>
		/// Keyed by column name, with the UnionColumn as the value.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private UnionColumns(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		/// <summary>
		/// Private, so outside code gets an empty map through create or EMPTY.
		/// </summary>
		private UnionColumns()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static UnionColumns create()
		{
			return UnionColumns.EMPTY;
		}
		public virtual bool eq(UnionColumns obj)
		{
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			// Checking the size first lets the one-way loop below stand in for a two-way
			// comparison: equal counts and every key of this present in obj leave no extra key in
			// obj.
			if ((this.map.size() != obj.map.size())) {
				return false;
			}
			for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
				System.Object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				UnionColumn elem1 = UnionColumns.castElem(value);
				// The key is recomputed from the element, i.e. its column name.
				UnionColumn elem2 = obj.tryGet(this.getKey(elem1));
				if ((elem2 == null)) {
					return false;
				}
				if ((false == UnionColumns.eqElem(elem1, elem2))) {
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(UnionColumn o1, UnionColumn o2)
		{
			return ((o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2)));
		}
		public override bool Equals(object obj) {
	if ((obj is UnionColumns) && this.eq((UnionColumns) obj)) {
		return true;
	} else {
		return false;
	}
}
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}
		private static UnionColumn castElem(object obj)
		{
			return (UnionColumn)obj;
		}
		public virtual UnionColumn tryGet(string key)
		{
			return (UnionColumn)(System.Object)this.map.get(key);
		}
		public virtual UnionColumn[] getAll()
		{
			if (this.map.size() < 0) {
				throw new java.lang.NegativeArraySizeException();
			}
			UnionColumn[] result = new UnionColumn[this.map.size()];
			System.Int32 ix = 0;
			for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
				System.Object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				// The array order follows ObjectRecord's iteration order.
				result[ix++] = UnionColumns.castElem(value);
			}
			return result;
		}
		public virtual int size()
		{
			return this.map.size();
		}
		public virtual UnionColumns put(UnionColumn elem)
		{
			UnionColumns self = this;
			// Both the element and its column name must be non-null, because the name is the key
			// and cannot be given separately.
			schema.runtime.err.SchemaException.ensure(((elem != null) && (self.getKey(elem) != null)));
			return new UnionColumns(this.map.put(self.getKey(elem), elem));
		}
		private string getKey(UnionColumn elem)
		{
			return elem.getColName();
		}
		public virtual UnionColumns remove(string key)
		{
			schema.runtime.err.SchemaException.ensure((key != null));
			return new UnionColumns(this.map.removeKey(key));
		}
		public override string ToString()
		{
			UnionColumn[] elemArray = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (System.Int32 i = 0; (i < elemArray.Length); i++) {
				sb.append(elemArray[i]);
				if (i < (this.size() - 1)) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				// Starts from 0 (this.hash on this branch); since xor is order-insensitive,
				// iteration order cannot change the result, e.g. value hashes 5 and 3 give 0^5^3 =
				// 6 either way.
				int result = this.hash;
				for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
					System.Object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
					result = (result ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
				}
				// An empty map xors to 0 and so gets TYPE_HASH.
				this.hash = (result != 0) ? result : UnionColumns.TYPE_HASH;
			}
			return this.hash;
		}
		
		////////////////////////////////////////
		// clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}}
