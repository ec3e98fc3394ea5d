/*
 * Defines an immutable record of a SQL column name, a SQL type string and a DataType, with
 * null-rejecting create and copy-returning setters, structural equality, a lazily cached hash, a
 * field-by-field builder and an index-based traverser. Field 2, the DataType, has a default: a
 * string DataType created once and shared, which a builder may fill by skipping the field and
 * which the traverser reports through isDefault. Builders take fields strictly in order 0, 1, 2,
 * finishing each field's sub-constructor only when the next step runs, and dispose builds the
 * record through create after done.
 */
namespace genrap.fileformat.types.erschema
{
	using System;
	using System.ComponentModel;
	using genrap.fileformat.types.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PKColumnCompact : ImmObject
	{
		/// <summary> The schema of the type.</summary>
		public static readonly Schema SCHEMA = new Schema(typeof(PKColumnCompact));
		
		/// <summary> The name of the type in the schema: "PKColumnCompact".</summary>
		public const System.String TYPE_NAME = "PKColumnCompact";
		
		/// <summary> The hash value of the schema: -659740494.</summary>
		private const int TYPE_HASH = -659740494;
		
		/// <summary> 0 iff the hash should be computed.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private int hash;
		
		/// <summary>
		/// Field 0 in builder and traverser order; never null once an instance exists.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private readonly System.String sqlCol;
		
		/// <summary>
		/// Field 1, held as plain text like field 0.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private readonly System.String sqlType;
		
		/// <summary>
		/// Field 2; the only field with a default and the only one built through a nested
		/// DataType.Constr.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private readonly DataType type;
		
		/// <summary>
		/// Shared default for field 2, created once when the class is initialised; skipNextDefField
		/// stores this same reference and isDefault compares against it with DataType.eq.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private static readonly DataType DEFAULT_TYPE_VALUE = DataType.createString();
		
		
		/// <summary> Use the static factory {@link #create} to create instances!</summary>
		private PKColumnCompact(System.String sqlCol, System.String sqlType, DataType type)
		{
			hash = 0;
			{
				this.sqlCol = sqlCol;
				this.sqlType = sqlType;
				this.type = type;
			}
		}
		
		/// <summary> Static factory method with runtime type-checking.</summary>
		/// <exception cref="SchemaException">
		/// iff any argument is invalid or null.
		/// </exception>
		public static PKColumnCompact create(System.String sqlCol, System.String sqlType, DataType type)
		{
			// All three checks run before construction, so a null argument raises SchemaException
			// and no partial instance exists; a skipped field 2 arrives here already holding the
			// default, not null.
			SchemaException.ensure((sqlCol != null?1:0) != 0);
			SchemaException.ensure((sqlType != null?1:0) != 0);
			SchemaException.ensure((type != null?1:0) != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}
		
		public virtual System.String getSqlCol()
		{
			return sqlCol;
		}
		
		public virtual System.String getSqlType()
		{
			return sqlType;
		}
		
		public virtual DataType getType()
		{
			return type;
		}
		
		/// <summary>
		/// Setters never modify this instance: each validates the new value and returns a fresh
		/// copy with the other two fields carried over and an uncomputed hash.
		/// </summary>
		public virtual PKColumnCompact setSqlCol(System.String sqlCol)
		{
			SchemaException.ensure((sqlCol != null?1:0) != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}
		
		public virtual PKColumnCompact setSqlType(System.String sqlType)
		{
			SchemaException.ensure((sqlType != null?1:0) != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}
		
		public virtual PKColumnCompact setType(DataType type)
		{
			SchemaException.ensure((type != null?1:0) != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}
		
		
		//
		// STANDARD METHODS - GENERATED
		//
		
		/// <summary> Overrides <code>java.lang.Object.equals()</code>; cf. {@link #eq}.</summary>
		public override bool Equals(System.Object obj)
		{
			// Anything that is not a PKColumnCompact, including null, is unequal; otherwise the
			// work goes to eq so both entry points agree.
			return obj is PKColumnCompact && eq((PKColumnCompact) obj);
		}
		
		/// <summary> "Structural" equality based on immutable contents.</summary>
		public virtual bool eq(PKColumnCompact obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;

			// Reference identity short-circuits; otherwise fields are compared in declaration
			// order and && stops at the first mismatch.
			return PKColumnCompact.eqSqlCol(this, obj) && PKColumnCompact.eqSqlType(this, obj) && PKColumnCompact.eqType(this, obj);
		}
		
		/// <summary> Equality test non-static fields.</summary>
		private static bool eqSqlCol(PKColumnCompact o1, PKColumnCompact o2)
		{
			System.String f1 = o1.getSqlCol();
			System.String f2 = o2.getSqlCol();
			// Two nulls compare equal and one null does not; create and the setters reject null,
			// so in practice only StringImpl.equals decides.
			return f1 == null ? f2 == null : (f2 != null && StringImpl.equals(f1, f2));
		}
		
		
		/// <summary> Equality test non-static fields.</summary>
		private static bool eqSqlType(PKColumnCompact o1, PKColumnCompact o2)
		{
			System.String f1 = o1.getSqlType();
			System.String f2 = o2.getSqlType();
			return f1 == null ? f2 == null : (f2 != null && StringImpl.equals(f1, f2));
		}
		
		
		/// <summary> Equality test non-static fields.</summary>
		private static bool eqType(PKColumnCompact o1, PKColumnCompact o2)
		{
			DataType f1 = o1.getType();
			DataType f2 = o2.getType();
			// Same null pattern, delegating to DataType.eq, so a record holding an equal but
			// distinct default DataType still compares equal.
			return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
		}
		
		
		/// <summary> Overrides <code>java.lang.Object.toString()</code>.</summary>
		public override System.String ToString()
		{
			// Produces text of the form {sqlCol=..., sqlType=..., type=...}, with type rendered by
			// Append through its own ToString.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("sqlCol=");
			sb.Append(this.getSqlCol());
			sb.Append(", ");
			sb.Append("sqlType=");
			sb.Append(this.getSqlType());
			sb.Append(", ");
			sb.Append("type=");
			sb.Append(this.getType());
			sb.Append("}");
			return sb.ToString();
		}
		

		/// <summary> Overrides <code>java.lang.Object.hashCode()</code>.</summary>
		public override int GetHashCode()
		{
			// The cache is read once into a local so the zero test and the returned value come
			// from the same read.
			int _hash = hash;
			if (_hash == 0)
			{
				_hash = TYPE_HASH;
				_hash ^= StringImpl.hashCode(this.sqlCol) + 2075531810;
				_hash ^= StringImpl.hashCode(this.sqlType) - 82507048;
				// Each field's hash is offset by a constant and XOR-folded into the seed; type is
				// dereferenced directly because create guarantees it is non-null.
				_hash ^= this.type.GetHashCode() - 605623158;

				// Zero is reserved for 'not computed', so a combined value of exactly 0 is cached
				// as TYPE_HASH and never recomputed.
				hash = _hash != 0?_hash:TYPE_HASH;
			}
			return hash;
		}
		
		#region traverser
		
		/// <summary> @see Traversable.traverser()</summary>
		public virtual SchemaTraverser traverser()
		{
			// Wraps a FieldTraverser over this instance so generic schema code can read fields by
			// index and ask which ones hold their default.
			return new SchemaTraverser(new FieldTraverser(this));
		}

		
		#endregion traverser
		
				
		#region constructor
		
		/// <summary> @see Constructible constructor()</summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			// Each call returns a fresh builder with next at 0, no open sub-constructors and
			// isDone false.
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		
		#region Constr
		
		/// <summary>
		/// Mutable builder state shared with FieldConstr: open sub-constructors sit in the
		/// ...ConstrOrNull fields and finished values in the ...Val fields. Field 2 may be filled
		/// either by nextFieldConstr or by skipNextDefField, and done must follow the third field.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				sqlColConstrOrNull = null;
				sqlTypeConstrOrNull = null;
				typeConstrOrNull = null;
			}
			
			#region attributes
			
			/// <summary>
			/// Count of fields requested or skipped so far; index next - 1 is the field whose
			/// sub-constructor may still be open.
			/// </summary>
			private int next;
			
			/// <summary>
			/// Set by done; dispose refuses to build until it is true, and done refuses to run
			/// twice.
			/// </summary>
			private bool isDone;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private SimpleConstr sqlColConstrOrNull;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private SimpleConstr sqlTypeConstrOrNull;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DataType.Constr typeConstrOrNull;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private System.String sqlColVal;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private System.String sqlTypeVal;
			
			/// <summary>
			/// Receives either the disposed DataType or, when field 2 is skipped, the shared
			/// default reference.
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DataType typeVal;
			
			
			#endregion attributes
			
			
			#region operations
			
			public virtual UntypedConstr asUntyped()
			{
				// Each call wraps a new FieldConstr, but all of them share this builder's fields
				// and counter.
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual PKColumnCompact dispose()
			{
				// Throws SchemaException unless done has completed; create then checks that no
				// collected value is null.
				SchemaException.ensure(isDone);
				return PKColumnCompact.create(this.sqlColVal, this.sqlTypeVal, this.typeVal);
			}
			
			#endregion operations
			
			
			/// <summary> @see Constr.nextFieldConstr()</summary>
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(((System.Object) this));
				}
				#region attributes
				
				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr outer;
				
				#endregion attributes
				
				
				#region operations
				
				private void  disposePrevious()
				{
					// Finishes the sub-constructor of the field handled last, stores its value and
					// clears the reference; with next at 0 nothing is pending and nothing happens,
					// and an index above 2 throws.
					int _prev = outer.next - 1;
					if (_prev == - 1)
					{
					}
					else if (_prev == 0)
					{
						// A missing sub-constructor means field 0 was not opened through
						// nextFieldConstr, so SchemaException is raised; the finished simple value
						// is read out as a string.
						SchemaException.ensure((outer.sqlColConstrOrNull != null?1:0) != 0);
						outer.sqlColVal = outer.sqlColConstrOrNull.dispose().asString();
						outer.sqlColConstrOrNull = null;
					}
					else if (_prev == 1)
					{
						SchemaException.ensure((outer.sqlTypeConstrOrNull != null?1:0) != 0);
						outer.sqlTypeVal = outer.sqlTypeConstrOrNull.dispose().asString();
						outer.sqlTypeConstrOrNull = null;
					}
					else if (_prev == 2)
					{
						// Unlike fields 0 and 1, a missing sub-constructor is accepted: if field 2
						// was skipped, no DataType builder exists and typeVal already holds the
						// default, which must stay. Example: after two nextFieldConstr calls and
						// skipNextDefField, done finds typeConstrOrNull null and dispose builds
						// the record with the shared default.
						if (outer.typeConstrOrNull != null)
						{
							outer.typeVal = outer.typeConstrOrNull.dispose();
							outer.typeConstrOrNull = null;
						}
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				#endregion operations
				
				
				#region StructConstr
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The previous field is finished first, then the post-increment selects the
					// field being opened. Example: with next at 2, field 1 is disposed into
					// sqlTypeVal, case 2 opens a DataType builder and next becomes 3.
					switch (outer.next++)
					{
						
						case 0: 
							outer.sqlColConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outer.sqlColConstrOrNull);
						
						case 1: 
							outer.sqlTypeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outer.sqlTypeConstrOrNull);
						
						case 2: 
							outer.typeConstrOrNull = DataType.constructor();
							return outer.typeConstrOrNull.asUntyped();
						
						default: 
							// Only three fields exist, so any further request throws
							// SchemaException.
							throw SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					// No field of this type is optional, so every call ends in SchemaException
					// from the default branch.
					switch (outer.next++)
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextDefField()
				{
					// The previous field is disposed first, as in nextFieldConstr; then only index
					// 2 may be skipped, and any other position throws.
					disposePrevious();
					switch (outer.next++)
					{
						
						case 2: 
							// The default is stored directly with no sub-constructor, which is why
							// disposePrevious tolerates a null typeConstrOrNull for field 2.
							outer.typeVal = PKColumnCompact.DEFAULT_TYPE_VALUE;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual void  done()
				{
					// Rejects a second done on the same builder.
					SchemaException.ensure(outer.isDone ^ true);
					// All three fields must have been requested or skipped; after two
					// nextFieldConstr calls and one skipNextDefField, next is 3 and this passes.
					SchemaException.ensure((outer.next == 3?1:0) != 0);
					// Closes field 2: disposes its DataType builder if one was opened, or leaves
					// the skipped default in place.
					disposePrevious();
					outer.isDone = true;
				}
				
				public FieldConstr(Constr _outer)
				{
					// Every operation of this object reads and writes the shared builder through
					// outer.
					outer = _outer;
					if (_outer == null)
						ObjectImpl.getClass(_outer);
				}
				#endregion StructConstr
				
			}
			
			#region Constr
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(((System.Object) this));
			}
			#endregion Constr
			
		}
		#endregion Constr
		
		#endregion constructor
		
		#region SchemaTraverser
		/// <summary> @see SchemaTraverser.StructTraverser tryGetField(int)</summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(((System.Object) this));
			}
			#region attributes
			
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private PKColumnCompact owner;
			
			#endregion attributes
			
			
			#region operations
			
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Indices follow the builder's order, 0 sqlCol, 1 sqlType, 2 type; strings are
				// wrapped as simple values while type hands over its own traverser for recursive
				// walking, and any other index throws SchemaException.
				switch (fieldIndex)
				{
					
					case 0: 
						return new SchemaTraverser(SimpleVal.createString(owner.getSqlCol()));
					
					case 1: 
						return new SchemaTraverser(SimpleVal.createString(owner.getSqlType()));
					
					case 2: 
						return owner.getType().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}

			
			#endregion operations
			
			
			#region defaults
			
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 2: 
						// Field 2 counts as default when its DataType equals the shared default
						// under DataType.eq; the test compares values, not how the field was
						// filled, so a skipped field and an explicitly built equal one are
						// reported alike.
						return PKColumnCompact.DEFAULT_TYPE_VALUE == null ? owner.getType() == null : (owner.getType() != null && PKColumnCompact.DEFAULT_TYPE_VALUE.eq(owner.getType()));
					
					default: 
						// Fields 0 and 1 have no default, and any other index also reports false
						// rather than throwing.
						return false;
					
				}
			}

			#endregion defaults
			
			
			public FieldTraverser(PKColumnCompact _owner)
			{
				// Keeps the instance whose fields tryGetField and isDefault read; that instance is
				// immutable, so repeated reads agree.
				owner = _owner;
				if (_owner == null)
					ObjectImpl.getClass(_owner);
			}
		}
		#endregion SchemaTraverser
		
	}
}
