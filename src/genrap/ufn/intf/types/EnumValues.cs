/*
 * Keeps an immutable collection of EnumValue entries, backed by an ObjectRecord and indexed by
 * each entry's own key. Empty collections start from the shared EMPTY instance. put and remove
 * each check their argument and wrap the record returned by the map in a new EnumValues; the
 * receiver's readonly map reference is left unchanged. Lookups go through tryGet and hasKey, while
 * getAll, ToString, eq and GetHashCode each walk the record's entries in iterator order.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	using java.util;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EnumValues : schema.runtime.datatypes.ImmObject
	{
		private EnumValues(ObjectRecord map) : base()
		{
			this.hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Pusta kolekcja zmiennych slownikowych
		/// </summary>
		private EnumValues() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		/// <summary>
		/// Tworzy pusta kolekcje zmiennych slownikowych
		/// </summary>
		public static EnumValues create()
		{
			// Every call returns the same EMPTY instance. Sharing it cannot let one caller's put
			// affect another, because put returns a new object.
			return EMPTY;
		}

		public virtual bool eq(EnumValues obj)
		{
			EnumValues objDef = this;
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Sizes are compared first. With equal sizes, equality holds when every entry of this
			// collection is found in obj under the same key with an equal EnumValue.
			if ((this.map.size() != obj.map.size()))
			{
				return false;
			}
			{
				java.util.Iterator entriesIter = this.map.iterator();
				while (entriesIter.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry)entriesIter.next();
					object a1 = entry.value;
					EnumValue e1 = castElem(a1);
					// The lookup uses the element's own key, so an entry missing from obj makes
					// tryGet return null and the collections unequal.
					EnumValue e2 = obj.tryGet(objDef.getKey(e1));
					if ((e2 == null))
					{
						return false;
					}
					if (!eqElem(e1, e2))
					{
						return false;
					}
				}
			}
			return true;
		}

		private static bool eqElem(EnumValue o1, EnumValue o2)
		{
			return (o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2));
		}

		public override bool Equals(object obj)
		{
			return (obj is EnumValues) && eq((EnumValues)obj);
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static EnumValue castElem(object obj)
		{
			return (EnumValue)obj;
		}

		/// <summary>
		/// Casts whatever the record holds for the key to EnumValue; eq treats a null result as an
		/// absent key.
		/// </summary>
		public virtual EnumValue tryGet(string key)
		{
			return (EnumValue)(map.get(key));
		}

		public virtual EnumValue[] getAll()
		{
			int n = this.map.size();
			if ((n < 0))
			{
				throw new java.lang.NegativeArraySizeException();
			}
			EnumValue[] a = new EnumValue[n];
			int i = 0;
			{
				java.util.Iterator entry1Iter = this.map.iterator();
				while (entry1Iter.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry)entry1Iter.next();
					object a0 = entry.value;
					EnumValue[] dstArray = a;
					int dstIndex;
					// Post-increment written out: the element goes into slot i and then i
					// advances, so n entries fill indexes 0 to n-1.
					i = (dstIndex = i) + 1;
					dstArray[dstIndex] = castElem(a0);
				}
			}
			return a;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual EnumValues put(EnumValue elem)
		{
			EnumValues objDef = this;
			// Rejects a null element and an element whose key is null, since the key is what the
			// record stores it under.
			SchemaException.ensure((elem != null) && objDef.getKey(elem) != null);
			return new EnumValues(map.put(objDef.getKey(elem), elem));
		}

		private string getKey(EnumValue elem)
		{
			return elem.getKey();
		}

		public virtual EnumValues remove(string key)
		{
			SchemaException.ensure(key != null);
			return new EnumValues(map.removeKey(key));
		}

		public override string ToString()
		{
			EnumValue[] array = getAll();
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			{
				for (int i = 0; i < array.Length; i++)
				{
					buffer.append(array[i]);
					// A separator follows every element but the last, so two entries give [{key=a,
					// value=b}, {key=c, value=d}].
					if (i < size() - 1)
					{
						buffer.append(", ");
					}
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if ((hash == 0))
			{
				int index = this.hash;
				{
					java.util.Iterator mapIt = this.map.iterator();
					while (mapIt.hasNext())
					{
						ObjectRecord.Entry entry = (ObjectRecord.Entry)mapIt.next();
						object entryValue = entry.value;
						// Entry hashes are combined with XOR, which does not depend on iteration
						// order, so the result is the same whatever order the record yields its
						// entries in.
						index = index ^ ((!(entryValue is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(entryValue) : com.ms.vjsharp.lang.StringImpl.hashCode((string)entryValue));
					}
				}
				// A zero result, as for an empty collection, is stored as TYPE_HASH so the cache
				// counts as filled.
				this.hash = (index != 0) ? index : TYPE_HASH;
			}
			return this.hash;
		}

		/// <exception cref="java.lang.CloneNotSupportedException"></exception>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public static readonly EnumValues EMPTY = new EnumValues();

		private const int TYPE_HASH = 627996067;

		private readonly ObjectRecord map;

		private int hash;
	}
}
