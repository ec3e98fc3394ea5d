/*
 * Holds an immutable driver description (a name string, an ODBCParameters value, a four-valued
 * ODBCDriverKind and a boolean flag) and the schema-runtime plumbing that builds and walks it.
 * Instances come from create, which rejects null references; each setter returns a new object and
 * leaves the receiver unchanged. Constr builds an instance one field at a time: it hands out a
 * sub-constructor per field in order, turns each finished one into a value when the next is
 * requested, and only yields the record after done. FieldsTraverser and KindTraverser go the other
 * way, exposing fields by index and variants by name. ODBCDriverKind shares four preallocated
 * instances, so building or matching a kind never allocates.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODBCDriverInfo : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ODBCDriverInfo));
		public const System.String TYPE_NAME = "ODBCDriverInfo";

		/// <summary>
		/// Cached hash code; 0 means "not yet computed", which is why GetHashCode never stores 0
		/// here.
		/// </summary>
		private int hash;
		private static readonly System.Int32 TYPE_HASH = -1675667860;
		private readonly System.String name;
		private readonly ODBCParameters parameters;
		private readonly ODBCDriverKind kind;
		private readonly System.Boolean advExprs;

		private ODBCDriverInfo(System.String name, ODBCParameters parameters, ODBCDriverKind kind, System.Boolean advExprs)
		{
			this.hash = 0;
			this.name = name;
			this.parameters = parameters;
			this.kind = kind;
			this.advExprs = advExprs;
			return;
		}

		/// <summary>
		/// The single validating entry point: name, parameters and kind must be non-null, so the
		/// null branches in the eq helpers do not arise for objects built here.
		/// </summary>
		public static ODBCDriverInfo create(System.String name, ODBCParameters parameters, ODBCDriverKind kind, System.Boolean advExprs)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(parameters != null);
			SchemaException.ensure(kind != null);
			SchemaException.ensure(true);
			return new ODBCDriverInfo(name, parameters, kind, advExprs);
		}

		public virtual System.String getName()
		{
			return name;
		}

		public virtual ODBCParameters getParameters()
		{
			return parameters;
		}

		public virtual ODBCDriverKind getKind()
		{
			return kind;
		}

		public virtual System.Boolean getAdvExprs()
		{
			return advExprs;
		}

		/// <summary>
		/// Each setter copies the other three fields into a fresh instance, and the new instance
		/// starts with hash 0, so it computes its own hash.
		/// </summary>
		public virtual ODBCDriverInfo setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ODBCDriverInfo(name, parameters, kind, advExprs);
		}

		public virtual ODBCDriverInfo setParameters(ODBCParameters parameters)
		{
			SchemaException.ensure(parameters != null);
			return new ODBCDriverInfo(name, parameters, kind, advExprs);
		}

		public virtual ODBCDriverInfo setKind(ODBCDriverKind kind)
		{
			SchemaException.ensure(kind != null);
			return new ODBCDriverInfo(name, parameters, kind, advExprs);
		}

		public virtual ODBCDriverInfo setAdvExprs(System.Boolean advExprs)
		{
			SchemaException.ensure(true);
			return new ODBCDriverInfo(name, parameters, kind, advExprs);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is ODBCDriverInfo && eq((ODBCDriverInfo)obj));
		}

		/// <summary>
		/// Compares field by field in declaration order and stops at the first mismatch; the
		/// reference check lets an object equal itself without walking its fields.
		/// </summary>
		public virtual System.Boolean eq(ODBCDriverInfo obj)
		{
			if (obj == null)
				return false;
			if ((System.Object)this == (System.Object)obj)
				return true;
			return eqName(this, obj) && eqParameters(this, obj) && eqKind(this, obj) && eqAdvExprs(this, obj);
		}

		/// <summary>
		/// Two null names count as equal and one null name as unequal; otherwise the text is
		/// compared with StringImpl.equals.
		/// </summary>
		private static System.Boolean eqName(ODBCDriverInfo o1, ODBCDriverInfo o2)
		{
			System.String n1 = o1.getName();
			System.String n2 = o2.getName();
			if (n1 == null)
				return (n2 == null);
			if (n2 == null)
				return false;
			return StringImpl.equals(n1, n2);
		}

		private static System.Boolean eqParameters(ODBCDriverInfo o1, ODBCDriverInfo o2)
		{
			ODBCParameters p1 = o1.getParameters();
			ODBCParameters p2 = o2.getParameters();
			if (p1 == null)
				return (p2 == null);
			if (p2 == null)
				return false;
			return p1.eq(p2);
		}

		private static System.Boolean eqKind(ODBCDriverInfo o1, ODBCDriverInfo o2)
		{
			ODBCDriverKind k1 = o1.getKind();
			ODBCDriverKind k2 = o2.getKind();
			if (k1 == null)
				return (k2 == null);
			if (k2 == null)
				return false;
			return k1.eq(k2);
		}

		private static System.Boolean eqAdvExprs(ODBCDriverInfo o1, ODBCDriverInfo o2)
		{
			return o1.getAdvExprs() == o2.getAdvExprs();
		}

		/// <summary>
		/// Produces text such as {name=X, parameters=..., kind=dsn, advExprs=...}, where parameters
		/// and kind use their own ToString.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(this.getName());
			sb.append(", ");
			sb.append("parameters=");
			sb.append((System.Object)this.getParameters());
			sb.append(", ");
			sb.append("kind=");
			sb.append((System.Object)this.getKind());
			sb.append(", ");
			sb.append("advExprs=");
			sb.append(this.getAdvExprs());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computes the hash on first use by XOR-ing a per-field term into TYPE_HASH, then reuses
		/// it; this relies on the fields never changing after construction.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 newHash = TYPE_HASH;
				newHash ^= (StringImpl.hashCode(name) + -605825061);
				newHash ^= (parameters.GetHashCode() + -1635720390);
				newHash ^= (kind.GetHashCode() + -605906716);
				// The flag contributes one of two distinct constants, so otherwise identical
				// records that differ only in advExprs hash differently.
				newHash ^= !advExprs ? -2051197308 : 2051197307;
				// A mix that happens to come out as 0 is replaced by TYPE_HASH, so the cache is
				// not mistaken for empty and recomputed on every call.
				this.hash = ((newHash != 0) ? newHash : TYPE_HASH);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new genrap.fileformat.types.ufn.ODBCDriverInfo.FieldsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			private System.Int32 next;
			private System.Boolean isDone;
			private SimpleConstr nameConstrOrNull;
			private ODBCParameters.Constr parametersConstrOrNull;
			private ODBCDriverKind.Constr kindConstrOrNull;
			private SimpleConstr advExprsConstrOrNull;
			private System.String nameVal;
			private ODBCParameters parametersVal;
			private ODBCDriverKind kindVal;
			private System.Boolean advExprsVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.nameConstrOrNull = null;
				this.parametersConstrOrNull = null;
				this.kindConstrOrNull = null;
				this.advExprsConstrOrNull = null;
				return;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new genrap.fileformat.types.ufn.ODBCDriverInfo.Constr.FieldsConstr(this));
			}

			/// <summary>
			/// Valid only after FieldsConstr.done; the collected values then pass through create,
			/// which repeats the null checks.
			/// </summary>
			public virtual ODBCDriverInfo dispose()
			{
				SchemaException.ensure(isDone);
				return ODBCDriverInfo.create(nameVal, parametersVal, kindVal, advExprsVal);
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

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : StructConstr
			{
				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Converts the field constructor opened by the previous nextFieldConstr call into
				/// its stored value and clears it. The switch is on next - 1, the index of that
				/// field: for example, on the second nextFieldConstr call next is 1, so case 0
				/// disposes the name constructor into nameVal. A value of -1 means nothing has been
				/// opened yet, and any index above 3 throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							SchemaException.ensure((System.Object)owner.nameConstrOrNull != null);
							owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
							break;
						}

						case 1:
						{
							SchemaException.ensure(owner.parametersConstrOrNull != null);
							owner.parametersVal = owner.parametersConstrOrNull.dispose();
							owner.parametersConstrOrNull = null;
							break;
						}

						case 2:
						{
							SchemaException.ensure(owner.kindConstrOrNull != null);
							owner.kindVal = owner.kindConstrOrNull.dispose();
							owner.kindConstrOrNull = null;
							break;
						}

						case 3:
						{
							SchemaException.ensure((System.Object)owner.advExprsConstrOrNull != null);
							owner.advExprsVal = owner.advExprsConstrOrNull.dispose().asBool();
							owner.advExprsConstrOrNull = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Finishes the previous field, then opens the constructor for field next and
				/// advances next. Fields come strictly in the order name, parameters, kind,
				/// advExprs. A fifth call throws after advExprs has been collected.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
						{
							// String and boolean fields use a SimpleConstr whose result is read
							// back with asString or asBool in disposePrevious.
							owner.nameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.nameConstrOrNull);
						}

						case 1:
						{
							owner.parametersConstrOrNull = ODBCParameters.constructor();
							return owner.parametersConstrOrNull.asUntyped();
						}

						case 2:
						{
							owner.kindConstrOrNull = ODBCDriverKind.constructor();
							return owner.kindConstrOrNull.asUntyped();
						}

						case 3:
						{
							owner.advExprsConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.advExprsConstrOrNull);
						}
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// No field of this record is optional, so this call always ends in an exception.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// No field has a default value (FieldsTraverser.isDefault returns false for every
				/// index), so skipping a defaulted field is always an error.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all four field constructors were opened (next == 4) and that done
				/// has not run before. The final disposePrevious call collects advExprs, which no
				/// later nextFieldConstr call would otherwise pick up.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
					return ;
				}

				public FieldsConstr(Constr enclosing_Instance)
				{
					this.owner = enclosing_Instance;
					if (enclosing_Instance == null)
					{
						ObjectImpl.getClass(enclosing_Instance);
					}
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

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldsTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ODBCDriverInfo owner;

			/// <summary>
			/// Field indices follow the same order as the constructor. Indices 0 and 3 wrap the
			/// plain string or boolean in a SimpleVal, 1 and 2 delegate to the nested value's own
			/// traverser, and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createString(owner.getName()));
					}

					case 1:
					{
						return owner.getParameters().traverser();
					}

					case 2:
					{
						return owner.getKind().traverser();
					}

					case 3:
					{
						return new SchemaTraverser(SimpleVal.createBool(owner.getAdvExprs()));
					}
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Every field is always present, so no index is ever reported as defaulted.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}

			public FieldsTraverser(ODBCDriverInfo enclosing_Instance)
			{
				this.owner = enclosing_Instance;
				if (enclosing_Instance == null)
				{
					ObjectImpl.getClass(enclosing_Instance);
				}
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

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODBCDriverKind : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ODBCDriverKind));
		public const System.String TYPE_NAME = "ODBCDriverKind";

		private static readonly System.Int32 TYPE_HASH = -1675612846;
		/// <summary>
		/// The four shared instances are the only ones ever created, because the constructor is
		/// private and used only here; variant holds 0 to 3.
		/// </summary>
		private static readonly ODBCDriverKind CONST_DSN = new ODBCDriverKind(0);
		private static readonly ODBCDriverKind CONST_DRIVER = new ODBCDriverKind(1);
		private static readonly ODBCDriverKind CONST_FILEDSN = new ODBCDriverKind(2);
		private static readonly ODBCDriverKind CONST_UNKNOWNVARIANT = new ODBCDriverKind(3);
		private readonly System.Int32 variant;

		private ODBCDriverKind(System.Int32 variant) : base()
		{
			this.variant = variant;
		}

		public static ODBCDriverKind createDsn()
		{
			return CONST_DSN;
		}

		public static ODBCDriverKind createDriver()
		{
			return CONST_DRIVER;
		}

		public static ODBCDriverKind createFileDsn()
		{
			return CONST_FILEDSN;
		}

		public static ODBCDriverKind createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Succeeds for each of the four variants; the final throw is reached only by a variant
		/// value outside 0 to 3, which the private constructor does not produce.
		/// </summary>
		public virtual void match()
		{
			if (isDsn())
				return;
			if (isDriver() || isFileDsn() || isUnknownVariant())
				return;
			else
				throw Err.errM(this);
		}

		public virtual System.Boolean isDsn()
		{
			return variant == 0;
		}

		public virtual System.Boolean isDriver()
		{
			return variant == 1;
		}

		public virtual System.Boolean isFileDsn()
		{
			return variant == 2;
		}

		public virtual System.Boolean isUnknownVariant()
		{
			return variant == 3;
		}

		/// <summary>
		/// Variant names match those accepted by KindConstr.untypedVariantConstr and returned by
		/// KindTraverser.getVariantName, so text produced here can be parsed back.
		/// </summary>
		public override System.String ToString()
		{
			if (isDsn())
				return "dsn";
			if (isDriver())
				return "driver";
			if (isFileDsn())
				return "fileDsn";
			if (isUnknownVariant())
				return "unknownVariant";
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares the variant number rather than references.
		/// </summary>
		public virtual System.Boolean eq(ODBCDriverKind obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is ODBCDriverKind && eq((ODBCDriverKind)obj));
		}

		public override System.Int32 GetHashCode()
		{
			// Addition binds tighter than ^, so this is (variant * (variant - 79) + 1601) ^
			// TYPE_HASH. Tracing the four variants gives 1601, 1523, 1447 and 1373 before the XOR,
			// for 0, 1, 2 and 3, so each kind hashes differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new genrap.fileformat.types.ufn.ODBCDriverKind.KindTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// chosen is -1 until a variant name is supplied, then 0 to 3; resultOrNull is set once
			/// by done.
			/// </summary>
			private System.Int32 chosen;
			private ODBCDriverKind resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.chosen = - 1;
				this.resultOrNull = null;
				return;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new genrap.fileformat.types.ufn.ODBCDriverKind.Constr.KindConstr(this));
			}

			/// <summary>
			/// Valid only after KindConstr.done has produced a result.
			/// </summary>
			public virtual ODBCDriverKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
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

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class KindConstr : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// None of the variants carries a payload, so a variant that needs a value
				/// constructor is always rejected.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Accepts one variant name, exactly as spelled by ToString, and only once, because
				/// chosen must still be -1. An unknown name throws and leaves chosen at -1.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "dsn"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "driver"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "fileDsn"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 3;
					}
					else
					{
						throw SchemaException.err();
					}
					return ;
				}

				/// <summary>
				/// Maps the chosen index to the shared instance. done may run only once, since
				/// resultOrNull must still be null, and it throws if no variant name was given
				/// (chosen is still -1).
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
						{
							owner.resultOrNull = ODBCDriverKind.createDsn();
							break;
						}

						case 1:
						{
							owner.resultOrNull = ODBCDriverKind.createDriver();
							break;
						}

						case 2:
						{
							owner.resultOrNull = ODBCDriverKind.createFileDsn();
							break;
						}

						case 3:
						{
							owner.resultOrNull = ODBCDriverKind.createUnknownVariant();
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
					return ;
				}

				public KindConstr(Constr enclosing_Instance)
				{
					this.owner = enclosing_Instance;
					if (enclosing_Instance == null)
					{
						ObjectImpl.getClass(enclosing_Instance);
					}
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
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class KindTraverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ODBCDriverKind owner;

			/// <summary>
			/// Returns null because no variant carries a nested value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// Tests the variants in the same order and with the same names as
			/// ODBCDriverKind.ToString.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isDsn())
					return "dsn";
				if (owner.isDriver())
					return "driver";
				if (owner.isFileDsn())
					return "fileDsn";
				if (owner.isUnknownVariant())
					return "unknownVariant";
				throw SchemaException.err();
			}

			public KindTraverser(ODBCDriverKind enclosing_Instance)
			{
				this.owner = enclosing_Instance;
				if (enclosing_Instance == null)
				{
					ObjectImpl.getClass(enclosing_Instance);
				}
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
