/*
 * An immutable value holding one boolean flag, with value equality, a cached hash and a
 * "{showConditions=...}" string form, plus two adapters for the schema runtime. FieldTraverser
 * exposes the flag as field 0 for reading. Constr builds an instance step by step through its
 * FieldConstr. nextFieldConstr opens a SimpleConstr for field 0, the caller fills it, and done()
 * converts it to a bool and marks the build finished. Only then can dispose() create the
 * CondSelFlags. The "setter" returns a fresh instance, because both value fields are readonly.
 */
using System.ComponentModel;

using com.ms.vjsharp.cor;

using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.accessors.constructors;

using schema.runtime.accessors.traversers;

using schema.runtime.accessors.types;

using schema.runtime.datatypes;

using schema.runtime.err;

using schema.runtime.types;

namespace genrap.fileformat.types.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CondSelFlags : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(CondSelFlags));
		public const string TYPE_NAME = "CondSelFlags";
		private const int TYPE_HASH = -1105129553;
		/// <summary>
		/// Lazily filled hash cache, where 0 means "not computed yet"; GetHashCode never stores 0,
		/// so a computed value is never mistaken for an empty cache.
		/// </summary>
		private int hash;
		private readonly bool showConditions;
		private CondSelFlags(bool showConditions) : base()
		{
			this.hash = 0;
			this.showConditions = showConditions;
		}

		public static CondSelFlags create(bool showConditions)
		{
			SchemaException.ensure(true);
			return new CondSelFlags(showConditions);
		}

		public virtual bool getShowConditions()
		{
			return this.showConditions;
		}

		/// <summary>
		/// Returns a new instance carrying the given value and leaves this one unchanged.
		/// </summary>
		public virtual CondSelFlags setShowConditions(bool showConditions)
		{
			SchemaException.ensure(true);
			return new CondSelFlags(showConditions);
		}

		public override bool Equals(object obj)
		{
			bool result;
			// Anything that is not a CondSelFlags, null included, compares unequal; otherwise the
			// field-by-field comparison in eq decides.
			if (!(obj is CondSelFlags) || !this.eq((CondSelFlags)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual bool eq(CondSelFlags obj)
		{
			if (obj == null)
			{
				return false;
			}
			// A reference match short-circuits the field comparison.
			if ((object)this == (object)obj)
			{
				return true;
			}
			return CondSelFlags.eqShowConditions(this, obj);
		}

		private static bool eqShowConditions(CondSelFlags o1, CondSelFlags o2)
		{
			bool value1 = o1.getShowConditions();
			bool value2 = o2.getShowConditions();
			return value1 == value2;
		}

		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("showConditions=");
			buffer.append(this.getShowConditions());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each of the two boolean values flips the type hash with its own fixed constant,
				// so true and false hash differently.
				result ^= (!this.showConditions ? 1012920602 : -1012920603);
				// If the XOR happened to give 0, it would look like an empty cache and be
				// recomputed on every call, so TYPE_HASH is stored in its place.
				this.hash = (result != 0 ? result : TYPE_HASH);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			StructTraverser fieldTraverser = new CondSelFlags.FieldTraverser(this);
			return new SchemaTraverser(fieldTraverser);
		}

		[JavaFlags(25)]
		public static CondSelFlags.Constr constructor()
		{
			return new CondSelFlags.Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			object obj = ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field nextFieldConstr will open; after field 0 is opened it is 1,
			/// which is what done() requires.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// The pending constructor for field 0 while it is open, and null before it is opened
			/// and after disposePrevious has consumed it.
			/// </summary>
			private SimpleConstr showConditionsConstrOrNull;
			/// <summary>
			/// Only meaningful once disposePrevious has read the finished SimpleConstr.
			/// </summary>
			private bool showConditionsVal;
			[JavaFlags(2)]
			public Constr() : base()
			{
				this.next = 0;
				this.isDone = false;
				this.showConditionsConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				CondSelFlags.Constr.FieldConstr fieldConstr = new CondSelFlags.Constr.FieldConstr(this);
				return new UntypedConstr(fieldConstr);
			}

			/// <summary>
			/// Guarded by SchemaException.ensure on isDone, so the instance is built only after
			/// FieldConstr.done() has stored showConditionsVal.
			/// </summary>
			public virtual CondSelFlags dispose()
			{
				SchemaException.ensure(this.isDone);
				return CondSelFlags.create(this.showConditionsVal);
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object obj = ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private CondSelFlags.Constr owner;
				private void disposePrevious()
				{
					// Closes the field opened last, if any. When next is 0, index is -1 and
					// nothing is open. When next is 1, index is 0 and the pending SimpleConstr is
					// disposed, read as a bool and released. Any higher index has no matching
					// field and is rejected.
					int index = this.owner.next - 1;
					if (index == -1)
					{
						return;
					}
					if (index != 0)
					{
						throw SchemaException.err();
					}
					SchemaException.ensure(this.owner.showConditionsConstrOrNull != null);
					this.owner.showConditionsVal = this.owner.showConditionsConstrOrNull.dispose().asBool();
					this.owner.showConditionsConstrOrNull = null;
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					// Any earlier field must be closed first. For example, a second call disposes
					// field 0 (index 0), then finds index 1 and fails, with next already advanced
					// to 2.
					this.disposePrevious();
					int index = this.owner.next;
					this.owner.next = index + 1;
					if (index != 0)
					{
						throw SchemaException.err();
					}
					CondSelFlags.Constr constr = this.owner;
					SimpleConstr simpleConstr = SimpleConstr.create();
					// Kept on the owner so that disposePrevious or done() can later collect its
					// value.
					constr.showConditionsConstrOrNull = simpleConstr;
					return new UntypedConstr(this.owner.showConditionsConstrOrNull);
				}

				/// <summary>
				/// The single field is not optional, so this always ends in SchemaException.err,
				/// after closing the previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					int index = this.owner.next;
					this.owner.next = index + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// No field has a default, which matches isDefault returning false, so skipping one
				/// is always an error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					bool flag = true;
					// Guards against a second done(), and the next check requires that field 0,
					// and nothing more, was opened before disposePrevious reads its value.
					SchemaException.ensure(this.owner.isDone != flag);
					SchemaException.ensure(this.owner.next == 1);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public FieldConstr(CondSelFlags.Constr owner) : base()
				{
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					this.owner = owner;
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					object obj = ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private CondSelFlags owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						// Field 0 is the only field; its boolean is wrapped as a SimpleVal so the
						// runtime can read it uniformly.
						return new SchemaTraverser(SimpleVal.createBool(this.owner.getShowConditions()));
					}
				}
				throw SchemaException.err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// No field of this type has a default value, for any index.
				return false;
			}

			public FieldTraverser(CondSelFlags owner) : base()
			{
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				this.owner = owner;
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object obj = ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
