/*
 * Holds an immutable pair of an EnvRefKind and an EntityRef, both required, and lets the schema
 * runtime read it or rebuild it. create and the two setters reject null and return new instances,
 * so a value never changes after construction. Equality and hashing combine the two fields, and
 * the hash is computed once and cached. traverser exposes the fields by index, 0 for ref and 1 for
 * type. constructor returns a Constr that the runtime fills field by field in that same order
 * before dispose yields the finished EnvRef.
 */
using System;
using genrap.fileformatold.types.erschema;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.query
{
	public class EnvRef : ImmObject
	{
		public const string TYPE_NAME = "EnvRef";
		private const int TYPE_HASH = 2080596102;
		/// <summary>
		/// The field order here, ref then type, is the index order that FieldsTraverser and
		/// Constr.FieldsConstr use, so reordering one without the others would mix up the fields.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(new Schema.StructDef("genrap.fileformatold.types.query.EnvRef", new Schema.Field[]
		{
			new Schema.Field("ref", EnvRefKind.SCHEMA, false, null, true, genrap.fileformatold.types.erschema.Flags.ZERO),
			new Schema.Field("type", genrap.fileformatold.types.erschema.EntityRef.SCHEMA, false, null, true, genrap.fileformatold.types.erschema.Flags.ZERO)
		}, null), new Schema.Dep[]
		{
			new Schema.Dep(genrap.fileformatold.types.erschema.EntityRef.SCHEMA, false),
			new Schema.Dep(EnvRefKind.SCHEMA, false)
		});
		/// <summary>
		/// Cached hash, where zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly EnvRefKind @ref;
		private readonly genrap.fileformatold.types.erschema.EntityRef type;
		/// <summary>
		/// Does no null checks itself; create and the setters check before calling it.
		/// </summary>
		private EnvRef(EnvRefKind @ref, genrap.fileformatold.types.erschema.EntityRef type)
		{
			this.hash = 0;
			this.@ref = @ref;
			this.type = type;
		}
		public static EnvRef create(EnvRefKind @ref, genrap.fileformatold.types.erschema.EntityRef type)
		{
			SchemaException.ensure(@ref != null);
			SchemaException.ensure(type != null);
			return new EnvRef(@ref, type);
		}
		public virtual EnvRefKind getRef()
		{
			return this.@ref;
		}
		public virtual genrap.fileformatold.types.erschema.EntityRef getType()
		{
			return this.type;
		}
		/// <summary>
		/// Builds a copy with the new kind and the current type, leaving this instance as it was.
		/// </summary>
		public virtual EnvRef setRef(EnvRefKind @ref)
		{
			SchemaException.ensure(@ref != null);
			return new EnvRef(@ref, this.type);
		}
		public virtual EnvRef setType(genrap.fileformatold.types.erschema.EntityRef type)
		{
			SchemaException.ensure(type != null);
			return new EnvRef(this.@ref, type);
		}
		public override bool Equals(object obj)
		{
			return obj is EnvRef && this.eq((EnvRef)obj);
		}
		public virtual bool eq(EnvRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The identity test is a shortcut; otherwise both fields must match through their own
			// eq methods.
			return EnvRef.eqRef(this, obj) && EnvRef.eqType(this, obj);
		}
		private static bool eqRef(EnvRef o1, EnvRef o2)
		{
			EnvRefKind obj = o1.getRef();
			EnvRefKind obj2 = o2.getRef();
			// Every construction path goes through a non-null check, so the null branches here
			// only keep the comparison defined for any input.
			if (obj == null)
			{
				return obj2 == null;
			}
			return obj2 != null && obj.eq(obj2);
		}
		private static bool eqType(EnvRef o1, EnvRef o2)
		{
			genrap.fileformatold.types.erschema.EntityRef obj = o1.getType();
			genrap.fileformatold.types.erschema.EntityRef obj2 = o2.getType();
			if (obj == null)
			{
				return obj2 == null;
			}
			return obj2 != null && obj.eq(obj2);
		}
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("ref=");
			stringBuffer.append(this.getRef());
			stringBuffer.append(", ");
			stringBuffer.append("type=");
			stringBuffer.append(this.getType());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// A computed value of zero would look uncomputed, so it is replaced by the type seed.
			// For example, if the two XOR steps cancel to 0, 2080596102 is stored and later calls
			// return it without recomputing.
			if (this.hash == 0)
			{
				int num = 2080596102;
				num ^= this.@ref.GetHashCode() + 1227387203;
				num ^= this.type.GetHashCode() + -605623158;
				this.hash = ((num != 0) ? num : 2080596102);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new EnvRef.FieldsTraverser(this));
		}
		public static EnvRef.Constr constructor()
		{
			return new EnvRef.Constr();
		}
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start: 0 before any, 1 after ref is started, 2 after type
			/// is started.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Only the field currently being built has a live sub-constructor, and it is cleared
			/// once its value moves into refVal or typeVal.
			/// </summary>
			private EnvRefKind.Constr refConstrOrNull;
			private genrap.fileformatold.types.erschema.EntityRef.Constr typeConstrOrNull;
			private EnvRefKind refVal;
			private genrap.fileformatold.types.erschema.EntityRef typeVal;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.refConstrOrNull = null;
				this.typeConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new EnvRef.Constr.FieldsConstr(this));
			}
			/// <summary>
			/// Requires done to have run, and create then repeats the non-null checks on the
			/// collected values.
			/// </summary>
			public virtual EnvRef dispose()
			{
				SchemaException.ensure(this.isDone);
				return EnvRef.create(this.refVal, this.typeVal);
			}
			public class FieldsConstr : StructConstr
			{
				private EnvRef.Constr owner;
				/// <summary>
				/// Finishes the field started by the previous nextFieldConstr, at index next minus
				/// 1, where -1 means no field was started yet.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(this.owner.refConstrOrNull != null);
						this.owner.refVal = this.owner.refConstrOrNull.dispose();
						this.owner.refConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.owner.typeConstrOrNull != null);
						this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
						this.owner.typeConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// First call finishes nothing, starts ref and sets next to 1. The second call
				/// disposes ref into refVal, starts type and sets next to 2. A third call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
					case 0:
						this.owner.refConstrOrNull = EnvRefKind.constructor();
						return this.owner.refConstrOrNull.asUntyped();
					case 1:
						this.owner.typeConstrOrNull = genrap.fileformatold.types.erschema.EntityRef.constructor();
						return this.owner.typeConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires both fields to have been started, then disposes the type
				/// sub-constructor, so typeVal is only set once done runs.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public FieldsConstr(EnvRef.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		public class FieldsTraverser : StructTraverser
		{
			private EnvRef owner;
			/// <summary>
			/// Index 0 yields the kind's traverser and index 1 the entity reference's traverser;
			/// any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return this.owner.getRef().traverser();
				case 1:
					return this.owner.getType().traverser();
				default:
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// Reports no field as holding a default, so traversal treats both fields as present.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldsTraverser(EnvRef owner)
			{
				this.owner = owner;
			}
		}
	}
}
