/*
 * Immutable collection of EnumValue elements keyed by each element's key string and stored in an
 * ObjectRecord. put and remove return new instances over the updated record, while EMPTY and
 * create share one empty instance. Equality, the hash and ToString all iterate the record's
 * entries. Elements are built through constructor and read through traverser, tryGet or getAll.
 */
using System;
using System.Text;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValues : ImmObject
	{
		public static readonly EnumValues EMPTY = new EnumValues();

		private const int TYPE_HASH = 627996067;
		public static readonly Schema SCHEMA = new Schema(typeof(EnumValues));
		public const string TYPE_NAME = "EnumValues";

		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash, where 0 means it has not yet been computed.
		/// </summary>
		private int hash;

		private EnumValues(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private EnumValues() : this(ObjectRecord.ZERO)
		{
		}

		public static EnumValues create()
		{
			return EnumValues.EMPTY;
		}

		public virtual bool eq(EnumValues obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// With equal sizes, the collections are equal if every element of this is found under
			// the same key in obj with equal contents, regardless of iteration order.
			if (this.map.size() != obj.map.size())
				return false;
			var iter1 = this.map.iterator();
			while (iter1.hasNext()) {
				var elem1 = castElem(((ObjectRecord.Entry)iter1.next()).value);
				var key = this.getKey(elem1);
				var elem2 = obj.tryGet(key);
				if (elem2 == null || !eqElem(elem1, elem2))
					return false;
			}
			return true;
		}

		private static bool eqElem(EnumValue o1, EnumValue o2)
		{
			if (o1 == null)
				return o2 == null;
			else
				return (o2 != null) && o1.eq(o2);
		}

		public override Boolean Equals(Object obj)
		{
			return obj is EnumValues && eq((EnumValues)obj);
		}

		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}

		private static EnumValue castElem(object obj)
		{
			return (EnumValue)obj;
		}

		public virtual EnumValue tryGet(String key)
		{
			return (EnumValue)map.get(key);
		}

		public virtual EnumValue[] getAll()
		{
			// The array is filled in the record's iteration order.
			var sizeOfArr = map.size();
			if (sizeOfArr < 0)
				throw new java.lang.NegativeArraySizeException();
			var arr = new EnumValue[sizeOfArr];
			int idx = 0;
			var iter = map.iterator();
			while (iter.hasNext()) {
				var elem = ((ObjectRecord.Entry)iter.next()).value;
				arr[idx++] = castElem(elem);
			}
			return arr;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual EnumValues put(EnumValue elem)
		{
			// The element's key becomes its map key, so null elements and elements with null keys
			// are rejected.
			SchemaException.ensure(elem != null && (this.getKey(elem) != null));
			return new EnumValues(this.map.put(this.getKey(elem), elem));
		}

		private string getKey(EnumValue elem)
		{
			return elem.getKey();
		}

		public virtual EnumValues remove(String key)
		{
			SchemaException.ensure(key != null);
			return new EnumValues(this.map.removeKey(key));
		}

		public override String ToString()
		{
			var arr = getAll();
			var sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < arr.Length; i++) {
				sb.Append(arr[i] != null ? arr[i].ToString() : "null");
				// A comma follows each element except the last: two elements give [{...}, {...}],
				// and none give [].
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// h starts at 0 and XORs in each element's hash, so the result does not depend on
			// iteration order. A result of 0 is replaced by TYPE_HASH to keep the cache marker
			// distinct.
			if (hash == 0) {
				int h = hash;
				var iter = map.iterator();
				while (iter.hasNext()) {
					var str = ((ObjectRecord.Entry)iter.next()).value;
					h ^= (!(str is String)) ? str.GetHashCode() : ((String)str).GetHashCode();
				}
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
