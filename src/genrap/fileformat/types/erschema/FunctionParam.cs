/*
 * Holds one immutable function parameter made of a name, a data type and a mode, with value
 * equality, a cached hash and a text form. The create factory and the set methods reject nulls and
 * return new instances instead of changing the receiver. Two nested helpers connect it to the
 * schema runtime. FieldTraverser exposes the three fields for reading by index 0, 1 and 2. Constr
 * rebuilds an instance by handing out one field constructor at a time in that same order, and
 * collects each finished value when the next field starts or when done is called.
 */
using System;
using genrap.fileformat.types.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.erschema
{
	public class FunctionParam : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(FunctionParam));
		public const String TYPE_NAME = "FunctionParam";
		private const int TYPE_HASH = -1456764043;
		/// <summary>
		/// Cached hash code, where 0 means not computed yet; GetHashCode never stores 0 for that
		/// reason.
		/// </summary>
		int hash;
		readonly String name;
		readonly DataType type;
		readonly Mode mode;

		/// <summary>
		/// Does no null checks itself; create and the three set methods are the only callers, and
		/// each checks its arguments first.
		/// </summary>
		private FunctionParam(String name, DataType type, Mode mode)
		{
			hash = 0;
			this.name = name;
			this.type = type;
			this.mode = mode;
		}

		public static FunctionParam create(String name, DataType type, Mode mode)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(mode != null);
			return new FunctionParam(name, type, mode);
		}

		public virtual String getName()
		{
			return name;
		}

		public virtual DataType getType()
		{
			return type;
		}

		public virtual Mode getMode()
		{
			return mode;
		}

		public virtual FunctionParam setName(String name)
		{
			SchemaException.ensure(name != null);
			return new FunctionParam(name, type, mode);
		}

		public virtual FunctionParam setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new FunctionParam(name, type, mode);
		}

		public virtual FunctionParam setMode(Mode mode)
		{
			SchemaException.ensure(mode != null);
			return new FunctionParam(name, type, mode);
		}

		public override bool Equals(Object obj)
		{
			return obj is FunctionParam && eq((FunctionParam)obj);
		}

		public virtual bool eq(FunctionParam obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// A reference match returns at once. Otherwise the name is compared with string
			// equality, and type and mode with their own eq methods.
			return eqName(this, obj) && eqType(this, obj) && eqMode(this, obj);
		}

		private static bool eqName(FunctionParam o1, FunctionParam o2)
		{
			String a = o1.getName();
			String b = o2.getName();
			// Two nulls count as equal, and a null on one side only counts as unequal.
			if (a == null)
				return b == null;
			return b != null && a.Equals(b);
		}

		private static bool eqType(FunctionParam o1, FunctionParam o2)
		{
			DataType a = o1.getType();
			DataType b = o2.getType();
			if (a == null)
				return b == null;
			return b != null && a.eq(b);
		}

		private static bool eqMode(FunctionParam o1, FunctionParam o2)
		{
			Mode a = o1.getMode();
			Mode b = o2.getMode();
			if (a == null)
				return b == null;
			return b != null && a.eq(b);
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("type=");
			buf.append((Object)getType());
			buf.append(", ");
			buf.append("mode=");
			buf.append((Object)getMode());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// The three field hashes are computed once on first use, each offset by a constant and
			// XORed into the type seed.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				h ^= type.GetHashCode() + -605623158;
				h ^= mode.GetHashCode() + -605841677;
				// If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache still reads
				// as filled and is not recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			schema.runtime.accessors.traversers.StructTraverser structTraverser = new FunctionParam.FieldTraverser(this);
			return new schema.runtime.accessors.traversers.SchemaTraverser(structTraverser);
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Builds a FunctionParam field by field. next counts the field constructors handed out so
		/// far. A field's value is read out of its constructor only when the following field is
		/// requested or done runs, and dispose needs isDone to be set.
		/// </summary>
		public class Constr
		{
			int next;
			bool isDone;
			schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
			genrap.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;
			Mode.Constr modeConstrOrNull;
			String nameVal;
			DataType typeVal;
			Mode modeVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				nameConstrOrNull = null;
				typeConstrOrNull = null;
				modeConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				schema.runtime.accessors.constructors.StructConstr structConstr = new FunctionParam.Constr.FieldsConstr(this);
				return new schema.runtime.accessors.constructors.UntypedConstr(structConstr);
			}

			public virtual FunctionParam dispose()
			{
				SchemaException.ensure(isDone);
				return FunctionParam.create(nameVal, typeVal, modeVal);
			}

			public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private FunctionParam.Constr owner;

				public FieldsConstr(FunctionParam.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// Finalizes the field whose constructor was handed out last, at index next - 1.
				/// With next at 0 nothing has started; with next at 2 the type constructor is
				/// disposed into typeVal and cleared.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure((Object)owner.nameConstrOrNull != null);
							owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(owner.typeConstrOrNull != null);
							owner.typeVal = owner.typeConstrOrNull.dispose();
							owner.typeConstrOrNull = null;
							break;
						case 2:
							SchemaException.ensure(owner.modeConstrOrNull != null);
							owner.modeVal = owner.modeConstrOrNull.dispose();
							owner.modeConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment means the switch sees the old index. The first call
					// finalizes nothing, returns the name constructor and leaves next at 1, and
					// the second stores nameVal and returns the type constructor. A fourth call
					// finalizes mode, finds no case for 3 and throws.
					switch (owner.next++)
					{
						case 0:
							owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.nameConstrOrNull);
						case 1:
							owner.typeConstrOrNull = DataType.constructor();
							return owner.typeConstrOrNull.asUntyped();
						case 2:
							owner.modeConstrOrNull = Mode.constructor();
							return owner.modeConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					// Finalizes the pending field and advances next, then always throws
					// SchemaException.
					owner.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three field constructors to have been handed out (next == 3) and
				/// done not to have run before. The mode value is finalized here, because no later
				/// field request would do it.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}

		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private FunctionParam owner;

			public FieldTraverser(FunctionParam owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// The indexes follow Constr's order. The name is wrapped as a simple string value,
			/// type and mode use their own traversers, and any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getName()));
					case 1:
						return owner.getType().traverser();
					case 2:
						return owner.getMode().traverser();
				}
				throw SchemaException.err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}
	}
}
