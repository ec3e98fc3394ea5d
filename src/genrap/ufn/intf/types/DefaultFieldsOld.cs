using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	//ARRAY WITHOUT FILL-POINTER
	public class DefaultFieldsOld : ImmObject {
						 							 
		// CONSTANTS
		
		/**
		 * The static empty list of <tt>String</tt>.
		 */
		public static readonly DefaultFieldsOld EMPTY = new DefaultFieldsOld();

		
		// STRUCTURE
		
		private readonly ObjectArray arr;
			
		
		// CONSTRUCTORS
		
		private DefaultFieldsOld(ObjectArray arr) {
			// The wrapped array is treated as immutable; every operation returns a new
			// DefaultFieldsOld around a new array.
			this.arr = arr;
		}

		/// <summary>
		/// Starts from the shared empty array, so new instances and EMPTY compare equal.
		/// </summary>
		public DefaultFieldsOld() : this(ObjectArray.ZERO) {
		}
		
		
		// EQUALS
		
		public virtual bool eq(DefaultFieldsOld obj) {
			// Throws if obj is null; equality is delegated to element-wise array equality.
			return arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is DefaultFieldsOld
				&& eq((DefaultFieldsOld) obj);
		}
		
		
		// ACCESSORS
		
		/**
		 * Returns the length of the array
		 */
		public virtual int
		size() {
			return arr.size();
		}
		
		
		// OPERATIONS
		
		/**
		 * Returns a new array with the given new element
		 * added to the end of the contents of the given array.
		 * @see ObjectArray#add(Object)
		 */
		public virtual DefaultFieldsOld
		add(string elem) {
			// Null strings are rejected on every insertion path, so get never returns null for a
			// valid index.
			SchemaException.ensure(elem!=null);
			return new DefaultFieldsOld(arr.add(elem));
		}
		
		/**
		 * Returns a new array with the given new element
		 * at the given index.
		 * @see ObjectArray#put(int,Object)
		 */
		public virtual DefaultFieldsOld
		put(int i, string elem) {
			SchemaException.ensure(elem!=null);
			// Index range checks are left to ObjectArray.put.
			return new DefaultFieldsOld(arr.put(i, elem));
		}
		
		/**
		 * Returns a new array with the given new element
		 * inserted at the given position.
		 * @see ObjectArray#insert(int,Object)
		 */
		public virtual DefaultFieldsOld
		insert(int pos, string elem) {
			SchemaException.ensure(elem!=null);
			return new DefaultFieldsOld(arr.insert(pos, elem));
		}
		
		/**
		 * Returns a new array with the contents of the given
		 * array minus the element at the given index.
		 * @see ObjectArray#remove(int)
		 */
		public virtual DefaultFieldsOld
		remove(int index) {
			return new DefaultFieldsOld(arr.remove(index));
		}
		
		/**
		 * Returns a new array with the contents of the given
		 * array except of the element at <tt>oldpos</tt>,
		 * which was moved to the <tt>newpos</tt> position.
		 * @see ObjectArray#move(int,int)
		 */
		public virtual DefaultFieldsOld
		move(int oldpos, int newpos) {
			return new DefaultFieldsOld(arr.move(oldpos, newpos));
		}
		
		/**
		 * Returns a new array as a concatenation of the given arrays.
		 */
		public virtual DefaultFieldsOld
		concat(DefaultFieldsOld obj) {
			// Starts from this and appends each element of obj in order; an empty obj returns this
			// unchanged.
			DefaultFieldsOld res = this;
			for (int i = 0; i<obj.size(); ++i) {
				// Each add copies the array, so concatenating n elements costs n copies.
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/**
		 * Returns the element at the given index.
		 * @see ObjectArray#get(int)
		 */
		public virtual string
		get(int ix) {
			return (string) arr.get(ix);
		}

		public virtual int
		find(string elem) {
			return arr.find(elem);
		}
		
		
		// UTILS

		public override string
		ToString() {
			StringBuffer res = new StringBuffer();
			res.append("[");
			for (int i = 0; i<size(); ++i) {
				res.append(get(i));
				// A separator goes between elements only, giving "[]" for an empty list.
				if (i<size()-1) res.append(", ");
			}
			res.append("]");
			return res.ToString();
		}

		public override int
		GetHashCode() {
			// Consistent with eq because both delegate to the wrapped array.
			return arr.GetHashCode();
		}

		public new virtual object
		MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
