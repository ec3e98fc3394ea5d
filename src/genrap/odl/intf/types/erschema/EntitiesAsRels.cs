/*
 * Holds an immutable, ordered list of non-null strings on top of an ObjectArray. Each change (add,
 * put, insert, remove, move) returns a new EntitiesAsRels wrapping the array that the matching
 * ObjectArray operation returns. Equality and hashing are both delegated to that array.
 */
namespace genrap.odl.intf.types.erschema
{
	public class EntitiesAsRels : schema.runtime.datatypes.ImmObject
	{
		public virtual bool eq(genrap.odl.intf.types.erschema.EntitiesAsRels obj)
		{
			// Equality is whatever ObjectArray.Equals decides for the two backing arrays;
			// GetHashCode uses the same array, so the two stay consistent.
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			if (obj is genrap.odl.intf.types.erschema.EntitiesAsRels && this.eq((genrap.odl.intf.types.erschema.EntitiesAsRels)obj))
			{
				return true;
			}
			return false;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesAsRels add(string elem)
		{
            // Null strings are refused by the check passed to SchemaException.ensure; put and
            // insert check only the string, never the index.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.odl.intf.types.erschema.EntitiesAsRels(this.arr.add(elem));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesAsRels put(int i, string elem)
		{
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.odl.intf.types.erschema.EntitiesAsRels(this.arr.put(i, elem));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesAsRels insert(int pos, string elem)
		{
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.odl.intf.types.erschema.EntitiesAsRels(this.arr.insert(pos, elem));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesAsRels remove(int index)
		{
			return new genrap.odl.intf.types.erschema.EntitiesAsRels(this.arr.remove(index));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesAsRels move(int oldpos, int newpos)
		{
			return new genrap.odl.intf.types.erschema.EntitiesAsRels(this.arr.move(oldpos, newpos));
		}

		public virtual genrap.odl.intf.types.erschema.EntitiesAsRels concat(genrap.odl.intf.types.erschema.EntitiesAsRels obj)
		{
			// Starts from this and appends obj's elements one at a time, and each add builds a new
			// instance. For [a] concat [b, c] the steps give [a, b], then [a, b, c]. An empty obj
			// returns this itself.
			genrap.odl.intf.types.erschema.EntitiesAsRels rv = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rv = rv.add(obj.get(i));
			}
			return rv;
		}

		public virtual string get(int ix)
		{
			// Strings entered through add, put or insert are non-null, so the cast and the
			// ToString call apply to them.
			string rv = (string)this.arr.get(ix);
			return rv.ToString();
		}

		public virtual int find(string elem)
		{
			return this.arr.find(elem);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				// No separator follows the last element, so the output reads like [x, y].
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
			return this.arr.GetHashCode();
		}

		private EntitiesAsRels(schema.runtime.@internal.datatypes.ObjectArray arr)
			: base()
		{
			this.arr = arr;
		}

		/// <summary>
		/// Public, so callers can build empty lists other than EMPTY; equality through the arrays
		/// still treats them alike.
		/// </summary>
		public EntitiesAsRels()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		public static readonly genrap.odl.intf.types.erschema.EntitiesAsRels EMPTY = new genrap.odl.intf.types.erschema.EntitiesAsRels();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static EntitiesAsRels()
		{
			// Runs after the field initializer, so EMPTY ends up as the instance created here.
			EMPTY = new genrap.odl.intf.types.erschema.EntitiesAsRels();
		}
	}
}
