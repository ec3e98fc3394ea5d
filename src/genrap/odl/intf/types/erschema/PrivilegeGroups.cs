/*
 * Keeps an immutable map of PrivilegeGroup values keyed by group name, stored in an ObjectRecord.
 * put takes the key from the element itself through getKey, and put and remove each return a new
 * PrivilegeGroups around the record ObjectRecord hands back, leaving the receiver unchanged.
 * create returns the shared EMPTY instance. Equality ignores iteration order: eq checks the sizes
 * and then looks each of its own entries up by key in the other map.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrivilegeGroups : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Cached hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash = 0;

		private const int TYPE_HASH = -758191163;

		[JavaFlags(0x19)]
		public static genrap.odl.intf.types.erschema.PrivilegeGroups create() {
			return EMPTY;
		}

		/** Represents an empty map. */
		public static readonly genrap.odl.intf.types.erschema.PrivilegeGroups EMPTY = new genrap.odl.intf.types.erschema.PrivilegeGroups();

		private readonly ObjectRecord map;

		private PrivilegeGroups(ObjectRecord map) {
			this.map = map;
		}

		private PrivilegeGroups() : this(ObjectRecord.ZERO) {}

		/// <summary>
		/// Equal sizes plus every entry of this found in obj under the same group name with an
		/// eq-equal group means the maps match. A null from tryGet is treated as a missing key.
		/// </summary>
		public virtual bool eq(genrap.odl.intf.types.erschema.PrivilegeGroups obj) {
			genrap.odl.intf.types.erschema.PrivilegeGroups t = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (this.map.size() != obj.map.size())
				return false;

			java.util.Iterator it;
			for (it = this.map.iterator(); it.hasNext();) {
				object v1 = ((ObjectRecord.Entry)it.next()).value;
				genrap.odl.intf.types.erschema.PrivilegeGroup elem1 = castElem(v1);
				genrap.odl.intf.types.erschema.PrivilegeGroup elem2 = obj.tryGet(t.getKey(elem1));

				if (elem2 == null)
					return false;
				if (!eqElem(elem1, elem2))
					return false;
			}

			return true;
		}

		private static bool eqElem(genrap.odl.intf.types.erschema.PrivilegeGroup o1, genrap.odl.intf.types.erschema.PrivilegeGroup o2) {
			return
				(o1 == null)
				? (o2 == null)
				: (o2 != null && o1.eq(o2))
			;
		}

		public override bool Equals(object obj) {
			return (obj is PrivilegeGroups && this.eq((PrivilegeGroups)obj));
		}

		public virtual bool hasKey(String key) {
			return this.map.hasField(key);
		}

		private static genrap.odl.intf.types.erschema.PrivilegeGroup castElem(object obj) {
			return (PrivilegeGroup)obj;
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeGroup tryGet(String key) {
			return (PrivilegeGroup)this.map.get(key);
		}

		/// <summary>
		/// Copies the values into a new array in the record's iteration order. A negative size
		/// throws NegativeArraySizeException before the array is allocated.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.PrivilegeGroup[] getAll() {
			int length = this.map.size();
			if (length >= 0) {
			} else {
				throw new java.lang.NegativeArraySizeException();
			};
			PrivilegeGroup[] arr = new PrivilegeGroup[length];

			int i = 0;

			for (java.util.Iterator it = this.map.iterator(); it.hasNext();) {
				object value = ((ObjectRecord.Entry)it.next()).value;

				arr[i++] = castElem(value);
			}

			return arr;
		}

		public virtual int size() {
			return this.map.size();
		}

		/// <summary>
		/// The key is the element's group name, so a null element and a group whose name is null
		/// are both rejected.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.PrivilegeGroups put(genrap.odl.intf.types.erschema.PrivilegeGroup elem) {
			PrivilegeGroups t = this;
			SchemaException.ensure(elem != null && t.getKey(elem) != null);

			return new PrivilegeGroups(this.map.put(t.getKey(elem), elem));
		}

		private String getKey(genrap.odl.intf.types.erschema.PrivilegeGroup elem) {
			return elem.getGroupName();
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeGroups remove(String key) {
			SchemaException.ensure(key != null);

			return new PrivilegeGroups(this.map.removeKey(key));
		}

		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			genrap.odl.intf.types.erschema.PrivilegeGroup[] elems = this.getAll();

			for (int i = 0; i < elems.Length; i++) {
				sb.append((object)(elems[i]));
				if (i < this.size() - 1) sb.append(", ");
			}

			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// XORs the hash of each stored value, starting from hash, which is 0 at this point, so the
		/// result does not depend on iteration order: values hashing to 5 and 3 give 6 either way.
		/// An empty map, or values whose hashes cancel, gives 0, which is stored as TYPE_HASH so
		/// the cache check still works.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result;

				result = this.hash;

				for (java.util.Iterator it = this.map.iterator(); it.hasNext();) {
					object v = ((ObjectRecord.Entry)it.next()).value;
					int x = result;
					object y = v;

					result = (int)(x ^ (!(v is String) ? ObjectImpl.hashCode(y) : StringImpl.hashCode((string)y)));
				}

				this.hash = (result == 0 ? TYPE_HASH : result);
			}

			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
