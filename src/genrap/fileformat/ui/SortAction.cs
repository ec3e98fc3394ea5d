/*
 * Represents a sort direction as one of three variants, ascending, descending or unknownVariant,
 * stored as 0, 1 and 2. Each variant has a single shared instance, created in the static
 * constructor and handed out by the create methods and by Constr. ToString, VariantsTraverser and
 * VariantsConstr use the same three name strings, so a traversed value can be built back by name.
 * No variant carries a value.
 */
using System;
using System.ComponentModel;
using genrap;
using com.ms.vjsharp.lang;
using com.ms.vjsharp;
using com;
using com.ms;
#pragma warning disable CA0005
#pragma warning disable 109
#pragma warning disable 1710
#pragma warning disable 168

namespace genrap.fileformat.ui {
	using java.lang;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.@internal;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.accessors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SortAction : ImmObject {
		private static readonly SortAction CONST_ASCENDING;
		private static readonly SortAction CONST_DESCENDING;
		private static readonly SortAction CONST_UNKNOWNVARIANT;

	static SortAction()
	{
		// No variant has a payload, so the schema maps every index to null.
		SCHEMA = schema.runtime.types.Schema.create((Func<int, string>) (n => null));
		CONST_ASCENDING = new SortAction(0);
		CONST_DESCENDING = new SortAction(1);
		CONST_UNKNOWNVARIANT = new SortAction(2);
	}
		public static readonly schema.runtime.types.Schema SCHEMA;
		public const  string TYPE_NAME = "SortAction";
		const int TYPE_HASH = 749276564;

		private readonly int variant;

		private SortAction(int variant) {
			this.variant = variant;
		}

		/// <summary>
		/// Returns a shared instance rather than a new one, so results compare equal by reference
		/// as well as by eq.
		/// </summary>
		public static SortAction createAscending() {
			return CONST_ASCENDING;
		}
		public static SortAction createDescending() {
			return CONST_DESCENDING;
		}
		public static SortAction createUnknownVariant() {
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Checks only that the variant is one of the three; any other value throws through
		/// ocean.common.Err.
		/// </summary>
		public virtual void match(
			)
		{
			if (isAscending()) {;
			} else if (isDescending()) {;
			} else if (isUnknownVariant()) {;
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isAscending(
			) {
			return (variant == 0);
		}
		public virtual bool isDescending(
			) {
			return (variant == 1);
		}
		public virtual bool isUnknownVariant(
			) {
			return (variant == 2);
		}

		public override string ToString() {
			if (isAscending()) {
				return "ascending";
			}
			if (isDescending()) {
				return "descending";
			}
			if (isUnknownVariant()) {
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(SortAction obj) {
			if (obj == null) return false;
			return variant == obj.variant;
		}
		public override bool Equals(object obj) {
			return obj is SortAction && eq((SortAction) obj);
		}

		/// <summary>
		/// Mixes the variant into TYPE_HASH: the bracket gives 1601, 1523 and 1447 for variants 0,
		/// 1 and 2, and each is then XORed with TYPE_HASH, so the three hashes differ.
		/// </summary>
		public override int GetHashCode() {
			return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new VariantsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// Index of the chosen variant, -1 until a name is given; resultOrNull is set by done
			/// and read by dispose.
			/// </summary>
			private int chosen;
			private SortAction resultOrNull;

			[JavaFlags(2)]
			public Constr() {
				chosen = -1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new VariantsConstr(this));
			}
			public virtual SortAction dispose() {
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantsConstr : VariantConstr {
				[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
				private Constr owner;
				/// <summary>
				/// Every variant is untyped, so asking for a typed one always throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName) {
					throw SchemaException.err();
				}
				/// <summary>
				/// Accepts one name only: a second call fails the chosen check, and an unknown name
				/// throws. Example: "descending" sets chosen to 1.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName) {
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "ascending")) {
						owner.chosen = 0;
					} else if (StringImpl.equals(variantName, "descending")) {
						owner.chosen = 1;
					} else if (StringImpl.equals(variantName, "unknownVariant")) {
						owner.chosen = 2;
					} else {
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Turns chosen into the shared instance; it fails if done already ran, and the
				/// default case throws when no name was given, since chosen is still -1.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
					case 0:
						owner.resultOrNull = SortAction.createAscending();
						break;
					case 1:
						owner.resultOrNull = SortAction.createDescending();
						break;
					case 2:
						owner.resultOrNull = SortAction.createUnknownVariant();
						break;
					default:
						throw SchemaException.err();
					}
				}
				public VariantsConstr(Constr a) {
					owner = a;
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class VariantsTraverser : VariantTraverser {
			[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
			private SortAction owner;
			/// <summary>
			/// Returns null because no variant has a value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				return null;
			}
			/// <summary>
			/// These names must match the strings accepted by untypedVariantConstr, or a traversed
			/// value cannot be built back.
			/// </summary>
			public virtual string getVariantName() {
				if (owner.isAscending()) {
					return "ascending";
				}
				if (owner.isDescending()) {
					return "descending";
				}
				if (owner.isUnknownVariant()) {
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public VariantsTraverser(SortAction a) {
				owner = a;
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
} // namespace genrap.fileformat.ui
