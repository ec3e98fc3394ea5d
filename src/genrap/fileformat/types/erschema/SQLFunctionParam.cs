/*
 * Immutable value pairing a DataType with a Mode. Every instance comes from create, directly or
 * through the setters or Constr, and create rejects null for either field. Equality compares both
 * fields structurally, and the hash is computed once and then cached. FieldTraverser exposes the
 * fields by index, 0 for type and 1 for mode, and Constr builds an instance in that same order.
 * Constr's rules: each nextFieldConstr call finalizes the previous field's sub-constructor, done
 * requires both fields to have been started, and dispose works only after done.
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
	
	
	public class SQLFunctionParam : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(SQLFunctionParam));
		public const System.String TYPE_NAME = "SQLFunctionParam";
		private const System.Int32 TYPE_HASH = 1203434631;
		
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed; it is not readonly because GetHashCode
		/// fills it in on first use.
		/// </summary>
		private System.Int32 hash;
		private readonly DataType type;
		private readonly Mode mode;
		
		
		// ------------ CONSTRUCTORS ------------
		
		private SQLFunctionParam(DataType type, Mode mode) {
			this.hash = 0;
			this.type = type;
			this.mode = mode;
		}
		
		/// <summary>
		/// Sole public path to a new instance; the checks let getters, GetHashCode and the
		/// traverser dereference both fields without null tests.
		/// </summary>
		public static SQLFunctionParam create(DataType type, Mode mode) {
			SchemaException.ensure((type != null));
			SchemaException.ensure((mode != null));
			
			return new SQLFunctionParam(type, mode);
		}
		
		
		// ------------ GETTERS ------------
		
		public virtual DataType getType() {
			return type;
		}
		public virtual Mode getMode() {
			return mode;
		}
		
		
		// ------------ CLONE CONSTRUCTORS ------------
		
		public virtual SQLFunctionParam setType(DataType type) {
			SchemaException.ensure((type != null));
			
			// Returns a fresh copy with the other field kept and its hash cache reset to 0; the
			// receiver is unchanged.
			return new SQLFunctionParam(type, mode);
		}
		
		public virtual SQLFunctionParam setMode(Mode mode) {
			SchemaException.ensure((mode != null));
			
			return new SQLFunctionParam(type, mode);
		}
		
		
		// ------------ EQUALS ------------
		
		public override System.Boolean Equals(System.Object obj) {
			System.Boolean result = (obj is SQLFunctionParam && eq((SQLFunctionParam) obj));
			
			return result;
		}
		
		public virtual System.Boolean eq(SQLFunctionParam obj) {
			// Casting to object makes these tests plain reference comparisons.
			if ((((System.Object) obj) == null)) {
				return false;
			}
			
			if ((((System.Object) this) == ((System.Object) obj))) {
				return true;
			}
			
			System.Boolean result = (
			                         eqType(this, obj) &&
			                         eqMode(this, obj));
			
			return result;
		}
		
		
		private static System.Boolean eqType(SQLFunctionParam o1, SQLFunctionParam o2) {
			DataType field1 = o1.getType();
			DataType field2 = o2.getType();
			
			// Null-aware comparison: two nulls are equal, one null is unequal, otherwise the
			// field's own eq decides.
			System.Boolean result = (field1 == null ? field2 == null :
			                         field2 != null && field1.eq(field2));
			
			return result;
		}
		
		
		private static System.Boolean eqMode(SQLFunctionParam o1, SQLFunctionParam o2) {
			Mode field1 = o1.getMode();
			Mode field2 = o2.getMode();
			
			System.Boolean result = (field1 == null ? field2 == null :
			                         field2 != null && field1.eq(field2));
			
			return result;
		}
		
		
		// ------------ TO STRING ------------
		
		public override System.String ToString() {
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("type=");
			s.append(getType());
			s.append(", ");
			s.append("mode=");
			s.append(getMode());
			s.append("}");
			
			return s.ToString();
		}
		
		
		// ------------ HASH CODE ------------
		
		public override System.Int32 GetHashCode() {
			// Zero marks "not computed", so a result that happens to be 0 is replaced below and
			// never recomputed.
			if ((hash == 0)) {
				System.Int32 h = TYPE_HASH;
				// Each field hash is shifted by its own fixed constant before being XORed in, so
				// the two fields contribute differently.
				h ^= type.GetHashCode() + -605623158;
				h ^= mode.GetHashCode() + -605841677;
				
				// Substitutes a nonzero value for a zero result so the cache check above stays
				// valid.
				hash = (h != 0) ? h : (System.Int32) 1203434631;
			}
			
			return hash;
		}
		
		
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(
			                           new FieldTraverser(this));
		}
		
		public static Constr constructor() {
			return new Constr();
		}
		
		/// <exclude/>
		public class FieldTraverser : StructTraverser {
			private SQLFunctionParam enclosing_Instance;
			public SQLFunctionParam Enclosing_Instance {
				get {
					return enclosing_Instance;
				}
				
			}
			/// <summary>
			/// Index order (0 type, 1 mode) matches the order Constr fills fields; any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex) {
				switch (fieldIndex) {
					
					case 0 : 
						return enclosing_Instance.getType().traverser();
					
					case 1 : 
						return enclosing_Instance.getMode().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
				
			}
			/// <summary>
			/// Neither field has a default value, so this is false for every index.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
				return false;
			}
			public FieldTraverser(SQLFunctionParam enclosing_Instance) {
				this.enclosing_Instance = enclosing_Instance;
			}
		}
		
		
		/** Mutable class that constructs SQLFunctionParam objects.
		  @see SQLFunctionParam
		*/
		
		public class Constr {
			/// <summary>
			/// Index of the next field to start; after both fields are started it is 2.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			/// <summary>
			/// Sub-constructor of the field in progress; null once its value has been moved into
			/// typeVal.
			/// </summary>
			private DataType.Constr typeConstrOrNull;
			private Mode.Constr modeConstrOrNull;
			private DataType typeVal;
			private Mode modeVal;
			
			public Constr() {
				this.next = 0;
				this.isDone = false;
				this.typeConstrOrNull = null;
				this.modeConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(
				                         new FieldConstr(this));
			}
			
			/// <exclude/>
			public class FieldConstr : StructConstr {
				private SQLFunctionParam.Constr enclosing_Instance;
				public SQLFunctionParam.Constr Enclosing_Instance {
					get {
						return enclosing_Instance;
					}
					
				}
				private void  disposePrevious() {
					// Here next - 1 is the field whose constructor was handed out last, and -1
					// means none yet; its finished value is stored and the constructor released.
					switch (enclosing_Instance.next - 1) {
						
						case -1:
							break;
						
						
						case 0:
							SchemaException.ensure(enclosing_Instance.typeConstrOrNull != null);
							enclosing_Instance.typeVal = enclosing_Instance.typeConstrOrNull.dispose();
							enclosing_Instance.typeConstrOrNull = null;
							break;
						
						
						case 1:
							SchemaException.ensure(enclosing_Instance.modeConstrOrNull != null);
							enclosing_Instance.modeVal = enclosing_Instance.modeConstrOrNull.dispose();
							enclosing_Instance.modeConstrOrNull = null;
							break;
						
						
						default:
							throw SchemaException.err();
						
					}
					
				}
				
				public virtual UntypedConstr nextFieldConstr() {
				
					disposePrevious();
					// Post-increment selects the current field, then advances. First call: -1
					// disposes nothing, a DataType constructor starts, and next becomes 1. Second
					// call: type is finalized, mode starts, and next becomes 2. A third call
					// finalizes mode, then throws.
					switch (enclosing_Instance.next++) {
						
						case 0:
							enclosing_Instance.typeConstrOrNull = DataType.constructor();
							return enclosing_Instance.typeConstrOrNull.asUntyped();
						
						case 1:
							enclosing_Instance.modeConstrOrNull = Mode.constructor();
							return enclosing_Instance.modeConstrOrNull.asUntyped();
						
						default:
							throw SchemaException.err();
						
					}
					
				}
				
				
				/// <summary>
				/// No field is optional, so after finalizing the previous field this always throws.
				/// </summary>
				public virtual void  skipNextOptField() {
				
					disposePrevious();
					switch (enclosing_Instance.next++) {
						
						default:
							throw SchemaException.err();
						
					}
					
				}
				
				
				public virtual void  skipNextDefField() {
					throw SchemaException.err();
				}
				
				
				public virtual void  done() {
					SchemaException.ensure(!enclosing_Instance.isDone);
					// Both fields must have been started; disposePrevious then finalizes mode
					// (case 1) before the object is marked done.
					SchemaException.ensure((enclosing_Instance.next == 2));
					disposePrevious();
					enclosing_Instance.isDone = true;
				}
				
				
				public FieldConstr(SQLFunctionParam.Constr enclosing_Instance) {
					this.enclosing_Instance = enclosing_Instance;
				}
			}
			
			/// <summary>
			/// Valid only after done; create re-checks that both collected values are non-null.
			/// </summary>
			public virtual SQLFunctionParam dispose() {
				SchemaException.ensure(isDone);
				return SQLFunctionParam.create(typeVal, modeVal);
			}
		}
	}
}
