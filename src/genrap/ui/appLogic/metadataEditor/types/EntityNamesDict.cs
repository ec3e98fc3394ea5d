/*
 * Keeps an immutable dictionary of EntityName values keyed by their name string, backed by an
 * ObjectRecord. put takes the key from the element itself. put and remove each return a new
 * dictionary around the record that the ObjectRecord call returns. Reads go through hasKey, tryGet
 * and getAll, while equality and hashing walk the record's entries. create returns the shared
 * EMPTY instance.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.appLogic.metadataEditor.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class EntityNamesDict : ImmObject
	{
		/// <summary>
		/// Built on ObjectRecord.ZERO; create returns this same object each time instead of
		/// building a new one.
		/// </summary>
		public static readonly EntityNamesDict EMPTY = new EntityNamesDict();
		private const int TYPE_HASH = 822416987;
		private readonly ObjectRecord map;
		private int hash = 0;

		private EntityNamesDict(ObjectRecord map)
		{
			this.map = map;
		}

		private EntityNamesDict()
			: this(ObjectRecord.ZERO)
		{
		}

		[JavaFlags(25)]
		public static EntityNamesDict create()
		{
			return EMPTY;
		}

		// ---------- equals ----------

		public virtual bool eq(EntityNamesDict obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The size check rejects many mismatches cheaply. After it, each entry of this must be
			// found under the same key in obj and must be equal by eq.
			if (map.size() != obj.map.size())
				return false;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext()) {
				object val = ((ObjectRecord.Entry)iter.next()).value;
				EntityName o1 = castElem(val);
				EntityName o2 = obj.tryGet(getKey(o1));
				if (o2 == null)
					return false;
				if (!eqElem(o1, o2))
					return false;
			}
			return true;
		}

		private static bool eqElem(EntityName o1, EntityName o2)
		{
			if (o1 == null) {
				if (o2 != null)
					return false;
			}
			else if (o2 == null || !o1.eq(o2))
				return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			return obj is EntityNamesDict && eq((EntityNamesDict)obj);
		}

		// ---------- property observer methods ----------

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static EntityName castElem(object obj)
		{
			return (EntityName)obj;
		}

		/// <summary>
		/// eq treats a null result from this lookup as a missing name.
		/// </summary>
		public virtual EntityName tryGet(string key)
		{
			return (EntityName)map.@get(key);
		}

		public virtual EntityName[] getAll()
		{
			java.util.Iterator iter = map.iterator();
			// Entries are copied in the record's iteration order into an array sized to
			// map.size().
			EntityName[] arr = new EntityName[map.size()];
			int i = 0;
			while (iter.hasNext()) {
				object val = ((ObjectRecord.Entry)iter.next()).value;
				arr[i++] = castElem(val);
			}
			return arr;
		}

		public virtual int size()
		{
			return map.size();
		}

		// ---------- "with-" methods ----------

		public virtual EntityNamesDict put(EntityName elem)
		{
			// The key is the element's own entity name, so each entry added through put is stored
			// under its value's name.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new EntityNamesDict(map.put(getKey(elem), elem));
		}

		private string getKey(EntityName elem)
		{
			return elem.getEntityName();
		}

		public virtual EntityNamesDict remove(string key)
		{
			SchemaException.ensure(key != null);
			return new EntityNamesDict(map.removeKey(key));
		}

		// ---------- printing ----------

		public override string ToString()
		{
			EntityName[] arr = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < arr.Length; ++i) {
				sb.append((object)arr[i]);
				if (i < size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		// ---------- hashCode ----------

		public override int GetHashCode()
		{
			if (hash == 0) {
				// Starts from 0, since hash is 0 inside this branch, and XORs in each value's
				// hash. XOR ignores order, so the record's iteration order does not change the
				// result. An empty dictionary yields 0, so TYPE_HASH is stored instead.
				int result = hash;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext()) {
					object val = ((ObjectRecord.Entry)iter.next()).value;
					result ^= val is string ? StringImpl.hashCode((string)val) : ObjectImpl.hashCode(val);
				}
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		// ---------- clone ----------

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
