/*
 * Models the kind of a binary query expression as a tagged variant: an int `variant` code (0–13)
 * picks the operator, and codes 7, 12 and 13 also carry a `CmpExprKind` or `DatePart` payload in
 * `value`. Payload-free kinds are shared singletons returned by the `create*` factories, while
 * payload kinds are allocated per call. The `is*`/`as*` pairs read the tag and payload, and `eq`,
 * `Equals` and a cached `GetHashCode` give value equality. `Constr` builds an instance step by
 * step: pick exactly one variant by name, finish any nested payload constructor, call `done`, then
 * `dispose`. `Traverser` exposes the chosen variant's name and payload traverser to generic schema
 * code.
 */
using System;

namespace genrap.fileformatold.types.query
{
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;

	/// <summary>
	/// Instances are immutable after construction apart from the lazily filled `hash` cache, so the
	/// shared singleton kinds can be handed out freely.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BinaryExprKind : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(BinaryExprKind));

		public const string TYPE_NAME = "BinaryExprKind";

		/// <summary>
		/// Not referenced by name below; `GetHashCode` uses the same number as a literal, both as
		/// the mix-in for payload-free variants and as the fallback when the computed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 907743850;

		/// <summary>
		/// Zero means "not yet computed"; `GetHashCode` fills it on first use and never stores
		/// zero, so the cache check stays valid.
		/// </summary>
		private int hash;

		/// <summary>
		/// Codes here must match the `is*` tests, the `ToString` names and the `Constr` switch;
		/// changing one code means changing all of them.
		/// </summary>
		private static readonly BinaryExprKind CONST_ADD = new BinaryExprKind(0);

		private static readonly BinaryExprKind CONST_SUB = new BinaryExprKind(1);

		private static readonly BinaryExprKind CONST_MUL = new BinaryExprKind(2);

		private static readonly BinaryExprKind CONST_DIV = new BinaryExprKind(3);

		private static readonly BinaryExprKind CONST_AND = new BinaryExprKind(4);

		private static readonly BinaryExprKind CONST_OR = new BinaryExprKind(5);

		/// <summary>
		/// Code 7 is skipped among the constants because `cmp` carries a payload and is created
		/// fresh in `createCmp`; 12 and 13 likewise have no singleton.
		/// </summary>
		private static readonly BinaryExprKind CONST_NVL = new BinaryExprKind(6);

		private static readonly BinaryExprKind CONST_STRCAT = new BinaryExprKind(8);

		private static readonly BinaryExprKind CONST_STRPREFIX = new BinaryExprKind(9);

		private static readonly BinaryExprKind CONST_STRSUFFIX = new BinaryExprKind(10);

		private static readonly BinaryExprKind CONST_STRPOS = new BinaryExprKind(11);

		/// <summary>
		/// Tag selecting the operator; every `is*` method is a single comparison against one fixed
		/// code.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Holds the payload only for codes 7, 12 and 13; it is null for every singleton kind,
		/// which `eq` and `GetHashCode` rely on.
		/// </summary>
		private readonly object value;

