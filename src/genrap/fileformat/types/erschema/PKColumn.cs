/*
 * Defines an immutable three-field record (a SQL column name, an ER-level DataType and a SQL type
 * string) plus the machinery the schema runtime uses to build and read it generically. Instances
 * come only from create or the setters, each of which rejects null and returns a new object, so
 * fields never change after construction and the hash can be cached lazily. Constr and its
 * FieldConstr build an instance field by field in the fixed order 0, 1, 2 and then done, finishing
 * each field's sub-constructor only when the next step runs. FieldTraverser exposes the same three
 * fields by index for reading.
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
	public class PKColumn : ImmObject
	{
		/// <summary> The schema of the type.</summary>
		public static readonly Schema SCHEMA = new Schema(typeof(PKColumn));
		
		/// <summary> The name of the type in the schema: "PKColumn".</summary>
		public const System.String TYPE_NAME = "PKColumn";
		
		/// <summary> The hash value of the schema: 1853169969.</summary>
		private const int TYPE_HASH = 1853169969;
		
		/// <summary> 0 iff the hash should be computed.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private int hash;
		
		/// <summary>
		/// Field 0 in both the builder and the traverser order; never null once an instance exists,
		/// because create and every setter reject null.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private readonly System.String sqlColumn;
		
		/// <summary>
		/// Field 1; built through a nested DataType.Constr and read through the DataType's own
		/// traverser rather than as a simple string.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private readonly DataType erType;
		
		/// <summary>
		/// Field 2, held as plain text like field 0.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private readonly System.String sqlType;
		
		
		/// <summary> Use the static factory {@link #create} to create instances!</summary>
		private PKColumn(System.String sqlColumn, DataType erType, System.String sqlType)
		{
			// Zero marks the hash as not yet computed; GetHashCode fills it on first use.
			hash = 0;
			{
				this.sqlColumn = sqlColumn;
				this.erType = erType;
				this.sqlType = sqlType;
			}
		}
		
		/// <summary> Static factory method with runtime type-checking.</summary>
		/// <exception cref="SchemaException">
		/// iff any argument is invalid or null.
		/// </exception>
		public static PKColumn create(System.String sqlColumn, DataType erType, System.String sqlType)
		{
			// All three checks run before any object exists, so a null argument raises
			// SchemaException and no partial instance is produced.
			SchemaException.ensure((sqlColumn != null?1:0) != 0);
			SchemaException.ensure((erType != null?1:0) != 0);
			SchemaException.ensure((sqlType != null?1:0) != 0);
			return new PKColumn(sqlColumn, erType, sqlType);
		}
		
		public virtual System.String getSqlColumn()
		{
			return sqlColumn;
		}
		
		public virtual DataType getErType()
		{
			return erType;
		}
		
		public virtual System.String getSqlType()
		{
			return sqlType;
		}
		
		/// <summary>
		/// Setters never modify this instance: each validates the new value and returns a fresh
		/// copy with the other two fields carried over, and the copy starts with an uncomputed
		/// hash.
		/// </summary>
		public virtual PKColumn setSqlColumn(System.String sqlColumn)
		{
			SchemaException.ensure((sqlColumn != null?1:0) != 0);
			return new PKColumn(sqlColumn, erType, sqlType);
		}
		
		public virtual PKColumn setErType(DataType erType)
		{
			SchemaException.ensure((erType != null?1:0) != 0);
			return new PKColumn(sqlColumn, erType, sqlType);
		}
		
		public virtual PKColumn setSqlType(System.String sqlType)
		{
			SchemaException.ensure((sqlType != null?1:0) != 0);
			return new PKColumn(sqlColumn, erType, sqlType);
		}
		
		
		//
		// STANDARD METHODS - GENERATED
		//
		
		/// <summary> Overrides <code>java.lang.Object.equals()</code>; cf. {@link #eq}.</summary>
		public override bool Equals(System.Object obj)
		{
			// Anything that is not a PKColumn, including null, is unequal; otherwise the
			// comparison goes to eq, so both entry points agree.
			return obj is PKColumn && eq((PKColumn) obj);
		}
		
		/// <summary> "Structural" equality based on immutable contents.</summary>
		public virtual bool eq(PKColumn obj)
		{
			if (obj == null)
				return false;
			// Reference identity short-circuits the three field comparisons.
			if ((System.Object) this == (System.Object) obj)
				return true;

			// Fields are compared in declaration order and && stops at the first mismatch; strings
			// use StringImpl.equals and the DataType uses its own eq.
			return PKColumn.eqSqlColumn(this, obj) && PKColumn.eqErType(this, obj) && PKColumn.eqSqlType(this, obj);
		}
		
		/// <summary> Equality test non-static fields.</summary>
		private static bool eqSqlColumn(PKColumn o1, PKColumn o2)
		{
			System.String f1 = o1.getSqlColumn();
			System.String f2 = o2.getSqlColumn();
			// Two nulls compare equal and one null does not; since the private constructor is
			// reached only through create and the setters, which reject null, in practice only the
			// StringImpl.equals branch runs.
			return f1 == null ? f2 == null : (f2 != null && StringImpl.equals(f1, f2));
		}
		
		
		/// <summary> Equality test non-static fields.</summary>
		private static bool eqErType(PKColumn o1, PKColumn o2)
		{
			DataType f1 = o1.getErType();
			DataType f2 = o2.getErType();
			// Same null pattern as the string fields, delegating to DataType.eq for the actual
			// comparison.
			return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
		}
		
		
		/// <summary> Equality test non-static fields.</summary>
		private static bool eqSqlType(PKColumn o1, PKColumn o2)
		{
			System.String f1 = o1.getSqlType();
			System.String f2 = o2.getSqlType();
			return f1 == null ? f2 == null : (f2 != null && StringImpl.equals(f1, f2));
		}
		
		
		/// <summary> Overrides <code>java.lang.Object.toString()</code>.</summary>
		public override System.String ToString()
		{
			// Produces text of the form {sqlColumn=..., erType=..., sqlType=...}, with erType
			// rendered by Append through its own ToString.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("sqlColumn=");
			sb.Append(this.getSqlColumn());
			sb.Append(", ");
			sb.Append("erType=");
			sb.Append(this.getErType());
			sb.Append(", ");
			sb.Append("sqlType=");
			sb.Append(this.getSqlType());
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
				// Each field's hash is offset by a fixed constant and XOR-folded into the type's
				// seed, so the result depends on all three fields; erType is dereferenced
				// directly, relying on create having rejected null.
				_hash = TYPE_HASH;
				_hash ^= StringImpl.hashCode(this.sqlColumn) + 1819074420;
				_hash ^= this.erType.GetHashCode() + 1674984151;
				_hash ^= StringImpl.hashCode(this.sqlType) - 82507048;

				// Zero is reserved for 'not computed', so a combined value of exactly 0 is stored
				// as TYPE_HASH instead; if the XORs cancel to 0, this and later calls return
				// TYPE_HASH and the computation is not repeated.
				hash = _hash != 0?_hash:TYPE_HASH;
			}
			return hash;
		}
		
		#region traverser
		
		/// <summary> @see Traversable.traverser()</summary>
		public virtual SchemaTraverser traverser()
		{
			// Wraps a FieldTraverser over this instance so generic schema code can read the fields
			// by index.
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
		/// Mutable builder state shared with FieldConstr: the ...ConstrOrNull fields hold the
		/// sub-constructor of the field currently being filled and the ...Val fields hold finished
		/// values. Callers go through asUntyped, call nextFieldConstr three times, then done, then
		/// dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				sqlColumnConstrOrNull = null;
				erTypeConstrOrNull = null;
				sqlTypeConstrOrNull = null;
			}
			
			#region attributes
			
			/// <summary>
			/// Count of fields requested so far; after n requests it equals n, so index n - 1 is
			/// the field whose sub-constructor may still be open.
			/// </summary>
			private int next;
			
			/// <summary>
			/// Set by done; dispose refuses to produce an instance until it is true, and done
			/// refuses to run a second time.
			/// </summary>
			private bool isDone;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private SimpleConstr sqlColumnConstrOrNull;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DataType.Constr erTypeConstrOrNull;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private SimpleConstr sqlTypeConstrOrNull;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private System.String sqlColumnVal;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DataType erTypeVal;
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private System.String sqlTypeVal;
			
			
			#endregion attributes
			
			
			#region operations
			
			public virtual UntypedConstr asUntyped()
			{
				// Each call wraps a new FieldConstr, but all of them share this builder's fields,
				// so using two of them advances the same counter.
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual PKColumn dispose()
			{
				// Throws SchemaException unless done has completed; the collected values then pass
				// through create, which checks again that none is null.
				SchemaException.ensure(isDone);
				return PKColumn.create(this.sqlColumnVal, this.erTypeVal, this.sqlTypeVal);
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
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr outer;
				
				#endregion attributes
				
				
				#region operations
				
				/// <summary>
				/// Finishes the sub-constructor of the field requested last (index next - 1),
				/// stores its value in the matching ...Val field and clears the reference, so a
				/// second attempt on the same field fails the non-null check. With next at 0
				/// nothing has been requested and nothing happens; an index above 2 throws.
				/// </summary>
				private void  disposePrevious()
				{
					int _prev = outer.next - 1;
					if (_prev == - 1)
					{
					}
					else if (_prev == 0)
					{
						// A missing sub-constructor means field 0 was not opened through
						// nextFieldConstr, which raises SchemaException here; the finished simple
						// value is read out as a string.
						SchemaException.ensure((outer.sqlColumnConstrOrNull != null?1:0) != 0);
						outer.sqlColumnVal = outer.sqlColumnConstrOrNull.dispose().asString();
						outer.sqlColumnConstrOrNull = null;
					}
					else if (_prev == 1)
					{
						SchemaException.ensure((outer.erTypeConstrOrNull != null?1:0) != 0);
						// DataType.Constr.dispose yields the finished DataType directly, with no
						// string conversion.
						outer.erTypeVal = outer.erTypeConstrOrNull.dispose();
						outer.erTypeConstrOrNull = null;
					}
					else if (_prev == 2)
					{
						SchemaException.ensure((outer.sqlTypeConstrOrNull != null?1:0) != 0);
						outer.sqlTypeVal = outer.sqlTypeConstrOrNull.dispose().asString();
						outer.sqlTypeConstrOrNull = null;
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
					// The previous field is finished first, so its value is captured before the
					// counter moves on; the post-increment then selects the field being opened
					// now. Example: with next at 1, field 0 is disposed into sqlColumnVal, case 1
					// opens a DataType builder and next becomes 2.
					disposePrevious();
					switch (outer.next++)
					{
						
						case 0: 
							outer.sqlColumnConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outer.sqlColumnConstrOrNull);
						
						case 1: 
							outer.erTypeConstrOrNull = DataType.constructor();
							return outer.erTypeConstrOrNull.asUntyped();
						
						case 2: 
							outer.sqlTypeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outer.sqlTypeConstrOrNull);
						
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
					// No field has a default value, so skipping one is rejected without touching
					// next.
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					// Rejects a second done on the same builder.
					SchemaException.ensure(outer.isDone ^ true);
					// All three fields must have been requested; with next at 2, for example, this
					// throws before field 1's sub-constructor is disposed.
					SchemaException.ensure((outer.next == 3?1:0) != 0);
					// Field 2's sub-constructor is still open at this point and is disposed into
					// sqlTypeVal before the builder is marked finished.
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
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private PKColumn owner;
			
			#endregion attributes
			
			
			#region operations
			
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Indices follow the builder's order, 0 sqlColumn, 1 erType, 2 sqlType; strings
				// are wrapped as simple values, while erType hands over its own traverser so
				// nested structure is walked recursively. Any other index throws SchemaException.
				switch (fieldIndex)
				{
					
					case 0: 
						return new SchemaTraverser(SimpleVal.createString(owner.getSqlColumn()));
					
					case 1: 
						return owner.getErType().traverser();
					
					case 2: 
						return new SchemaTraverser(SimpleVal.createString(owner.getSqlType()));
					
					default: 
						throw SchemaException.err();
					
				}
			}

			
			#endregion operations
			
			
			#region defaults
			
			public virtual bool isDefault(int fieldIndex)
			{
				// No field of this type has a default, so every index reports false.
				return false;
			}

			#endregion defaults
			
			
			public FieldTraverser(PKColumn _owner)
			{
				// Keeps the instance whose fields tryGetField reads; that instance is immutable,
				// so repeated reads return the same values.
				owner = _owner;
				if (_owner == null)
					ObjectImpl.getClass(_owner);
			}
		}
		#endregion SchemaTraverser
		
	}
}
