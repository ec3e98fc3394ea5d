/*
 * Holds a column entry made of a name, a FieldAttrType and a key-column flag, with readonly
 * fields. create and each setter check for null and return a new instance; they never change the
 * current one. Equality, hashing and ToString all use those same three fields, and the hash is
 * computed once and then cached. Constr and its FieldConstr build an instance one field at a time,
 * in the order name, type, isKeyCol, each through its own sub-constructor; dispose() gives the
 * result only after done(). FieldTraverser reads the same three fields back by index.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SPResultCol : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(SPResultCol));
		public const string TYPE_NAME = "SPResultCol";
		private const int TYPE_HASH = -1474896314;
		/// <summary>
		/// Cached result of GetHashCode. 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly FieldAttrType type;
		private readonly bool isKeyCol;

		private SPResultCol(string name, FieldAttrType type, bool isKeyCol)
		{
			hash = 0;
			this.name = name;
			this.type = type;
			this.isKeyCol = isKeyCol;
		}

		/// <summary>
		/// The only public way to make an instance; the private constructor is used only here and
		/// in the setters. A null name or type fails SchemaException.ensure before any object is
		/// created.
		/// </summary>
		public static SPResultCol create(string name, FieldAttrType type, bool isKeyCol)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new SPResultCol(name, type, isKeyCol);
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual FieldAttrType getType()
		{
			return type;
		}

		public virtual bool getIsKeyCol()
		{
			return isKeyCol;
		}

		/// <summary>
		/// Returns a copy with only name replaced, and this instance keeps its old value, so
		/// callers must use the return value. setType and setIsKeyCol work the same way.
		/// </summary>
		public virtual SPResultCol setName(string name)
		{
			SchemaException.ensure(name != null);
			return new SPResultCol(name, type, isKeyCol);
		}

		public virtual SPResultCol setType(FieldAttrType type)
		{
			SchemaException.ensure(type != null);
			return new SPResultCol(name, type, isKeyCol);
		}

		public virtual SPResultCol setIsKeyCol(bool isKeyCol)
		{
			SchemaException.ensure(true);
			return new SPResultCol(name, type, isKeyCol);
		}

		public override bool Equals(object obj)
		{
			return obj is SPResultCol && eq((SPResultCol) obj);
		}

		/// <summary>
		/// Two instances are equal when their names match by string content, their types match by
		/// FieldAttrType.eq and their flags are equal. A null argument gives false, and the same
		/// reference gives true without comparing fields.
		/// </summary>
		public virtual bool eq(SPResultCol obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj) && eqType(this, obj) && eqIsKeyCol(this, obj);
		}

		private static bool eqName(SPResultCol o1, SPResultCol o2)
		{
			String v1 = o1.getName();
			String v2 = o2.getName();
			// Null on both sides counts as equal and null on one side as unequal. create keeps
			// both names non-null, so the string comparison is the usual path.
			return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (object) v2);
		}

		private static bool eqType(SPResultCol o1, SPResultCol o2)
		{
			FieldAttrType v1 = o1.getType();
			FieldAttrType v2 = o2.getType();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqIsKeyCol(SPResultCol o1, SPResultCol o2)
		{
			bool v1 = o1.getIsKeyCol();
			bool v2 = o2.getIsKeyCol();
			return v1 == v2;
		}

		/// <summary>
		/// Produces text such as {name=id, type=..., isKeyCol=true}, with type printed through its
		/// own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer v1 = new StringBuffer();
			v1.append("{");
			v1.append("name=");
			v1.append(getName());
			v1.append(", ");
			v1.append("type=");
			v1.append((object) getType());
			v1.append(", ");
			v1.append("isKeyCol=");
			v1.append(getIsKeyCol());
			v1.append("}");
			return v1.ToString();
		}

		/// <summary>
		/// Mixes the same three fields that eq compares, so instances that eq accepts get equal
		/// hashes as long as the field hashes agree.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from the same value as TYPE_HASH; before each XOR, the field's hash is
				// offset by its own constant.
				int v1 = -1474896314;
				v1 = v1 ^ (StringImpl.hashCode(name) + -605825061);
				v1 = v1 ^ (type.GetHashCode() + -605623158);
				// The flag adds one of two fixed constants, so two columns that differ only in
				// isKeyCol get different hashes.
				v1 ^=  (!isKeyCol ? 1960050244 : -1960050245);
				// A mixed result of 0 would read as "not computed" and be recomputed on every
				// call, so it is replaced by TYPE_HASH.
				hash = v1 != 0 ? v1 : -1474896314;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new SPResultCol.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable builder. asUntyped hands out a FieldConstr that fills nameVal, typeVal and
		/// isKeyColVal in turn, and dispose turns them into an SPResultCol.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start: 0 is name, 1 is type, 2 is isKeyCol. It reaches 3
			/// once all three have been started.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the sub-constructor of the field being filled. Each OrNull field is set when
			/// its field starts and cleared to null once its value has been taken.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
			private FieldAttrType.Constr typeConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr isKeyColConstrOrNull;
			private String nameVal;
			private FieldAttrType typeVal;
			private bool isKeyColVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				nameConstrOrNull = null;
				typeConstrOrNull = null;
				isKeyColConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new SPResultCol.Constr.FieldConstr(this));
			}

			public virtual SPResultCol dispose()
			{
				// Fails unless FieldConstr.done has run; create then checks again that name and
				// type are non-null.
				SchemaException.ensure(isDone);
				return create(nameVal, typeVal, isKeyColVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr outer;

				/// <summary>
				/// Takes the value out of the sub-constructor started last (index next - 1) and
				/// clears it, so each field is read only once. A second read of the same index
				/// fails the non-null check.
				/// </summary>
				private void disposePrevious()
				{
					switch (outer.next - 1)
					{
						// next is 0 here, so nothing has been started and there is nothing to
						// take.
						case -1:
						{
							return ;
						}

						case 0:
						{
							SchemaException.ensure(outer.nameConstrOrNull != null);
							outer.nameVal = outer.nameConstrOrNull.dispose().asString();
							outer.nameConstrOrNull = null;
							return ;
						}

						case 1:
						{
							SchemaException.ensure(outer.typeConstrOrNull != null);
							outer.typeVal = outer.typeConstrOrNull.dispose();
							outer.typeConstrOrNull = null;
							return ;
						}

						case 2:
						{
							SchemaException.ensure(outer.isKeyColConstrOrNull != null);
							outer.isKeyColVal = outer.isKeyColConstrOrNull.dispose().asBool();
							outer.isKeyColConstrOrNull = null;
							return ;
						}
					}
					// Reached when next - 1 is above 2, that is, when more fields have been
					// started than exist.
					throw SchemaException.err();
				}

				/// <summary>
				/// Trace: on the first call next is 0, so nothing is stored; the name
				/// sub-constructor is returned and next becomes 1. The second call stores nameVal
				/// and opens type, and the third stores typeVal and opens isKeyCol. A fourth call
				/// stores isKeyColVal and then throws, because there is no field 3.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment picks the field by the old value and leaves next pointing
					// at the following field.
					switch (outer.next++)
					{
						case 0:
						{
							outer.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.nameConstrOrNull);
						}

						case 1:
						{
							outer.typeConstrOrNull = FieldAttrType.constructor();
							return outer.typeConstrOrNull.asUntyped();
						}

						case 2:
						{
							outer.isKeyColConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.isKeyColConstrOrNull);
						}
					}
					throw SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					outer.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three fields to have been started (next == 3) and done not yet
				/// called. It then stores the last field, isKeyCol, and marks the builder finished
				/// so dispose may run.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!outer.isDone);
					SchemaException.ensure(outer.next == 3);
					disposePrevious();
					outer.isDone = true;
				}

				public FieldConstr(Constr a)
				{
					outer = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private SPResultCol outer;

			/// <summary>
			/// Field indexes follow the builder's order: 0 gives name as a string value, 1 gives
			/// type through its own traverser, and 2 gives isKeyCol as a bool value. Any other
			/// index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(outer.getName()));
					}

					case 1:
					{
						return outer.getType().traverser();
					}

					case 2:
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(outer.getIsKeyCol()));
					}
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Reports every field as non-default, whatever the index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(SPResultCol a)
			{
				outer = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
