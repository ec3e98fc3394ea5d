/*
 * Privileges is an immutable record with two required fields, entities and functions. create and
 * the setters reject null, and each setter returns a new instance rather than changing this one.
 * Equality compares field by field through each field type's eq, and the hash code is computed
 * once and cached. Constr builds an instance field by field in declaration order through
 * StructConstrImpl: each nextFieldConstr call first disposes the previous field's constructor into
 * a stored value, done checks that both fields were opened and finishes the last one, and dispose
 * returns the record. StructTraverserImpl exposes the two fields by index.
 */
using System;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public partial class Privileges : ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(Privileges));
		
		public const System.String TYPE_NAME = "Privileges";
		
		private const int TYPE_HASH = 339065858;
		
		/// <summary>
		/// Lazily cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly Entities entities;
		
		private readonly FunctionRefs functions;
		
		/// <summary>
		/// This constructor does no checks; create and the setters do the null checks before
		/// calling it.
		/// </summary>
		private Privileges(Entities entities, FunctionRefs functions)
		{
			hash = 0;
			this.entities = entities;
			this.functions = functions;
		}
		
		public static Privileges create(Entities entities, FunctionRefs functions)
		{
			SchemaException.ensure(entities != null);
			SchemaException.ensure(functions != null);
			return new Privileges(entities, functions);
		}
		
		public virtual Entities getEntities()
		{
			return this.entities;
		}
		
		public virtual FunctionRefs getFunctions()
		{
			return this.functions;
		}
		
		/// <summary>
		/// This instance stays unchanged; the copy keeps the current functions value.
		/// </summary>
		public virtual Privileges setEntities(Entities entities)
		{
			SchemaException.ensure(entities != null);
			return new Privileges(entities, functions);
		}
		
		public virtual Privileges setFunctions(FunctionRefs functions)
		{
			SchemaException.ensure(functions != null);
			return new Privileges(entities, functions);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is Privileges) && eq((Privileges) obj);
		}
		
		public virtual bool eq(Privileges obj)
		{
			return (obj != null) && ((object) this == (object) obj || eqEntities(this, obj) && eqFunctions(this, obj));
		}
		
		/// <summary>
		/// The null handling here never triggers for instances from create or the setters, since
		/// both fields are required non-null there.
		/// </summary>
		private static bool eqEntities(Privileges o1, Privileges o2)
		{
			Entities f1 = o1.getEntities();
			Entities f2 = o2.getEntities();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		private static bool eqFunctions(Privileges o1, Privileges o2)
		{
			FunctionRefs f1 = o1.getFunctions();
			FunctionRefs f2 = o2.getFunctions();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("entities=");
			res.Append(this.getEntities());
			res.Append(", ");
			res.Append("functions=");
			res.Append(this.getFunctions());
			res.Append("}");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// A separate offset is added to each field's hash before the XOR, so each field is
				// mixed in with a different constant.
				res ^= (this.entities.GetHashCode() + 693468433);
				res ^= (this.functions.GetHashCode() + 623148107);
				// A result of 0 is replaced by TYPE_HASH so that the cache check above stays
				// meaningful.
				hash = (res != 0)?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Privileges.StructTraverserImpl(this));
		}

		
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open: 0 is entities, 1 is functions, and 2 means both
			/// have been opened.
			/// </summary>
			private int next;
			
			/// <summary>
			/// Set by done; dispose requires it.
			/// </summary>
			private bool isDone;
			
			private Entities.Constr entitiesConstrOrNull;
			
			private FunctionRefs.Constr functionsConstrOrNull;
			
			private Entities entitiesVal;
			
			private FunctionRefs functionsVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				entitiesConstrOrNull = null;
				functionsConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Privileges.Constr.StructConstrImpl(this));
			}
			
			/// <summary>
			/// create checks both values again, so a field whose constructor was never disposed
			/// fails here.
			/// </summary>
			public virtual Privileges dispose()
			{
				SchemaException.ensure(isDone);
				return Privileges.create(entitiesVal, functionsVal);
			}
			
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
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Privileges.Constr owner;
				
				private void  disposePrevious()
				{
					// next-1 is the field opened most recently, or -1 if none. For example, after
					// entities is opened next is 1, so case 0 disposes the entities constructor
					// into entitiesVal.
					switch (owner.next - 1)
					{
						
						case -1:  break;
						
						case 0:  SchemaException.ensure(owner.entitiesConstrOrNull != null); owner.entitiesVal = owner.entitiesConstrOrNull.dispose(); owner.entitiesConstrOrNull = null; break;
						
						case 1:  SchemaException.ensure(owner.functionsConstrOrNull != null); owner.functionsVal = owner.functionsConstrOrNull.dispose(); owner.functionsConstrOrNull = null; break;
						
						default:  throw SchemaException.err();
						
					}
				}
				public virtual UntypedConstr nextFieldConstr()
				{
					// The previous field must be finalized before next is advanced, because
					// disposePrevious uses the current value of next.
					disposePrevious();
					switch (owner.next++)
					{
						
						case 0:  owner.entitiesConstrOrNull = Entities.constructor(); return owner.entitiesConstrOrNull.asUntyped();
						
						case 1:  owner.functionsConstrOrNull = FunctionRefs.constructor(); return owner.functionsConstrOrNull.asUntyped();
						
						default:  throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// There are no optional fields, so after the previous field is disposed this
				/// always ends in the default error.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						
						default:  throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field has a default value, so this cannot be skipped.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					SchemaException.ensure(owner.isDone == false);
					// Both fields must have been opened; disposePrevious then finalizes functions,
					// since next-1 is 1.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				
				public StructConstrImpl(Privileges.Constr a)
				{
					owner = a;
					if (a == null)
						ObjectImpl.getClass(a);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private Privileges owner;
			
			/// <summary>
			/// Index 0 is entities and 1 is functions; any other index is an error.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0:  return owner.getEntities().traverser();
					
					case 1:  return owner.getFunctions().traverser();
					
					default:  throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field of Privileges has a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public StructTraverserImpl(Privileges a)
			{
				owner = a;
				if (a == null)
					ObjectImpl.getClass(a);
			}
			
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
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
