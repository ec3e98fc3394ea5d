/*
 * ListValueParamPrompt is an immutable four-field record: a data type, an input kind, a default
 * value and a default for new fields. It is built either directly through create or field by field
 * through the nested Constr builder, and it is read back by index through FieldTraverser. create
 * and every setter reject null arguments, so an instance never holds a null field, and setters
 * return a new instance instead of changing this one. Constr fills fields strictly in order 0 to 3
 * through FieldConstr, each field with its own sub-constructor, and dispose turns the finished
 * builder into an instance via create. Equality and hashing compare field by field, and the hash
 * is computed on first use and cached.
 */
using System.ComponentModel;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListValueParamPrompt : ImmObject
	{
		/// <summary>
		/// Schema metadata for this type, built once when the class is initialized and not read
		/// anywhere else in this file.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(7, "Df3ftTLecqb0fGDbP5J42RluPf5zyB74GQERBeqxfcC9bHyIKc9sjv3wjz0HLTQOZ2X4aNegcljBbWx9zuVblw==", "jtstLXQ6xxEQHvv7vODiDSUh_BE=", "BtxoQEcPfEOOHmN-uwEMIg==", "3wrrGxlLg0e2YEd7d5u6Jg==", "AAAAAQAAAAwAAAAI/////w==", "AAAAAgAAAAwAAAAMAAAADAAAAAz/////AAAADAAAAAwAAAAIAAAADAAAAAgAAAAMAAAABgAAAAwAAAAGAAAADAAAAAwAAAAM/////wAAAAwAAAAMAAAACAAAAAwAAAAIAAAADAAAAAb/////AAAADAAAAAwAAAAIAAAADAAAAAgAAAAMAAAACgAAAAwAAAAKAAAADAAAAAwAAAAM/////wAAAAwAAAAMAAAACAAAAAwAAAAIAAAADAAAAAwAAAAM", "AAAAAQAAAAQAAAA0IGdlbnJhcC5maWxlZm9ybWF0LnR5cGVzLmRvY3VtZW50Lkxpc3RWYWx1ZVBhcmFtUHJvbXB0AA==", "AAAAAQAAAAQAAAAtIHNjaGVtYS5ydW50aW1lLmRhdGF0eXBlcy5JbW1PYmplY3Q7c2NoZW1hLnJ1bnRpbWUudHlwZXMuU3RydWN0VmFsOwA=", "AAAABAAAADIgc2NoZW1hLnJ1bnRpbWUudHlwZXMuVHlwZTtMZ2VucmFwLmZpbGVmb3JtYXQudHlwZXMuZGF0YXR5cGVzLkRhdGFUeXBlOwAAADAgc2NoZW1hLnJ1bnRpbWUudHlwZXMuVHlwZTtRZ2VucmFwLmZpbGVmb3JtYXQudHlwZXMuZG9jdW1lbnQuTGlzdFZhbHVlUGFyYW1Jbldha2U7AAA2IHNjaGVtYS5ydW50aW1lLnR5cGVzLlR5cGU7VmdlbnJhcC5maWxlZm9ybWF0LnR5cGVzLmRvY3VtZW50Lkxpc3RWYWx1ZVBhcmFtRGVmYXVsdDsAADUgc2NoZW1hLnJ1bnRpbWUudHlwZXMuVHlwZTtUZ2VucmFwLmZpbGVmb3JtYXQudHlwZXMuZG9jdW1lbnQuTmV3TGlzdFZhbHVlRGVmYXVsdDsA");
		public const string TYPE_NAME = "ListValueParamPrompt";
		private const int TYPE_HASH = -1338465538;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet, and GetHashCode relies on that.
		/// </summary>
		private int hash;
		private readonly DataType type;
		private readonly ListValueParamInKind inputKind;
		private readonly ListValueParamDefault defaultValue;
		private readonly NewListValueDefault defaultValueForNewField;

		/// <summary>
		/// Private so that instances come only from create, the setters and Constr.dispose (which
		/// calls create); each of these paths checks new values for null first.
		/// </summary>
		private ListValueParamPrompt(DataType type, ListValueParamInKind inputKind, ListValueParamDefault defaultValue, NewListValueDefault defaultValueForNewField)
		{
			this.@hash = 0;
			this.@type = type;
			this.@inputKind = inputKind;
			this.@defaultValue = defaultValue;
			this.@defaultValueForNewField = defaultValueForNewField;
		}

		/// <summary>
		/// The public entry point for building an instance. The four ensure checks set up the
		/// non-null rule that eq, GetHashCode and FieldTraverser depend on, since GetHashCode and
		/// tryGetField dereference the fields without checking them.
		/// </summary>
		public static ListValueParamPrompt create(DataType type, ListValueParamInKind inputKind, ListValueParamDefault defaultValue, NewListValueDefault defaultValueForNewField)
		{
			SchemaException.ensure(type != null);
			SchemaException.ensure(inputKind != null);
			SchemaException.ensure(defaultValue != null);
			SchemaException.ensure(defaultValueForNewField != null);
			return new ListValueParamPrompt(type,inputKind,defaultValue,defaultValueForNewField);
		}

		public virtual DataType getType()
		{
			return this.@type;
		}

		public virtual ListValueParamInKind getInputKind()
		{
			return this.@inputKind;
		}

		public virtual ListValueParamDefault getDefaultValue()
		{
			return this.@defaultValue;
		}

		public virtual NewListValueDefault getDefaultValueForNewField()
		{
			return this.@defaultValueForNewField;
		}

		/// <summary>
		/// Returns a new instance with only the type replaced and the other three fields shared.
		/// This instance and its cached hash stay as they are, and the copy starts with hash 0 so
		/// it computes its own; the other setters follow the same pattern.
		/// </summary>
		public virtual ListValueParamPrompt setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new ListValueParamPrompt(type,this.@inputKind,this.@defaultValue,this.@defaultValueForNewField);
		}

		public virtual ListValueParamPrompt setInputKind(ListValueParamInKind inputKind)
		{
			SchemaException.ensure(inputKind != null);
			return new ListValueParamPrompt(this.@type,inputKind,this.@defaultValue,this.@defaultValueForNewField);
		}

		public virtual ListValueParamPrompt setDefaultValue(ListValueParamDefault defaultValue)
		{
			SchemaException.ensure(defaultValue != null);
			return new ListValueParamPrompt(this.@type,this.@inputKind,defaultValue,this.@defaultValueForNewField);
		}

		public virtual ListValueParamPrompt setDefaultValueForNewField(NewListValueDefault defaultValueForNewField)
		{
			SchemaException.ensure(defaultValueForNewField != null);
			return new ListValueParamPrompt(this.@type,this.@inputKind,this.@defaultValue,defaultValueForNewField);
		}

		public override bool Equals(object obj)
		{
			return obj is ListValueParamPrompt && this.@eq((ListValueParamPrompt)obj);
		}

		/// <summary>
		/// Returns early on null and on reference identity. Otherwise it compares fields in
		/// declaration order through each field type's own eq and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(ListValueParamPrompt obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return ListValueParamPrompt.@eqType(this,obj) && ListValueParamPrompt.@eqInputKind(this,obj) && ListValueParamPrompt.@eqDefaultValue(this,obj) && ListValueParamPrompt.@eqDefaultValueForNewField(this,obj);
		}

		/// <summary>
		/// The null branches make the comparison symmetric: two nulls count as equal and one null
		/// as unequal, although create and the setters keep fields non-null.
		/// </summary>
		private static bool @eqType(ListValueParamPrompt o1, ListValueParamPrompt o2)
		{
			DataType left = o1.@getType();
			DataType right = o2.@getType();
			return left == null ? right == null : right != null && left.eq(right);
		}

		private static bool @eqInputKind(ListValueParamPrompt o1, ListValueParamPrompt o2)
		{
			ListValueParamInKind left = o1.@getInputKind();
			ListValueParamInKind right = o2.@getInputKind();
			return left == null ? right == null : right != null && left.eq(right);
		}

		private static bool @eqDefaultValue(ListValueParamPrompt o1, ListValueParamPrompt o2)
		{
			ListValueParamDefault left = o1.@getDefaultValue();
			ListValueParamDefault right = o2.@getDefaultValue();
			return left == null ? right == null : right != null && left.eq(right);
		}

		private static bool @eqDefaultValueForNewField(ListValueParamPrompt o1, ListValueParamPrompt o2)
		{
			NewListValueDefault left = o1.@getDefaultValueForNewField();
			NewListValueDefault right = o2.@getDefaultValueForNewField();
			return left == null ? right == null : right != null && left.eq(right);
		}

		/// <summary>
		/// Builds a string of the form {type=..., inputKind=..., defaultValue=...,
		/// defaultValueForNewField=...}, where each part is the field's own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("type=");
			sb.append((object)this.@getType());
			sb.append(", ");
			sb.append("inputKind=");
			sb.append((object)this.@getInputKind());
			sb.append(", ");
			sb.append("defaultValue=");
			sb.append((object)this.@getDefaultValue());
			sb.append(", ");
			sb.append("defaultValueForNewField=");
			sb.append((object)this.@getDefaultValueForNewField());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computed on first call: starts from TYPE_HASH and XORs in each field's hash plus a
		/// per-field constant, so the same hash in a different field shifts the result differently.
		/// Recomputing gives the same value because the fields are readonly.
		/// </summary>
		public override int GetHashCode()
		{
		    if (this.@hash == 0)
		    {
				int result = ListValueParamPrompt.TYPE_HASH;
				result ^= this.@type.GetHashCode() + -605623158;
				result ^= this.@inputKind.GetHashCode() + -1824553170;
				result ^= this.@defaultValue.GetHashCode() + 907843840;
				result ^= this.@defaultValueForNewField.GetHashCode() + 1235325443;
		        // A result of exactly 0 would look like the not-yet-computed marker and would be
		        // recomputed on every call, so it is replaced by TYPE_HASH. For example, if the
		        // four XORs cancel to 0, the stored hash is TYPE_HASH.
		        this.@hash = result != 0 ? result : ListValueParamPrompt.TYPE_HASH;
		    }
		    return this.@hash;
		}

		/// <summary>
		/// Wraps a FieldTraverser over this instance so that schema code can walk the four fields
		/// by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ListValueParamPrompt.FieldTraverser(this));
		}

		/// <summary>
		/// Starts a field-by-field build: fill it through asUntyped and FieldConstr, then call
		/// dispose.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new ListValueParamPrompt.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.@clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ListValueParamPrompt owner;

			/// <summary>
			/// Field indexes follow declaration order and the Constr build order: 0 type, 1
			/// inputKind, 2 defaultValue, 3 defaultValueForNewField. Each index returns that
			/// field's own traverser. Any other index, including a negative one, falls through to
			/// SchemaException.err.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return this.@owner.@getType().traverser();
				case 1:
					return this.@owner.@getInputKind().traverser();
				case 2:
					return this.@owner.@getDefaultValue().traverser();
				case 3:
					return this.@owner.@getDefaultValueForNewField().traverser();
				}
				throw SchemaException.@err();
			}

			/// <summary>
			/// Reports that no field holds a default, for every index, including indexes outside 0
			/// to 3.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(ListValueParamPrompt owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.@clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.@jloToString(this);
			}
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open; next - 1 tells disposePrevious which field is still
			/// open.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by FieldConstr.done once all four fields are finished; dispose requires it.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Sub-constructor of the field being filled. It is non-null only between
			/// nextFieldConstr opening that field and disposePrevious closing it, and the next
			/// three fields follow the same rule.
			/// </summary>
			private DataType.Constr typeConstrOrNull;
			private ListValueParamInKind.Constr inputKindConstrOrNull;
			private ListValueParamDefault.Constr defaultValueConstrOrNull;
			private NewListValueDefault.Constr defaultValueForNewFieldConstrOrNull;
			/// <summary>
			/// Finished field values, filled in as disposePrevious closes each sub-constructor;
			/// each stays null until then.
			/// </summary>
			private DataType typeVal;
			private ListValueParamInKind inputKindVal;
			private ListValueParamDefault defaultValueVal;
			private NewListValueDefault defaultValueForNewFieldVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.@next = 0;
				this.@isDone = false;
				this.@typeConstrOrNull = null;
				this.@inputKindConstrOrNull = null;
				this.@defaultValueConstrOrNull = null;
				this.@defaultValueForNewFieldConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ListValueParamPrompt.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done. The finished values then pass through create, which repeats
			/// the non-null checks.
			/// </summary>
			public virtual ListValueParamPrompt dispose()
			{
				SchemaException.ensure(this.@isDone);
				return ListValueParamPrompt.create(this.@typeVal,this.@inputKindVal,this.@defaultValueVal,this.@defaultValueForNewFieldVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.@clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.@jloToString(this);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				private ListValueParamPrompt.Constr owner;

				/// <summary>
				/// Finishes the field opened by the last nextFieldConstr, index next - 1: disposes
				/// its sub-constructor into the matching value and clears the reference. With next
				/// at 0 no field is open (case -1). For example, after the second nextFieldConstr
				/// next is 2, so case 1 stores inputKindVal.
				/// </summary>
				private void @disposePrevious()
				{
					switch (this.@owner.@next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(this.@owner.@typeConstrOrNull != null);
						this.@owner.@typeVal = this.@owner.@typeConstrOrNull.dispose();
						this.@owner.@typeConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.@owner.@inputKindConstrOrNull != null);
						this.@owner.@inputKindVal = this.@owner.@inputKindConstrOrNull.dispose();
						this.@owner.@inputKindConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(this.@owner.@defaultValueConstrOrNull != null);
						this.@owner.@defaultValueVal = this.@owner.@defaultValueConstrOrNull.dispose();
						this.@owner.@defaultValueConstrOrNull = null;
						break;
					case 3:
						SchemaException.ensure(this.@owner.@defaultValueForNewFieldConstrOrNull != null);
						this.@owner.@defaultValueForNewFieldVal = this.@owner.@defaultValueForNewFieldConstrOrNull.dispose();
						this.@owner.@defaultValueForNewFieldConstrOrNull = null;
						break;
					default:
						throw SchemaException.@err();
					}
				}

				/// <summary>
				/// Closes the previous field, then opens the field at index next and advances next
				/// before returning its untyped sub-constructor. Calls one to four open type,
				/// inputKind, defaultValue and defaultValueForNewField, leaving next at 4. A fifth
				/// call first closes defaultValueForNewField, then matches no case and raises
				/// SchemaException.err with next already at 5.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.@disposePrevious();
					switch (this.@owner.@next++)
					{
					case 0:
						this.@owner.@typeConstrOrNull = DataType.constructor();
						return this.@owner.@typeConstrOrNull.asUntyped();
					case 1:
						this.@owner.@inputKindConstrOrNull = ListValueParamInKind.constructor();
						return this.@owner.@inputKindConstrOrNull.asUntyped();
					case 2:
						this.@owner.@defaultValueConstrOrNull = ListValueParamDefault.constructor();
						return this.@owner.@defaultValueConstrOrNull.asUntyped();
					case 3:
						this.@owner.@defaultValueForNewFieldConstrOrNull = NewListValueDefault.constructor();
						return this.@owner.@defaultValueForNewFieldConstrOrNull.asUntyped();
					}
					throw SchemaException.@err();
				}

				/// <summary>
				/// Closes the previous field and advances next, then raises SchemaException.err
				/// every time, so no field here can be skipped.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.@disposePrevious();
					this.@owner.@next++;
					throw SchemaException.@err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.@err();
				}

				/// <summary>
				/// Requires exactly four opened fields and no earlier done. The last field is still
				/// open at this point, so disposePrevious with next at 4 closes
				/// defaultValueForNewField before isDone is set. Calling done before the fourth
				/// field, or twice, fails an ensure check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.@owner.@isDone);
					SchemaException.ensure(this.@owner.@next == 4);
					this.@disposePrevious();
					this.@owner.@isDone = true;
				}

				public FieldConstr(ListValueParamPrompt.Constr owner)
				{
					this.@owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.@clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.@jloToString(this);
				}
			}
		}
	}
}
