/*
 * Immutable ordered list of SQLFunctionParam backed by an ObjectArray. Each change returns a new
 * list wrapping the array operation's result, and add, put and insert reject null elements.
 * Equality and hashing delegate to the array. ElemTraverser walks the elements in index order,
 * returning each one's traverser. Constr builds a list through the untyped constructor interface:
 * each element is appended when the next element starts or when done is called, and dispose
 * returns the list only after done.
 */
using java.lang;
namespace genrap.fileformat.types.erschema {
	
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.@internal.datatypes;
	
	using types.erschema;
	using datatypes;
	
	
	public class SQLFunctionParams : ImmObject {
		/// <summary>
		/// Shared empty list, also the starting value for every Constr.
		/// </summary>
		public static readonly SQLFunctionParams EMPTY = new SQLFunctionParams();
		public static readonly Schema SCHEMA = new Schema(typeof(SQLFunctionParams));
		public const System.String TYPE_NAME = "SQLFunctionParams";
		
		private readonly ObjectArray arr;
		
		
		// ------------ CONSTRUCTORS ------------
		
		private SQLFunctionParams(ObjectArray arr) {
			this.arr = arr;
		}
		
		public SQLFunctionParams()
			: this(ObjectArray.ZERO) {
		}
		
		
		// ------------ EQUALS ------------
		
		public virtual System.Boolean eq(SQLFunctionParams obj) {
			// Equality is purely the backing array's Equals.
			return (arr.Equals(obj.arr));
		}
		
		public override System.Boolean Equals(System.Object obj) {
			System.Boolean result = (obj is SQLFunctionParams && eq((SQLFunctionParams) obj));
			
			return result;
		}
		
		
		// ------------ SIZING -----------
		
		public virtual System.Int32 size() {
			return arr.size();
		}
		
		public virtual SQLFunctionParams add(SQLFunctionParam elem) {
			SchemaException.ensure((elem != null));
			// Returns a new list one longer; the receiver keeps its contents.
			return new SQLFunctionParams(arr.add(elem));
		}
		
		
		// ------------ ELEM'S VALUES ------------
		
		public virtual SQLFunctionParams put(System.Int32 i, SQLFunctionParam elem) {
			SchemaException.ensure((elem != null));
			return new SQLFunctionParams(arr.put(i, elem));
		}
		
		public virtual SQLFunctionParams insert(System.Int32 pos, SQLFunctionParam elem) {
			SchemaException.ensure((elem != null));
			return new SQLFunctionParams(arr.insert(pos, elem));
		}
		
		
		public virtual SQLFunctionParams remove(System.Int32 index) {
			return new SQLFunctionParams(arr.remove(index));
		}
		
		public virtual SQLFunctionParams move(System.Int32 oldpos, System.Int32 newpos) {
			return new SQLFunctionParams(arr.move(oldpos, newpos));
		}
		
		// nonmutating
		public virtual SQLFunctionParams concat(SQLFunctionParams obj) {
			SQLFunctionParams result = this;
			
			// Appends obj's elements in order, one new list per element. For example, [a] concat
			// [b, c] goes [a] → [a, b] → [a, b, c]. An empty obj returns this itself.
			for (System.Int32 i = 0; (i < obj.size()); i++) {
				result = result.add(obj.get(i));
			}
			
			return result;
		}
		
		public virtual SQLFunctionParam get(System.Int32 ix) {
			// The cast holds because elements enter only through the typed, null-checked methods.
			return (SQLFunctionParam) arr.get(ix);
		}
		
		
		public virtual System.Int32 find(SQLFunctionParam elem) {
			return arr.find(elem);
		}
		
		
		// ------------ TO STRING ------------
		
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (System.Int32 i = 0; (i < size()); i++) {
				buf.append(get(i));
				
				// The separator goes only between elements: three elements give "[x, y, z]" and an
				// empty list gives "[]".
				if ((i < size() - 1)) {
					buf.append(", ");
				}
			}
			
			buf.append("]");
			
			return buf.ToString();
		}
		
		
		// ------------ HASH CODE ------------
		
		public override System.Int32 GetHashCode() {
			return arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(
			                           new ElemTraverser(this));
		}
		
		public static Constr constructor() {
			return new Constr();
		}
		
		/// <exclude/>
		public class ElemTraverser : ArrayTraverser {
			/// <summary>
			/// Number of elements already returned, which is also the index of the next one.
			/// </summary>
			private System.Int32 count;
			private SQLFunctionParams enclosing_Instance;
			public SQLFunctionParams Enclosing_Instance {
				get {
					return enclosing_Instance;
				}
				
			}
			public virtual SchemaTraverser next() {
				SchemaException.ensure(hasNext());
				// Incremented before the lookup, so count - 1 is the index just returned.
				count++;
				return enclosing_Instance.get(count - 1).traverser();
			}
			
			public virtual System.Boolean hasNext() {
				return (enclosing_Instance.size() > count);
			}
			
			public ElemTraverser(SQLFunctionParams enclosing_Instance) {
				this.enclosing_Instance = enclosing_Instance;
				count = 0;
			}
		}
		
		 
		/** Mutable class that constructs SQLFunctionParams objects.
		  @see SQLFunctionParams
		*/
		public class Constr {
			
			/// <summary>
			/// List accumulated so far; it grows by one each time an element is finalized.
			/// </summary>
			private SQLFunctionParams constructed;
			private System.Boolean isDone;
			
			
			public Constr() {
				this.constructed = EMPTY;
				this.isDone = false;
			}
			
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(
				                         new ElemConstr(this));
			}
			
			/// <exclude/>
			public class ElemConstr : ArrayConstr {
				/// <summary>
				/// Constructor of the element being filled; null until the first nextElemConstr.
				/// </summary>
				private SQLFunctionParam.Constr nextOrNull;
				private SQLFunctionParams.Constr enclosing_Instance;
				public SQLFunctionParams.Constr Enclosing_Instance {
					get {
						return enclosing_Instance;
					}
					
				}
				private void  disposePrevious() {
					if (nextOrNull != null) {
						// Finalizes the in-progress element and appends it to the accumulated
						// list.
						enclosing_Instance.constructed = enclosing_Instance.constructed.add(nextOrNull.dispose());
					}
				}
				/// <summary>
				/// For three elements, the first call appends nothing, the second appends element
				/// 1, the third appends element 2, and done appends element 3.
				/// </summary>
				public virtual UntypedConstr nextElemConstr() {
				
					disposePrevious();
					nextOrNull = SQLFunctionParam.constructor();
					return nextOrNull.asUntyped();
				}
				
				public virtual void  done() {
					// Blocks a second done, which would append the last element again.
					SchemaException.ensure(!enclosing_Instance.isDone);
					disposePrevious();
					enclosing_Instance.isDone = true;
				}
				
				public ElemConstr(SQLFunctionParams.Constr enclosing_Instance) {
					this.enclosing_Instance = enclosing_Instance;
					nextOrNull = null;
				}
			}
			
			public virtual SQLFunctionParams dispose() {
				// Returns the accumulated list, EMPTY if no element was ever started.
				SchemaException.ensure(isDone);
				return constructed;
			}
		}
	}
}
