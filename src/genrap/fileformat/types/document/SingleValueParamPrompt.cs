/*
 * Describes how a single-value parameter is prompted for, as an immutable record of a required
 * DataType, an optional ValueFromList and a required SingleValueParamDefault. create and the set*
 * methods check the required fields and return a new instance, leaving the receiver unchanged.
 * Constr assembles a record through FieldsConstr, which must be driven in field order 0, 1, 2.
 * FieldsTraverser exposes the same three fields by index for generic schema traversal. Equality
 * and the cached hash cover all three fields, and a null fromList counts as a value of its own.
 */
using System.ComponentModel;

namespace genrap.fileformat.types.document
{
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using DataType = genrap.fileformat.types.datatypes.DataType;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using Schema = schema.runtime.types.Schema;
	using StringBuffer = java.lang.StringBuffer;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using com.ms.vjsharp.cor;

	public class SingleValueParamPrompt : ImmObject
	{

		public static readonly Schema SCHEMA = new Schema(typeof(SingleValueParamPrompt));

		public const string TYPE_NAME = "SingleValueParamPrompt";

		/// <summary>
		/// Seed for GetHashCode and its fallback when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -2037818712;

		/// <summary>
		/// Lazy hash cache; zero means not computed yet.
		/// </summary>
		private int hash;

		private readonly DataType type;

		/// <summary>
		/// May be null; this is the record's only optional field.
		/// </summary>
		private readonly ValueFromList fromList;

		private readonly SingleValueParamDefault defaultValue;

		/// <summary>
		/// Performs no checks. Callers go through create or the setters, which keep type and
		/// defaultValue non-null.
		/// </summary>
		private SingleValueParamPrompt(DataType type, ValueFromList fromList, SingleValueParamDefault defaultValue)
		{
			hash = 0;
			this.type = type;
			this.fromList = fromList;
			this.defaultValue = defaultValue;
		}

		/// <summary>
		/// A null type or defaultValue raises a SchemaException, while a null fromListOrNull is
		/// allowed.
		/// </summary>
		public static SingleValueParamPrompt create(DataType type, ValueFromList fromListOrNull, SingleValueParamDefault defaultValue)
		{
			SchemaException.ensure(type != null);
			SchemaException.ensure(defaultValue != null);
			return new SingleValueParamPrompt(type, fromListOrNull, defaultValue);
		}

		public virtual DataType getType()
		{
			return type;
		}

		public virtual ValueFromList tryGetFromList()
		{
			return fromList;
		}

		public virtual SingleValueParamDefault getDefaultValue()
		{
			return defaultValue;
		}

		/// <summary>
		/// Returns a copy with the type replaced; the receiver is not modified.
		/// </summary>
		public virtual SingleValueParamPrompt setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new SingleValueParamPrompt(type, fromList, defaultValue);
		}

		/// <summary>
		/// Passing null removes the list in the returned copy.
		/// </summary>
		public virtual SingleValueParamPrompt setFromList(ValueFromList fromListOrNull)
		{
			return new SingleValueParamPrompt(type, fromListOrNull, defaultValue);
		}

		public virtual SingleValueParamPrompt setDefaultValue(SingleValueParamDefault defaultValue)
		{
			SchemaException.ensure(defaultValue != null);
			return new SingleValueParamPrompt(type, fromList, defaultValue);
		}

		public override bool Equals(object obj)
		{
			return obj is SingleValueParamPrompt && eq((SingleValueParamPrompt) obj);
		}

		/// <summary>
		/// Compares the fields in declaration order and stops at the first mismatch; nested fields
		/// use their own eq.
		/// </summary>
		public virtual bool eq(SingleValueParamPrompt obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (obj == this)
			{
				return true;
			}

			if (!eqType(this, obj) || !eqFromList(this, obj) || !eqDefaultValue(this, obj))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Compares the type fields, treating two nulls as equal and one null as unequal;
		/// eqDefaultValue follows the same pattern.
		/// </summary>
		private static bool eqType(SingleValueParamPrompt o1, SingleValueParamPrompt o2)
		{
			DataType v1 = o1.getType();
			DataType v2 = o2.getType();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if (v2 == null || !v1.eq(v2))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Here the null branches matter: two prompts without a list are equal, and a prompt with a
		/// list never equals one without.
		/// </summary>
		private static bool eqFromList(SingleValueParamPrompt o1, SingleValueParamPrompt o2)
		{
			ValueFromList v1 = o1.tryGetFromList();
			ValueFromList v2 = o2.tryGetFromList();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if (v2 == null || !v1.eq(v2))
				{
					return false;
				}
			}

			return true;
		}

		private static bool eqDefaultValue(SingleValueParamPrompt o1, SingleValueParamPrompt o2)
		{
			SingleValueParamDefault v1 = o1.getDefaultValue();
			SingleValueParamDefault v2 = o2.getDefaultValue();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if (v2 == null || !v1.eq(v2))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Joins each field's ToString into braces; a prompt whose default is createNone() ends in
		/// defaultValue=none}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("type=");
			sb.append(getType());
			sb.append(", ");
			sb.append("fromList=");
			sb.append(tryGetFromList());
			sb.append(", ");
			sb.append("defaultValue=");
			sb.append(getDefaultValue());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant. A missing
		/// fromList contributes the bare constant, so it still changes the result, and a zero total
		/// is replaced by TYPE_HASH to keep the cache check meaningful.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= type.GetHashCode() + -605623158;
				h ^= (fromList != null ? fromList.GetHashCode() + 1550683320 : 1550683320);
				h ^= defaultValue.GetHashCode() + 907843840;
				hash = (h != 0 ? h : TYPE_HASH);
			}

			return hash;
		}

