/*
 * Represents a break-symbol format as an immutable choice among three variants: none, default, or
 * define carrying a string. None and default are shared singletons, while each define value is a
 * new instance around a non-null string. An integer variant tag drives every query, comparison,
 * hash and printout. The nested Constr builds a value by variant name through the schema runtime's
 * untyped constructor interface: pick one variant, fill the define string if chosen, call done,
 * then dispose. VariantTraverserAdapter exposes an existing value to the runtime's traverser as a
 * variant name plus an optional string payload.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.ufn
{
	public class BreakSymbolFormat : global::schema.runtime.datatypes.ImmObject
	{
		public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(BreakSymbolFormat));
		public const System.String TYPE_NAME = "BreakSymbolFormat";

		private const int TYPE_HASH = 1976512046;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so a
		/// computed hash is never redone.
		/// </summary>
		private int hash;

		private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);

		private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);

		/// <summary>
		/// Variant tag: 0 none, 1 default, 2 define; value stays null for the first two and holds
		/// the define string for 2.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private BreakSymbolFormat(int variant) {
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Rejects a null value through SchemaException.ensure, so asDefine never returns null for
		/// a built define.
		/// </summary>
		private BreakSymbolFormat(int variant, object value) {
			hash = 0;
			global::schema.runtime.err.SchemaException.ensure(value != 
				null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Returns the shared instance, so every none value is the same reference and eq succeeds
		/// on identity.
		/// </summary>
		public static global::genrap.fileformatold.types.ufn.BreakSymbolFormat createNone() {
			return CONST_NONE;
		}

		public static global::genrap.fileformatold.types.ufn.BreakSymbolFormat createDefault() {
			return CONST_DEFAULT;
		}

		/// <summary>
		/// Allocates a fresh instance per call; two defines with equal strings are distinct objects
		/// that still compare equal through eq.
		/// </summary>
		public static global::genrap.fileformatold.types.ufn.BreakSymbolFormat createDefine(System.String value) {
			return new global::genrap.fileformatold.types.ufn.BreakSymbolFormat(2, value);
		}

		public virtual bool isNone() {
			return variant == 0;
		}

		public virtual bool isDefault() {
			return variant == 1;
		}

		public virtual bool isDefine() {
			return variant == 2;
		}

		/// <summary>
		/// The ensure check fails unless the variant is define, so callers test isDefine first.
		/// </summary>
		public virtual System.String asDefine() {
			global::schema.runtime.err.SchemaException.ensure(isDefine());
			return ((System.String)(value));
		}

		public virtual void match() {
			if (isNone()) {
			} else if (isDefault()) {
			} else if (isDefine()) {
			} else {
				throw global::ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but for define it also reads the payload through asDefine, which rechecks
		/// the variant.
		/// </summary>
		public virtual void matchUnpack() {
			if (isNone()) {
			} else if (isDefault()) {
			} else if (isDefine()) {
				asDefine();
			} else {
				throw global::ocean.common.Err.errM(this);
			}
		}

		public override System.String ToString() {
			if (isNone()) {
				return "none";
			}

			if (isDefault()) {
				return "default";
			}

			// For example, createDefine("x") prints as define(x).
			if (isDefine()) {
				return ((new System.Text.StringBuilder()).Append("define").Append("(")
					.Append(asDefine()).Append(")")).ToString();
			}

			throw global::schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(global::genrap.fileformatold.types.ufn.BreakSymbolFormat obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}

			// Equal when the tags match and both values are null or equal by Equals; two separate
			// defines wrapping "a" are equal.
			return variant == obj.variant && (value == null ? obj.value == 
				null : (obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(System.Object obj) {
			return obj is global::genrap.fileformatold.types.ufn.BreakSymbolFormat && 
				eq(((global::genrap.fileformatold.types.ufn.BreakSymbolFormat)obj));
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Example: default gives 1*(1-79)+1601 = 1523 and then XORs with the type constant
				// because value is null; define starts from 2*(2-79)+1601 = 1447 and XORs with the
				// string's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= (value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value));
				}
				else {
					h ^= 1976512046;
				}
				// A result of 0 is replaced by the type constant so the cache field never holds 0,
				// which would otherwise force recomputation on each call.
				hash = (h != 0 ? h : 1976512046);
			}

			return hash;
		}

		public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new global::schema.runtime.accessors.traversers.SchemaTraverser(new global::genrap.fileformatold.types.ufn.BreakSymbolFormat.VariantTraverserAdapter(this));
		}

		public static global::genrap.fileformatold.types.ufn.BreakSymbolFormat.Constr constructor() {
			return new global::genrap.fileformatold.types.ufn.BreakSymbolFormat.Constr();
		}

		/// <summary>
		/// Mutable builder driven in order: choose one variant through the adapter, fill the define
		/// string if chosen, call done, then dispose.
		/// </summary>
		public class Constr
		{
			private global::schema.runtime.accessors.constructors.SimpleConstr defineConstr;
			/// <summary>
			/// -1 until a variant is chosen, then the same tag values as the built object.
			/// </summary>
			private int chosen;
			private global::genrap.fileformatold.types.ufn.BreakSymbolFormat resultOrNull;

			public Constr() {
				defineConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new global::schema.runtime.accessors.constructors.UntypedConstr(new global::genrap.fileformatold.types.ufn.BreakSymbolFormat.Constr.VariantConstrAdapter(this));
			}

			/// <summary>
			/// Returns the built value and fails if done has not stored a result yet.
			/// </summary>
			public virtual global::genrap.fileformatold.types.ufn.BreakSymbolFormat dispose() {
				global::schema.runtime.err.SchemaException.ensure(resultOrNull != 
					null);
				return resultOrNull;
			}

			public override System.String ToString() {
				return ObjectImpl.jloToString(this);
			}

			public class VariantConstrAdapter : global::schema.runtime.accessors.constructors.VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private global::genrap.fileformatold.types.ufn.BreakSymbolFormat.Constr owner;

				/// <summary>
				/// Only define takes a payload, so any other name throws, and the ensure on chosen
				/// stops a second choice. The returned constructor wraps a fresh SimpleConstr that
				/// the caller must fill with the string before done.
				/// </summary>
				public virtual global::schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
					global::schema.runtime.err.SchemaException.ensure(owner.chosen == 
						-1);
					if (variantName.Equals("define")) {
						owner.chosen = 2;
						owner.defineConstr = global::schema.runtime.accessors.constructors.SimpleConstr.create();
						return new global::schema.runtime.accessors.constructors.UntypedConstr(owner.defineConstr);
					}

					throw global::schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Handles only the payload-free variants; passing define here throws because it
				/// needs typedVariantConstr.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName) {
					global::schema.runtime.err.SchemaException.ensure(owner.chosen == 
						-1);
					if (variantName.Equals("none")) {
						owner.chosen = 0;
					}
					else if (variantName.Equals("default")) {
						owner.chosen = 1;
					}
					else {
						throw global::schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// Runs at most once per builder because resultOrNull must still be null; with
				/// chosen still -1 it reaches the default branch and throws. For define it disposes
				/// the string constructor and reads its contents as a string.
				/// </summary>
				public virtual void done() {
					global::schema.runtime.err.SchemaException.ensure(owner.resultOrNull == 
						null);
					switch (owner.chosen) {
						case 0: 
							owner.resultOrNull = global::genrap.fileformatold.types.ufn.BreakSymbolFormat.createNone();
							break;
						case 1: 
							owner.resultOrNull = global::genrap.fileformatold.types.ufn.BreakSymbolFormat.createDefault();
							break;
						case 2: 
							owner.resultOrNull = global::genrap.fileformatold.types.ufn.BreakSymbolFormat.createDefine(owner.defineConstr.dispose().asString());
							break;
						default: throw global::schema.runtime.err.SchemaException.err();
					}
				}

				public VariantConstrAdapter(global::genrap.fileformatold.types.ufn.BreakSymbolFormat.Constr owner) {
					this.owner = owner;
					// A null owner fails here with a NullReferenceException from GetType instead
					// of failing on first use.
					if (owner == null) {
						owner.GetType();
					}
				}

				public override System.String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}

		public class VariantTraverserAdapter : global::schema.runtime.accessors.traversers.VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private global::genrap.fileformatold.types.ufn.BreakSymbolFormat owner;

			/// <summary>
			/// Payload-free variants have nothing to traverse and return null; define wraps its
			/// string as a simple string value.
			/// </summary>
			public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				if (owner.isNone()) {
					return null;
				}

				if (owner.isDefault()) {
					return null;
				}

				if (owner.isDefine()) {
					return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createString(owner.asDefine()));
				}

				throw global::schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Returns the same names that the builder accepts and ToString prints.
			/// </summary>
			public virtual System.String getVariantName() {
				if (owner.isNone()) {
					return "none";
				}

				if (owner.isDefault()) {
					return "default";
				}

				if (owner.isDefine()) {
					return "define";
				}

				throw global::schema.runtime.err.SchemaException.err();
			}

			public VariantTraverserAdapter(global::genrap.fileformatold.types.ufn.BreakSymbolFormat owner) {
				this.owner = owner;
				if (owner == null) {
					owner.GetType();
				}
			}

			public override System.String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
