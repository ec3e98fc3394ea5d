/*
 * Holds an immutable choice among three variants: `none` (0), `default` (1) and `define` (2),
 * where `define` carries a string. `createNone` and `createDefault` return shared instances, and
 * `createDefine` allocates a new one on each call. `Constr` with `VariantConstrAdapter` takes one
 * variant name, builds the result in `done` and returns it from `dispose`.
 * `VariantTraverserAdapter` reports the variant name and the payload under the same names the
 * constructor accepts.
 */
namespace genrap.fileformatold.types.document {
	using System;
	using com.ms.vjsharp.lang;


	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BreakSymbolFormat : schema.runtime.datatypes.ImmObject {
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(BreakSymbolFormat));
		public const System.String TYPE_NAME = "BreakSymbolFormat";
		private const int TYPE_HASH = 1976512046;
		private int hash;
		/// <summary>
		/// Shared instances for the payload-less variants, so every `none` is the same object, as
		/// is every `default`.
		/// </summary>
		private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);
		private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);
		/// <summary>
		/// 0, 1 or 2; `value` is null for 0 and 1 and holds the non-null string for 2.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private BreakSymbolFormat(int variant)
			: base() {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null payload, so `createDefine(null)` fails here.
		/// </summary>
		private BreakSymbolFormat(int variant, System.Object value)
			: base() {
			hash = 0;
			schema.runtime.err.SchemaException.ensure((!(((System.Object)((object)value)) == null)));
			this.variant = variant;
			this.value = value;
		}

		public static BreakSymbolFormat createNone() {
			return CONST_NONE;
		}

		public static BreakSymbolFormat createDefault() {
			return CONST_DEFAULT;
		}

		public static BreakSymbolFormat createDefine(System.String value) {
			return new BreakSymbolFormat(2, (System.Object)(System.String)value);
		}

		public virtual bool isNone() {
			return (variant == 0);
		}

		public virtual bool isDefault() {
			return (variant == 1);
		}

		public virtual bool isDefine() {
			return (variant == 2);
		}

		/// <summary>
		/// Throws `SchemaException` unless the variant is `define`.
		/// </summary>
		public virtual System.String asDefine() {
			schema.runtime.err.SchemaException.ensure(isDefine());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		}

		/// <summary>
		/// Returns for any of the three known variants and raises `Err.errM` for any other variant
		/// number.
		/// </summary>
		public virtual void match() {
			if (isNone() || isDefault() || isDefine()) {
				return;
			}
			throw ocean.common.Err.errM((System.Object)((object)this));
		}

		public virtual void matchUnpack() {
			if (isNone() || isDefault()) {
				return;
			}
			if (isDefine()) {
				this.asDefine();
				return;
			}
			throw ocean.common.Err.errM((System.Object)((object)this));
		}

		public override System.String ToString() {
			if (isNone()) {
				return "none";
			}
			else if (isDefault()) {
				return "default";
			}
			else if (isDefine()) {
				return new java.lang.StringBuffer().append("define").append("(").append(this.asDefine()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Compares variants first, then payloads with `Equals`; payload-less variants match on the
		/// variant number alone.
		/// </summary>
		public virtual bool eq(BreakSymbolFormat obj) {
			if (((System.Object)((object)obj)) == null) {
				return false;
			}
			if (((System.Object)((object)((System.Object)((object)this)))) == ((System.Object)((object)((System.Object)((object)obj))))) {
				return true;
			}
			if (variant != obj.variant) {
				return false;
			}
			if (value == null) {
				return (obj.value == null);
			}
			return ((obj.value != null) && value.Equals(obj.value));
		}

		public override bool Equals(System.Object obj) {
			return ((((System.Object)((object)obj)) is BreakSymbolFormat) && eq((BreakSymbolFormat)((object)obj)));
		}

		/// <summary>
		/// Starts from `variant * (variant - 79) + 1601`: 1601 for `none`, 1523 for `default`, 1447
		/// for `define`. A string payload is XORed in; otherwise `TYPE_HASH` is.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int a;
				a = ((variant * (variant - 79)) + 1601);
				if (((System.Object)((object)value)) != null) {
					int b;
					System.Object c;
					b = a;
					c = value;
					a = (b ^ ((((System.Object)((object)c)) is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)c) : com.ms.vjsharp.lang.ObjectImpl.hashCode(c)));
				}
				else {
					a ^= TYPE_HASH;
				}
				// Keeps 0 free as the "not computed" marker by falling back to `TYPE_HASH`.
				hash = ((a != 0) ? a : TYPE_HASH);
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.VariantTraverser)new VariantTraverserAdapter(this));
		}

		public static BreakSymbolFormat.Constr constructor() {
			return new BreakSymbolFormat.Constr();
		}

		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// `chosen` is -1 until a variant name is accepted; `resultOrNull` is set by the adapter's
		/// `done`.
		/// </summary>
		public class Constr {
			private schema.runtime.accessors.constructors.SimpleConstr defineConstr;
			private int chosen;
			private BreakSymbolFormat resultOrNull;

			public Constr() {
				defineConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.VariantConstr)new VariantConstrAdapter(this));
			}

			/// <summary>
			/// Valid only after `done` has produced a result.
			/// </summary>
			public virtual BreakSymbolFormat dispose() {
				schema.runtime.err.SchemaException.ensure((!(((System.Object)((object)resultOrNull)) == null)));
				return resultOrNull;
			}

			public virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public class VariantConstrAdapter : schema.runtime.accessors.constructors.VariantConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private BreakSymbolFormat.Constr owner;

				/// <summary>
				/// Only `define` carries a payload and is chosen here; it starts a string
				/// sub-constructor. A second choice or any other name throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
					schema.runtime.err.SchemaException.ensure((owner.chosen == -1));
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"define")) {
						owner.chosen = 2;
						owner.defineConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.defineConstr);
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Accepts `none` or `default`; `define` throws here because it needs a payload.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName) {
					schema.runtime.err.SchemaException.ensure((owner.chosen == -1));
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"none")) {
						owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"default")) {
						owner.chosen = 1;
					}
					else {
						throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// Throws if called twice or if no variant was chosen; for `define` it finalizes
				/// the string sub-constructor.
				/// </summary>
				public virtual void done() {
					schema.runtime.err.SchemaException.ensure((owner.resultOrNull == null));
					switch (owner.chosen) {
						case 0:
						{
							owner.resultOrNull = BreakSymbolFormat.createNone();
							break;
						}
						case 1:
						{
							owner.resultOrNull = BreakSymbolFormat.createDefault();
							break;
						}
						case 2:
						{
							owner.resultOrNull = BreakSymbolFormat.createDefine(owner.defineConstr.dispose().asString());
							break;
						}
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				public VariantConstrAdapter(BreakSymbolFormat.Constr a)
					: base() {
					owner = a;
					if (((object)a) == null) {
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		public class VariantTraverserAdapter : schema.runtime.accessors.traversers.VariantTraverser {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private BreakSymbolFormat owner;

			/// <summary>
			/// Payload-less variants return null and `define` returns its string as a simple value.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				if (owner.isNone()) {
					return null;
				}
				else if (owner.isDefault()) {
					return null;
				}
				else if (owner.isDefine()) {
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.asDefine()));
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Uses the same names that `VariantConstrAdapter` accepts, so a traversed value can be
			/// rebuilt by name.
			/// </summary>
			public virtual System.String getVariantName() {
				if (owner.isNone()) {
					return "none";
				}
				else if (owner.isDefault()) {
					return "default";
				}
				else if (owner.isDefine()) {
					return "define";
				}
				throw schema.runtime.err.SchemaException.err();
			}

			public VariantTraverserAdapter(BreakSymbolFormat a)
				: base() {
				owner = a;
				if (((object)a) == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

			public virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