		/// <summary>
		/// Used only for payload-free singletons, so `value` stays null.
		/// </summary>
		private BinaryExprKind(int variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Payload constructor; the `ensure` rejects a null payload, so a payload variant always
		/// has a non-null `value`.
		/// </summary>
		private BinaryExprKind(int variant, object value)
			: base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static BinaryExprKind createAdd()
		{
			return CONST_ADD;
		}

		public static BinaryExprKind createSub()
		{
			return CONST_SUB;
		}

		public static BinaryExprKind createMul()
		{
			return CONST_MUL;
		}

		public static BinaryExprKind createDiv()
		{
			return CONST_DIV;
		}

		public static BinaryExprKind createAnd()
		{
			return CONST_AND;
		}

		public static BinaryExprKind createOr()
		{
			return CONST_OR;
		}

		public static BinaryExprKind createNvl()
		{
			return CONST_NVL;
		}

		/// <summary>
		/// Each call allocates a new instance, so two `cmp` kinds are equal only through
		/// `Equals`/`eq`, not by reference.
		/// </summary>
		public static BinaryExprKind createCmp(CmpExprKind value)
		{
			return new BinaryExprKind(7, value);
		}

		public static BinaryExprKind createStrCat()
		{
			return CONST_STRCAT;
		}

		public static BinaryExprKind createStrPrefix()
		{
			return CONST_STRPREFIX;
		}

		public static BinaryExprKind createStrSuffix()
		{
			return CONST_STRSUFFIX;
		}

		public static BinaryExprKind createStrPos()
		{
			return CONST_STRPOS;
		}

		/// <summary>
		/// `dateDiff` and `dateAdd` share the `DatePart` payload type and differ only by code, 12
		/// versus 13.
		/// </summary>
		public static BinaryExprKind createDateDiff(DatePart value)
		{
			return new BinaryExprKind(12, value);
		}

		public static BinaryExprKind createDateAdd(DatePart value)
		{
			return new BinaryExprKind(13, value);
		}

		public virtual bool isAdd()
		{
			return variant == 0;
		}

		public virtual bool isSub()
		{
			return variant == 1;
		}

		public virtual bool isMul()
		{
			return variant == 2;
		}

		public virtual bool isDiv()
		{
			return variant == 3;
		}

		public virtual bool isAnd()
		{
			return variant == 4;
		}

		public virtual bool isOr()
		{
			return variant == 5;
		}

		public virtual bool isNvl()
		{
			return variant == 6;
		}

		public virtual bool isCmp()
		{
			return variant == 7;
		}

		/// <summary>
		/// The `ensure` makes this fail on any other variant instead of returning a null or
		/// mis-cast payload.
		/// </summary>
		public virtual CmpExprKind asCmp()
		{
			SchemaException.ensure(isCmp());
			return ((CmpExprKind)value);
		}

		public virtual bool isStrCat()
		{
			return variant == 8;
		}

		public virtual bool isStrPrefix()
		{
			return variant == 9;
		}

		public virtual bool isStrSuffix()
		{
			return variant == 10;
		}

		public virtual bool isStrPos()
		{
			return variant == 11;
		}

		public virtual bool isDateDiff()
		{
			return variant == 12;
		}

		public virtual DatePart asDateDiff()
		{
			SchemaException.ensure(isDateDiff());
			return ((DatePart)value);
		}

		public virtual bool isDateAdd()
		{
			return variant == 13;
		}

		public virtual DatePart asDateAdd()
		{
			SchemaException.ensure(isDateAdd());
			return ((DatePart)value);
		}

		/// <summary>
		/// Checks the tags in code order and returns silently on the first match, so its only
		/// observable effect is the `Err.errM` throw for a code outside 0–13.
		/// </summary>
		public virtual void match()
		{
			if (isAdd())
			{
				return;
			}
			if (isSub())
			{
				return;
			}
			if (isMul())
			{
				return;
			}
			if (isDiv())
			{
				return;
			}
			if (isAnd())
			{
				return;
			}
			if (isOr())
			{
				return;
			}
			if (isNvl())
			{
				return;
			}
			if (isCmp())
			{
				return;
			}
			if (isStrCat())
			{
				return;
			}
			if (isStrPrefix())
			{
				return;
			}
			if (isStrSuffix())
			{
				return;
			}
			if (isStrPos())
			{
				return;
			}
			if (isDateDiff())
			{
				return;
			}
			if (isDateAdd())
			{
				return;
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Like `match`, but for the payload variants it also calls the matching `as*` accessor,
		/// which re-checks the tag and casts the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isAdd())
			{
				return;
			}
			if (isSub())
			{
				return;
			}
			if (isMul())
			{
				return;
			}
			if (isDiv())
			{
				return;
			}
			if (isAnd())
			{
				return;
			}
			if (isOr())
			{
				return;
			}
			if (isNvl())
			{
				return;
			}
			if (isCmp())
			{
				asCmp();
				return;
			}
			if (isStrCat())
			{
				return;
			}
			if (isStrPrefix())
			{
				return;
			}
			if (isStrSuffix())
			{
				return;
			}
			if (isStrPos())
			{
				return;
			}
			if (isDateDiff())
			{
				asDateDiff();
				return;
			}
			if (isDateAdd())
			{
				asDateAdd();
				return;
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Payload variants print their payload in parentheses, for example a `dateAdd` kind prints
		/// as "dateAdd(" plus the `DatePart`'s own string plus ")". An unknown code throws
		/// `SchemaException.err()` rather than the `Err.errM` used by `match`.
		/// </summary>
		public override string ToString()
		{
			if (isAdd())
			{
				return "add";
			}
			if (isSub())
			{
				return "sub";
			}
			if (isMul())
			{
				return "mul";
			}
			if (isDiv())
			{
				return "div";
			}
			if (isAnd())
			{
				return "and";
			}
			if (isOr())
			{
				return "or";
			}
			if (isNvl())
			{
				return "nvl";
			}
			if (isCmp())
			{
				return "cmp(" + asCmp() + ")";
			}
			if (isStrCat())
			{
				return "strCat";
			}
			if (isStrPrefix())
			{
				return "strPrefix";
			}
			if (isStrSuffix())
			{
				return "strSuffix";
			}
			if (isStrPos())
			{
				return "strPos";
			}
			if (isDateDiff())
			{
				return "dateDiff(" + asDateDiff() + ")";
			}
			if (isDateAdd())
			{
				return "dateAdd(" + asDateAdd() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Equality is by tag, then by payload: payload-free kinds are equal when their codes
		/// match, and payload kinds also need `value.Equals` to hold, so two separately created
		/// `cmp` kinds with equal `CmpExprKind` payloads are equal.
		/// </summary>
		public virtual bool eq(BinaryExprKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference shortcut, which decides the common case of comparing shared singletons.
			if (this == (object)obj)
			{
				return true;
			}
			// Differing codes fall through to false even if both payloads are null.
			if (variant == obj.variant)
			{
				if (value == null)
				{
					if (obj.value == null)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else if ((obj.value != null) && value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Non-`BinaryExprKind` arguments, including null, give false before `eq` is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj is BinaryExprKind) && eq((BinaryExprKind)obj))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Consistent with `eq`: equal codes and equal payloads give equal hashes, because only
		/// `variant` and `value` feed the result.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// A quadratic mix of the code; for example, `mul` (2) gives 2 * (2 - 79) + 1601 =
				// 1447 before the XOR below.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Strings go through `StringImpl.hashCode`, and other payloads through
					// `ObjectImpl.hashCode`.
					h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= 907743850;
				}
				// A zero result is replaced so the cache field never holds its "not computed"
				// marker.
				hash = h == 0 ? 907743850 : h;
			}
			return hash;
		}

		/// <summary>
		/// Wraps a new `Traverser` over this instance; the traverser reads the instance's tag and
		/// payload on each call.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((VariantTraverser)new BinaryExprKind.Traverser(this));
		}

		/// <summary>
		/// Returns a fresh builder each time; a builder produces at most one result.
		/// </summary>
		[JavaFlags(25)]
		public static BinaryExprKind.Constr constructor()
		{
			return new BinaryExprKind.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder state machine: `chosen` is -1 until a variant is picked, `resultOrNull` is null
		/// until `done` runs, and at most one of the three nested constructors is set, matching the
		/// picked payload variant.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private CmpExprKind.Constr cmpConstr;

			private DatePart.Constr dateDiffConstr;

			private DatePart.Constr dateAddConstr;

			/// <summary>
			/// Variant code picked through `VariantConstrImpl`; -1 means none yet, which both pick
			/// methods require.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Set once by `done`; `dispose` requires it, so calling `dispose` before `done` fails.
			/// </summary>
			private BinaryExprKind resultOrNull;

			[JavaFlags(2)]
			public Constr()
				: base()
			{
				cmpConstr = null;
				dateDiffConstr = null;
				dateAddConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((VariantConstr)new BinaryExprKind.Constr.VariantConstrImpl(this));
			}

			/// <summary>
			/// Repeated calls return the same instance, since nothing here clears `resultOrNull`.
			/// </summary>
			public virtual BinaryExprKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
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

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private BinaryExprKind.Constr owner;

				/// <summary>
				/// Handles only the payload variants. It records the code, creates the nested
				/// constructor and returns it untyped so the caller can fill the payload before
				/// `done`. Any other name, or a second pick, throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "cmp"))
					{
						owner.chosen = 7;
						owner.cmpConstr = CmpExprKind.constructor();
						return owner.cmpConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "dateDiff"))
					{
						owner.chosen = 12;
						owner.dateDiffConstr = DatePart.constructor();
						return owner.dateDiffConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "dateAdd"))
					{
						owner.chosen = 13;
						owner.dateAddConstr = DatePart.constructor();
						return owner.dateAddConstr.asUntyped();
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Handles only the payload-free variants. Payload names such as "cmp" are not
				/// accepted here and throw, as do unknown names and a second pick.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "add"))
					{
						owner.chosen = 0;
						return;
					}
					if (StringImpl.equals(variantName, "sub"))
					{
						owner.chosen = 1;
						return;
					}
					if (StringImpl.equals(variantName, "mul"))
					{
						owner.chosen = 2;
						return;
					}
					if (StringImpl.equals(variantName, "div"))
					{
						owner.chosen = 3;
						return;
					}
					if (StringImpl.equals(variantName, "and"))
					{
						owner.chosen = 4;
						return;
					}
					if (StringImpl.equals(variantName, "or"))
					{
						owner.chosen = 5;
						return;
					}
					if (StringImpl.equals(variantName, "nvl"))
					{
						owner.chosen = 6;
						return;
					}
					if (StringImpl.equals(variantName, "strCat"))
					{
						owner.chosen = 8;
						return;
					}
					if (StringImpl.equals(variantName, "strPrefix"))
					{
						owner.chosen = 9;
						return;
					}
					if (StringImpl.equals(variantName, "strSuffix"))
					{
						owner.chosen = 10;
						return;
					}
					if (StringImpl.equals(variantName, "strPos"))
					{
						owner.chosen = 11;
						return;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Turns the picked code into the result. The payload cases call `dispose` on their
				/// nested constructor, so that constructor must already be complete. The `ensure`
				/// allows only one `done` per builder.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					// A `chosen` of -1, meaning no variant was picked, lands in the default case
					// and throws.
					switch (owner.chosen)
					{
						case 0:
						{
							owner.resultOrNull = BinaryExprKind.createAdd();
							break;
						}

						case 1:
						{
							owner.resultOrNull = BinaryExprKind.createSub();
							break;
						}

						case 2:
						{
							owner.resultOrNull = BinaryExprKind.createMul();
							break;
						}

						case 3:
						{
							owner.resultOrNull = BinaryExprKind.createDiv();
							break;
						}

						case 4:
						{
							owner.resultOrNull = BinaryExprKind.createAnd();
							break;
						}

						case 5:
						{
							owner.resultOrNull = BinaryExprKind.createOr();
							break;
						}

						case 6:
						{
							owner.resultOrNull = BinaryExprKind.createNvl();
							break;
						}

						// `cmpConstr` is non-null here because code 7 is set only by
						// `typedVariantConstr`, which creates it at the same time.
						case 7:
						{
							owner.resultOrNull = BinaryExprKind.createCmp(owner.cmpConstr.dispose());
							break;
						}

						case 8:
						{
							owner.resultOrNull = BinaryExprKind.createStrCat();
							break;
						}

						case 9:
						{
							owner.resultOrNull = BinaryExprKind.createStrPrefix();
							break;
						}

						case 10:
						{
							owner.resultOrNull = BinaryExprKind.createStrSuffix();
							break;
						}

						case 11:
						{
							owner.resultOrNull = BinaryExprKind.createStrPos();
							break;
						}

						// Codes 12 and 13 use separate nested constructors, so each reads back the
						// one created when it was picked.
						case 12:
						{
							owner.resultOrNull = BinaryExprKind.createDateDiff(owner.dateDiffConstr.dispose());
							break;
						}

						case 13:
						{
							owner.resultOrNull = BinaryExprKind.createDateAdd(owner.dateAddConstr.dispose());
							break;
						}

						default:
						{
							throw SchemaException.err();
						}

					}
				}

				public VariantConstrImpl(BinaryExprKind.Constr constr)
					: base()
				{
					owner = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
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
			}
		}

		/// <summary>
		/// Read-only view for generic schema walkers; every answer is derived from the owner's tag
		/// on each call.
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class Traverser : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private BinaryExprKind owner;

			/// <summary>
			/// Payload-free variants have nothing to descend into and return null. Payload variants
			/// return the payload's own traverser, and an unknown code throws.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isAdd())
				{
					return null;
				}
				if (owner.isSub())
				{
					return null;
				}
				if (owner.isMul())
				{
					return null;
				}
				if (owner.isDiv())
				{
					return null;
				}
				if (owner.isAnd())
				{
					return null;
				}
				if (owner.isOr())
				{
					return null;
				}
				if (owner.isNvl())
				{
					return null;
				}
				if (owner.isCmp())
				{
					return owner.asCmp().traverser();
				}
				if (owner.isStrCat())
				{
					return null;
				}
				if (owner.isStrPrefix())
				{
					return null;
				}
				if (owner.isStrSuffix())
				{
					return null;
				}
				if (owner.isStrPos())
				{
					return null;
				}
				if (owner.isDateDiff())
				{
					return owner.asDateDiff().traverser();
				}
				if (owner.isDateAdd())
				{
					return owner.asDateAdd().traverser();
				}
				else
				{
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Names must match those accepted by `typedVariantConstr`/`untypedVariantConstr`, so a
			/// value walked out through this traverser can be rebuilt through `Constr`.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isAdd())
				{
					return "add";
				}
				if (owner.isSub())
				{
					return "sub";
				}
				if (owner.isMul())
				{
					return "mul";
				}
				if (owner.isDiv())
				{
					return "div";
				}
				if (owner.isAnd())
				{
					return "and";
				}
				if (owner.isOr())
				{
					return "or";
				}
				if (owner.isNvl())
				{
					return "nvl";
				}
				if (owner.isCmp())
				{
					return "cmp";
				}
				if (owner.isStrCat())
				{
					return "strCat";
				}
				if (owner.isStrPrefix())
				{
					return "strPrefix";
				}
				if (owner.isStrSuffix())
				{
					return "strSuffix";
				}
				if (owner.isStrPos())
				{
					return "strPos";
				}
				if (owner.isDateDiff())
				{
					return "dateDiff";
				}
				if (owner.isDateAdd())
				{
					return "dateAdd";
				}
				else
				{
					throw SchemaException.err();
				}
			}

			public Traverser(BinaryExprKind kind)
				: base()
			{
				owner = kind;
				if (kind == null)
				{
					ObjectImpl.getClass(kind);
				}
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
		}
	}
}
