/*
 * Holds an immutable pair of Entities and FunctionRefs, both required to be non-null. Setters
 * return new instances rather than changing this one. Equality compares the two fields with their
 * own eq methods, and the hash is computed once and cached. Schema walkers reach the fields by
 * index, 0 for entities and 1 for functions. Constr rebuilds a value one field at a time: each
 * nextFieldConstr call finishes the previous field's sub-constructor. done then finishes the last
 * one, and dispose passes the collected values to create.
 */
namespace genrap.fileformat.types.erschema
{
	using System.Text;

	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.err;
	using schema.runtime.types;

	public class Privileges : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Privileges));


		public const string TYPE_NAME = "Privileges";

		/// <summary>
		/// Starting value of the hash, and the substitute when a computed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 339065858;

		private int hash = 0;

		/// <summary>
		/// Instances come only from create and the setters, which all reject null, so neither field
		/// is ever null.
		/// </summary>
		private readonly Entities entities;
		private readonly FunctionRefs functions;

		private Privileges(Entities entities, FunctionRefs functions)
		{
			this.entities = entities;
			this.functions = functions;
		}


		// Constructors

		public static Privileges create(Entities entities, FunctionRefs functions)
		{
			SchemaException.ensure(entities != null);
			SchemaException.ensure(functions != null);
			return new Privileges(entities, functions);
		}


		// Getters

		public virtual Entities getEntities()
		{
			return entities;
		}

		public virtual FunctionRefs getFunctions()
		{
			return functions;
		}


		// Setters

		public virtual Privileges setEntities(Entities entities)
		{
			SchemaException.ensure(entities != null);
			// The other field is reused as is in the new instance.
			return new Privileges(entities, functions);
		}

		public virtual Privileges setFunctions(FunctionRefs functions)
		{
			SchemaException.ensure(functions != null);
			return new Privileges(entities, functions);
		}


		// Equality checking

		public override bool Equals(object obj)
		{
			return obj is Privileges && this.eq((Privileges)obj);
		}

		public virtual bool eq(Privileges obj)
		{

			if (obj == null)
			{
				return false;
			}

			if (this == (object)obj)
			{
				return true;
			}

			return eqEntities(this, obj) && eqFunctions(this, obj);
		}

		private static bool eqEntities(Privileges o1, Privileges o2)
		{
			Entities v1 = o1.getEntities();

			Entities v2 = o2.getEntities();

			// The null branches are kept for completeness, although the fields are never null.
			return (v1 == null && v2 == null) || (v1 != null && v2 != null && v1.eq(v2));
		}

		private static bool eqFunctions(Privileges o1, Privileges o2)
		{
			FunctionRefs v1 = o1.getFunctions();

			FunctionRefs v2 = o2.getFunctions();

			return (v1 == null && v2 == null) || (v1 != null && v2 != null && v1.eq(v2));
		}


		// String serializer

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("entities=");
			sb.Append(this.getEntities());
			sb.Append(", ");
			sb.Append("functions=");
			sb.Append(this.getFunctions());
			sb.Append("}");

			return sb.ToString();
		}


		// HashCode computation

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field is offset by its own constant before the XOR, and the fields are used
				// directly because they are never null.
				h ^= this.entities.GetHashCode() + 693468433;
				h ^= this.functions.GetHashCode() + 623148107;

				this.hash = h != 0 ? h : TYPE_HASH;
			}

			return this.hash;
		}


		// Schema information

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		private class FieldTraverser : StructTraverser
		{
			private readonly Privileges outerInstance;

			public FieldTraverser(Privileges outerInstance)
			{
				this.outerInstance = outerInstance;
			}


			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return outerInstance.getEntities().traverser();
					case 1:
						return outerInstance.getFunctions().traverser();
					default:
						throw SchemaException.err();
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// No field of this type has a default value.
				return false;

			}

		}


		// Progressive constructor

		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Counts the field sub-constructors started so far, from 0 to 2.
			/// </summary>
			private int next;
			private bool isDone;

			private Entities.Constr entitiesConstrOrNull;
			private FunctionRefs.Constr functionsConstrOrNull;

			private Entities entitiesVal;
			private FunctionRefs functionsVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				entitiesConstrOrNull = null;
				functionsConstrOrNull = null;
			}


			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			private class FieldConstr : StructConstr
			{
				private readonly Constr outerInstance;

				public FieldConstr(Constr outerInstance)
				{
					this.outerInstance = outerInstance;
				}


				private void disposePrevious()
				{

					// Trace: the first nextFieldConstr sees next 0 and does nothing here. The
					// second sees next 1 and stores entitiesVal. done sees next 2 and stores
					// functionsVal.
					switch (outerInstance.next - 1)
					{
						case -1:
							break;

						case 0:
							SchemaException.ensure(outerInstance.entitiesConstrOrNull != null);
							outerInstance.entitiesVal = outerInstance.entitiesConstrOrNull.dispose();
							outerInstance.entitiesConstrOrNull = null;
							break;

						case 1:
							SchemaException.ensure(outerInstance.functionsConstrOrNull != null);
							outerInstance.functionsVal = outerInstance.functionsConstrOrNull.dispose();
							outerInstance.functionsConstrOrNull = null;
							break;

						default:
							throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();

					// Uses the value before incrementing it, so a third call with next at 2 throws
					// after disposing the functions sub-constructor.
					switch (outerInstance.next++)
					{
						case 0:
							outerInstance.entitiesConstrOrNull = Entities.constructor();
							return outerInstance.entitiesConstrOrNull.asUntyped();

						case 1:
							outerInstance.functionsConstrOrNull = FunctionRefs.constructor();
							return outerInstance.functionsConstrOrNull.asUntyped();

						default:
							throw SchemaException.err();
					}
				}


				public virtual void skipNextOptField()
				{
					disposePrevious();

					// This type has no optional fields, so every call throws after finishing the
					// previous field.
					switch (outerInstance.next++)
					{
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField()
				{
					// No field has a default, so skipping one is always an error.
					throw SchemaException.err();
				}


				public virtual void done()
				{
					SchemaException.ensure(!outerInstance.isDone);
					// Both fields must have been started before done; done then finishes the
					// second one.
					SchemaException.ensure(outerInstance.next == 2);
					disposePrevious();
					outerInstance.isDone = true;
				}

			}

			public virtual Privileges dispose()
			{
				SchemaException.ensure(isDone);
				// create checks again that both values are non-null.
				return Privileges.create(entitiesVal, functionsVal);
			}

		}
	}
}
