using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	//ARRAY WITHOUT FILL-POINTER
	public class DefaultFields : ImmObject {
						 							 
		// CONSTANTS
		
		/**
		 * The static empty list of <tt>DefaultField</tt>.
		 */
		public static readonly DefaultFields EMPTY = new DefaultFields();

		
		// STRUCTURE
		
		private readonly ObjectArray arr;
			
		
		// CONSTRUCTORS
		
		private DefaultFields(ObjectArray arr) {
			// The wrapped array is treated as immutable; every operation returns a new
			// DefaultFields around a new array.
			this.arr = arr;
		}

		/// <summary>
		/// Starts from the shared empty array, so new instances and EMPTY compare equal.
		/// </summary>
		public DefaultFields() : this(ObjectArray.ZERO) {
		}
		
		
		// EQUALS
		
		public virtual bool eq(DefaultFields obj) {
			// Throws if obj is null; equality is delegated to element-wise array equality.
			return arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is DefaultFields
				&& eq((DefaultFields) obj);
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
		public virtual DefaultFields
		add(DefaultField elem) {
			// Null elements are rejected on every insertion path, so get never returns null for a
			// valid index.
			SchemaException.ensure(elem!=null);
			return new DefaultFields(arr.add(elem));
		}
		
		/**
		 * Returns a new array with the given new element
		 * at the given index.
		 * @see ObjectArray#put(int,Object)
		 */
		public virtual DefaultFields
		put(int i, DefaultField elem) {
			SchemaException.ensure(elem!=null);
			// Index range checks are left to ObjectArray.put.
			return new DefaultFields(arr.put(i, elem));
		}
		
		/**
		 * Returns a new array with the given new element
		 * inserted at the given position.
		 * @see ObjectArray#insert(int,Object)
		 */
		public virtual DefaultFields
		insert(int pos, DefaultField elem) {
			SchemaException.ensure(elem!=null);
			return new DefaultFields(arr.insert(pos, elem));
		}
		
		/**
		 * Returns a new array with the contents of the given
		 * array minus the element at the given index.
		 * @see ObjectArray#remove(int)
		 */
		public virtual DefaultFields
		remove(int index) {
			return new DefaultFields(arr.remove(index));
		}
		
		/**
		 * Returns a new array with the contents of the given
		 * array except of the element at <tt>oldpos</tt>,
		 * which was moved to the <tt>newpos</tt> position.
		 * @see ObjectArray#move(int,int)
		 */
		public virtual DefaultFields
		move(int oldpos, int newpos) {
			return new DefaultFields(arr.move(oldpos, newpos));
		}
		
		/**
		 * Returns a new array as a concatenation of the given arrays.
		 */
		public virtual DefaultFields
		concat(DefaultFields obj) {
			// Starts from this and appends each element of obj in order; an empty obj returns this
			// unchanged.
			DefaultFields res = this;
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
		public virtual DefaultField
		get(int ix) {
			return (DefaultField) arr.get(ix);
		}

		public virtual int
		find(DefaultField elem) {
			return arr.find(elem);
		}
		
		
		// UTILS

		public override string
		ToString() {
			StringBuffer res = new StringBuffer();
			res.append("[");
			for (int i = 0; i<size(); ++i) {
				res.append((object)get(i));
				// A separator goes between elements only, giving "[]" for an empty list and "[a,
				// b]" for two.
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
