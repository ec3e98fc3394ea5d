/*
 * Holds an immutable pair made of a DataType, which must be non-null, and a boolean optional flag.
 * Each setter returns a new instance. Equality, the cached hash, ToString and the traverser follow
 * the same per-field pattern as the other record types. Constr builds the type through DataType's
 * own constructor and the flag through a SimpleConstr read back with asBool. Neither field can be
 * skipped, and neither has a default.
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.erschema
{
	/// <summary>
	/// Immutable class representing schema FieldAttrType.
	/// </summary>
	public class FieldAttrType : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(FieldAttrType));
		public const string TYPE_NAME = "FieldAttrType";
		
		private const int TYPE_HASH = 1015158725;
		private int hash;
		private readonly genrap.fileformatold.types.datatypes.DataType type;
		private readonly bool optional;

		/// <summary>
		/// Private constructor. This class has to be instantiated using static facory method create(...).
		/// </summary>
		/// <param name="type"> Record field. </param>
		/// <param name="optional"> Record field. </param>
		private FieldAttrType(genrap.fileformatold.types.datatypes.DataType type, bool optional) : base()
		{
			hash = 0;
			
			this.type = type;
			this.optional = optional;
		}

		/// <summary>
		/// Constructor of our class, validates input data.
		/// </summary>
		/// <param name="type"> Record field to set. </param>
		/// <param name="optional"> Record field to set. </param>
		public static FieldAttrType create(genrap.fileformatold.types.datatypes.DataType type, bool optional)
		{
			SchemaException.ensure(type != null);
			// Always passes: a bool has no null or invalid value to reject.
			SchemaException.ensure(true);
			
			return new FieldAttrType(type, optional);
		}
		
		/// <summary>
		/// Getter for field type.
		/// </summary>
		/// <returns> Actual value of record field with same name. </returns>
		public virtual genrap.fileformatold.types.datatypes.DataType getType()
		{
			return type;
		}
		
		/// <summary>
		/// Getter for field optional.
		/// </summary>
		/// <returns> Actual value of record field with same name. </returns>
		public virtual bool getOptional()
		{
			return optional;
		}
		
		/// <summary>
		/// Setter for field type.
		/// </summary>
		/// <returns> New object with the modified field value. </returns>
		public virtual FieldAttrType setType(genrap.fileformatold.types.datatypes.DataType type)
		{
			SchemaException.ensure(type != null);
			
			return new FieldAttrType(type, optional);
		}
		
		/// <summary>
		/// Setter for field optional.
		/// </summary>
		/// <returns> New object with the modified field value. </returns>
		public virtual FieldAttrType setOptional(bool optional)
		{
			SchemaException.ensure(true);
			
			return new FieldAttrType(type, optional);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (object) obj is FieldAttrType && eq((FieldAttrType) obj);
		}
		
		public virtual bool eq(FieldAttrType obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			return
				eqType(this, obj) &&
				eqOptional(this, obj);
		}
		
		private static bool eqType(FieldAttrType o1, FieldAttrType o2)
		{
			var v1 = o1.getType();
			var v2 = o2.getType();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqOptional(FieldAttrType o1, FieldAttrType o2)
		{
			bool v1 = o1.getOptional();
			bool v2 = o2.getOptional();
			// Plain value comparison, because a bool needs no null handling.
			return v1 == v2;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("{");
			buff.append("type=");
			buff.append((object) getType());
			buff.append(", ");
			buff.append("optional=");
			// Appends the flag as a boolean, which gives output such as "{type=X, optional=true}".
			buff.append(getOptional());
			buff.append("}");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmpHash = TYPE_HASH;
				tmpHash ^= type.GetHashCode() + -605623158;
				// The flag adds one of two fixed constants, depending on its value.
				tmpHash ^= !optional ? 1578401615 : -1578401616;
				
				// A zero mix falls back to TYPE_HASH, so the cache marker stays unambiguous.
				hash = tmpHash != 0 ? tmpHash : TYPE_HASH;
			}

			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static FieldAttrType.Constr constructor()
		{
			return new FieldAttrType.Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Index of the next field: 0 is type and 1 is optional. It reaches 2 when both have
			/// been handed out.
			/// </summary>
			private int next;
			private bool isDone;

			private genrap.fileformatold.types.datatypes.DataType.Constr typeConstrOrNull;
			/// <summary>
			/// Generic builder for the boolean field, read back with asBool.
			/// </summary>
			private SimpleConstr optionalConstrOrNull;

			private genrap.fileformatold.types.datatypes.DataType typeVal;
			/// <summary>
			/// Stays false until disposePrevious reads the flag's constructor.
			/// </summary>
			private bool optionalVal;

			public Constr() : base()
			{
				next = 0;
				isDone = false;
				
				typeConstrOrNull = null;
				optionalConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			public virtual FieldAttrType dispose()
			{
				SchemaException.ensure(isDone);
				return FieldAttrType.create(
					typeVal,
					optionalVal
				);
			}

			public class FieldConstr : StructConstr
			{
				private readonly FieldAttrType.Constr owner;

				public FieldConstr(FieldAttrType.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// Finishes field next - 1. Example: when done runs with next == 2, case 1 turns
				/// the SimpleConstr into optionalVal through asBool.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(owner.typeConstrOrNull != null);
						owner.typeVal = owner.typeConstrOrNull.dispose();
						owner.typeConstrOrNull = null;
						break;
					case 1:
						// The cast to object makes this a plain reference test against null.
						SchemaException.ensure((object) owner.optionalConstrOrNull != null);
						owner.optionalVal = owner.optionalConstrOrNull.dispose().asBool();
						owner.optionalConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int current = owner.next++;
					switch (current)
					{
					case 0:
						owner.typeConstrOrNull = genrap.fileformatold.types.datatypes.DataType.constructor();
						return owner.typeConstrOrNull.asUntyped();
					case 1:
						// The SimpleConstr is wrapped directly, unlike type, which has its own
						// asUntyped.
						owner.optionalConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.optionalConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Neither field is optional, so this advances and then always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// Neither field has a default, so this throws without advancing.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// Both fields must have been handed out before the last one is flushed.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}

		public class FieldTraverser : StructTraverser
		{
			private readonly FieldAttrType value;

			public FieldTraverser(FieldAttrType value)
			{
				this.value = value;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return value.getType().traverser();
				case 1:
					// The bool is wrapped in a SimpleVal so it can be traversed like the typed
					// fields.
					return new SchemaTraverser(SimpleVal.createBool(value.getOptional()));
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Neither field has a default value, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}
	}
}
