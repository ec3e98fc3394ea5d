/*
 * Holds an immutable set of EntityPrivilege values in an ObjectRecord, keyed by the name each
 * value returns from getEntityName. Callers start from create, which returns the shared EMPTY
 * instance, and change it with put and remove. Each of those returns a new Entities wrapping the
 * record that ObjectRecord.put or removeKey yields, and leaves the receiver's readonly map
 * untouched. Equality compares contents key by key, and the hash is derived from the values once
 * and then cached in the hash field.
 */
namespace genrap.odl.intf.types.erschema
{
	public class Entities : schema.runtime.datatypes.ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Entities create()
		{
			return Entities.EMPTY;
		}

		public virtual bool eq(genrap.odl.intf.types.erschema.Entities obj)
		{
            genrap.odl.intf.types.erschema.Entities _this = this;
			if (obj == null)
			{
				return false;
			}
			if (_this == obj)
			{
				return true;
			}
			// A size mismatch ends the check early; otherwise each value here must have a
			// counterpart in obj under the same key.
			if (_this.map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator i = _this.map.iterator();
			while (i.hasNext())
			{
				object o1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
				genrap.odl.intf.types.erschema.EntityPrivilege e1 = Entities.castElem(o1);
				// The lookup key is recomputed from the element's entity name rather than read
				// from the record entry, which matches how put stored it.
				genrap.odl.intf.types.erschema.EntityPrivilege e2 = obj.tryGet(_this.getKey(e1));
				if (e2 == null)
				{
					return false;
				}
				if (!Entities.eqElem(e1, e2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(genrap.odl.intf.types.erschema.EntityPrivilege o1, genrap.odl.intf.types.erschema.EntityPrivilege o2)
		{
			// Two nulls count as equal, one null against a non-null does not, and otherwise
			// EntityPrivilege.eq decides.
			if (o1 == null ? o2 != null : (o2 == null || !o1.eq(o2)))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj is genrap.odl.intf.types.erschema.Entities && this.eq((genrap.odl.intf.types.erschema.Entities)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}

		private static genrap.odl.intf.types.erschema.EntityPrivilege castElem(object obj)
		{
			return (genrap.odl.intf.types.erschema.EntityPrivilege)obj;
		}

		public virtual genrap.odl.intf.types.erschema.EntityPrivilege tryGet(string key)
		{
			return (genrap.odl.intf.types.erschema.EntityPrivilege)this.map.get(key);
		}

		public virtual genrap.odl.intf.types.erschema.EntityPrivilege[] getAll()
		{
            int i3 = this.map.size();
            if (i3 < 0) throw new java.lang.NegativeArraySizeException();
            genrap.odl.intf.types.erschema.EntityPrivilege[] arr = new genrap.odl.intf.types.erschema.EntityPrivilege[i3];
            int i = 0;
			java.util.Iterator i0 = this.map.iterator();
			while (i0.hasNext())
			{
				object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i0.next()).value;
				// Values fill the array in the record's iteration order.
				arr[i++] = Entities.castElem(o);
			}
			return arr;
		}

		public virtual int size()
		{
			return this.map.size();
		}

		public virtual genrap.odl.intf.types.erschema.Entities put(genrap.odl.intf.types.erschema.EntityPrivilege elem)
		{
            genrap.odl.intf.types.erschema.Entities _this = this;
            // Both the element and its entity name must be non-null, because the name becomes the
            // map key.
            schema.runtime.err.SchemaException.ensure(elem != null && _this.getKey(elem) != null);
			return new genrap.odl.intf.types.erschema.Entities(_this.map.put(_this.getKey(elem), elem));
		}

		private string getKey(genrap.odl.intf.types.erschema.EntityPrivilege elem)
		{
			return elem.getEntityName();
		}

		public virtual genrap.odl.intf.types.erschema.Entities remove(string key)
		{
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.odl.intf.types.erschema.Entities(this.map.removeKey(key));
		}

		public override string ToString()
		{
			genrap.odl.intf.types.erschema.EntityPrivilege[] all = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				sb.append(all[i]);
				// No separator after the last element, so two elements print as [a, b] and none as
				// [].
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Zero means not yet computed, so the loop runs on the first call and later calls
			// reuse the stored value; the field is not readonly for this reason.
			if (this.hash == 0)
			{
				int h = this.hash;
				java.util.Iterator i = this.map.iterator();
				while (i.hasNext())
				{
					object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
					// XOR over the values makes the result independent of iteration order; keys
					// are left out because each one is derived from its value.
					h ^= (((object)o) is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
				}
				// A zero result is stored as TYPE_HASH so the cache counts as filled; an empty
				// map, for example, leaves h at 0 and gets TYPE_HASH.
				this.hash = (h == 0 ? genrap.odl.intf.types.erschema.Entities.TYPE_HASH : h);
			}
			return this.hash;
		}

		private Entities(schema.runtime.@internal.datatypes.ObjectRecord map)
			: base()
		{
			hash = 0;
			this.map = map;
		}

		private Entities()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		private const int TYPE_HASH = 733815303;

		/// <summary>
		/// Backing record keyed by entity name, assigned once in the constructor.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		private int hash;

		public static readonly genrap.odl.intf.types.erschema.Entities EMPTY;

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static Entities()
		{
			// EMPTY wraps ObjectRecord.ZERO through the private parameterless constructor.
			EMPTY = new genrap.odl.intf.types.erschema.Entities();
		}
	}
}