		/// <summary>
		/// Wraps this record in FieldsTraverser so generic code can read its fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open, from 0 to 3; the field at next - 1 is the one still
			/// being filled.
			/// </summary>
			private int next;

			/// <summary>
			/// Set by FieldsConstr.done; dispose refuses to run before it is set.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// Sub-builders for the field currently being filled. Each is cleared once its result
			/// moves into the matching *Val field.
			/// </summary>
			private DataType.Constr typeConstrOrNull;

			private ValueFromList.Constr fromListConstrOrNull;

			private SingleValueParamDefault.Constr defaultValueConstrOrNull;

			private DataType typeVal;

			/// <summary>
			/// Stays null when the field is skipped through skipNextOptField.
			/// </summary>
			private ValueFromList fromListVal; // optional

			private SingleValueParamDefault defaultValueVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				typeConstrOrNull = null;
				fromListConstrOrNull = null; // optional
				defaultValueConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldsConstr(this));
			}

			/// <summary>
			/// Requires done to have run. It builds through create, so the required-field checks
			/// run again.
			/// </summary>
			public virtual SingleValueParamPrompt dispose()
			{
				SchemaException.ensure(isDone);
				return SingleValueParamPrompt.create(typeVal, fromListVal, defaultValueVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// Drives the fields strictly in order: for each of the three fields call
			/// nextFieldConstr, or skipNextOptField for fromList only, then call done.
			/// </summary>
			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), InnerAttribute]
			public class FieldsConstr : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;

				/// <summary>
				/// Collects the result of the field opened by the previous call. With next == 2 it
				/// disposes the fromList builder into fromListVal, and with next == 0 nothing has
				/// been opened yet, so it does nothing. A skipped fromList has no builder, which is
				/// why case 1 accepts null.
				/// </summary>
				private void disposePrevious()
				{
					int previous = outer.next - 1;
					if (previous != - 1)
					{
						switch (previous)
						{
							case 0:
							SchemaException.ensure(outer.typeConstrOrNull != null);
							outer.typeVal = outer.typeConstrOrNull.dispose();
							outer.typeConstrOrNull = null;
							break;
							case 1:
							if (outer.fromListConstrOrNull != null)
							{
								outer.fromListVal = outer.fromListConstrOrNull.dispose();
								outer.fromListConstrOrNull = null;
							}
							break;
							case 2:
							SchemaException.ensure(outer.defaultValueConstrOrNull != null);
							outer.defaultValueVal = outer.defaultValueConstrOrNull.dispose();
							outer.defaultValueConstrOrNull = null;
							break;
							default:
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Closes the previous field, then opens a builder for the field at next and
				/// advances. The caller must fill the returned builder before the next call, and a
				/// fourth call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int field = outer.next++;
					switch (field)
					{
						case 0:
							outer.typeConstrOrNull = DataType.constructor();
							return outer.typeConstrOrNull.asUntyped();
						case 1:
							outer.fromListConstrOrNull = ValueFromList.constructor();
							return outer.fromListConstrOrNull.asUntyped();
						case 2:
						outer.defaultValueConstrOrNull = SingleValueParamDefault.constructor();
						return outer.defaultValueConstrOrNull.asUntyped();
						default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only fromList (index 1) may be skipped. Skipping type or defaultValue throws,
				/// but next has already advanced by then.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					int field = outer.next++;
					if (field == 1)
					{
						outer.fromListVal = null;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// No field here has a default, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
				throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three fields to have been opened or skipped (next == 3) and closes
				/// the last one; a second call fails the isDone check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!outer.isDone);
					SchemaException.ensure(outer.next == 3);
					disposePrevious();
					outer.isDone = true;
				}

				public FieldsConstr(Constr owner)
				{
					outer = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		// inner class
		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute]
		public class FieldsTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private SingleValueParamPrompt outer;

			/// <summary>
			/// Indexes follow FieldsConstr's order: 0 is type, 1 is fromList (null when absent) and
			/// 2 is defaultValue; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int field = fieldIndex;
				switch (field)
				{
					case 0:
						return outer.getType().traverser();
					case 1:
						if (outer.tryGetFromList() == null)
						{
							return null;
						}
						return outer.tryGetFromList().traverser();
					case 2:
						return outer.getDefaultValue().traverser();
					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// Always false, matching skipNextDefField's rejection of defaults.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldsTraverser(SingleValueParamPrompt owner)
			{
				outer = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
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
